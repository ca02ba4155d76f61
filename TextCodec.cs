/*
 * Holds small static helpers. The other files use DecodeBase64Unicode to turn Base64 text into
 * labels and names, reading the bytes as UTF-16 little-endian.
 */
using System;

internal class TextCodec
{
	internal static void SetFlag(bool value)
	{
	}

	internal static string InvertChars(string value)
	{
		string text = "";
		for (int i = 0; i < value.Length; i++)
		{
			// Each character is cut to its low byte before inverting, so 'A' (65) becomes char
			// 190.
			text += (char)(255 - (byte)value[i]);
		}
		return text;
	}

	internal static string DecodeBase64Unicode(string value)
	{
		byte[] bytes = Convert.FromBase64String(value);
		string @string = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
		return @string;
	}

	internal static int GetZero()
	{
		return 0;
	}

	internal static object GetNull()
	{
		return null;
	}

	internal static void Noop()
	{
	}
}
