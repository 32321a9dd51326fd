/*
 * Static string helpers. DecodeBase64Text reads the decoded bytes as UTF-16 little-endian, which
 * is what Encoding.Unicode means.
 */
using System;
using System.Text;

internal sealed class StringHelpers
{
	internal static void SetFlag(bool value)
	{
	}

	internal static string InvertChars(string value)
	{
		string text = "";
		for (int j = 0; j < value.Length; j++)
		{
			// Each character becomes 255 minus its low byte, built by repeated string
			// concatenation.
			text += (char)(255 - (byte)value[j]);
		}
		return text;
	}

	internal static string DecodeBase64Text(string value)
	{
		byte[] bytes = Convert.FromBase64String(value);
		return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
	}

	internal static int GetZero()
	{
		return 0;
	}

	internal static object GetNull()
	{
		return null;
	}

	internal static void DoNothing()
	{
	}
}
