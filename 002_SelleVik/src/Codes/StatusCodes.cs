/*
 * Integer status constants: zero for empty, minus one for invalid, and one reserved value.
 */
namespace Codes
{
	internal static class StatusCodes
	{
		internal const int Empty = 0;

		internal const int Reserved = 1823;

		internal const int Invalid = -1;
	}
}
