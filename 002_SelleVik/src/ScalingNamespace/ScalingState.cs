/*
 * Flag-call modes, sent as 0, 1, 2: read, set, clear.
 */
namespace ScalingNamespace
{
	internal enum ScalingState
	{
		Current,
		Enabled,
		Disabled
	}
}
