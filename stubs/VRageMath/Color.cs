// Stand-in for the engine's math library (VRageMath): the byte RGBA Color with named colours, and colour extension methods.
using System;
using System.Globalization;

namespace VRageMath
{
	/// <summary>
	/// An RGBA colour with one byte per channel. Converts to and from Vector3 (R, G, B) and
	/// Vector4 (R, G, B, A), whose channels run 0..1.
	/// </summary>
	[Serializable]
	public struct Color : IEquatable<Color>
	{
		public static readonly Color White = new Color(255, 255, 255);
		public static readonly Color Red = new Color(255, 0, 0);
		public static readonly Color Green = new Color(0, 128, 0);
		public static readonly Color Yellow = new Color(255, 255, 0);
		public static readonly Color DarkOrange = new Color(255, 140, 0);
		public static readonly Color Purple = new Color(128, 0, 128);
		public static readonly Color Pink = new Color(255, 192, 203);
		public static readonly Color CornflowerBlue = new Color(100, 149, 237);

		public byte R;
		public byte G;
		public byte B;
		public byte A;

		/// <summary>
		/// Opaque colour; each channel 0..255 (values outside are clamped).
		/// </summary>
		public Color(int r, int g, int b)
			: this(r, g, b, 255)
		{
		}

		/// <summary>
		/// Each channel 0..255 (values outside are clamped).
		/// </summary>
		public Color(int r, int g, int b, int a)
		{
			R = (byte)MathHelper.Clamp(r, 0, 255);
			G = (byte)MathHelper.Clamp(g, 0, 255);
			B = (byte)MathHelper.Clamp(b, 0, 255);
			A = (byte)MathHelper.Clamp(a, 0, 255);
		}

		/// <summary>
		/// Opaque colour; each channel 0..1 (values outside are clamped).
		/// </summary>
		public Color(float r, float g, float b)
			: this(r, g, b, 1f)
		{
		}

		/// <summary>
		/// Each channel 0..1 (values outside are clamped).
		/// </summary>
		public Color(float r, float g, float b, float a)
			: this(ToByte(r), ToByte(g), ToByte(b), ToByte(a))
		{
		}

		public Color(Vector3 rgb)
			: this(rgb.X, rgb.Y, rgb.Z, 1f)
		{
		}

		public Color(Vector4 rgba)
			: this(rgba.X, rgba.Y, rgba.Z, rgba.W)
		{
		}

		public Vector3 ToVector3() => new Vector3(R / 255f, G / 255f, B / 255f);

		public Vector4 ToVector4() => new Vector4(R / 255f, G / 255f, B / 255f, A / 255f);

		private static int ToByte(float value) => (int)Math.Round(MathHelper.Clamp(value, 0f, 1f) * 255f);

		public static implicit operator Vector3(Color c) => c.ToVector3();
		public static implicit operator Vector4(Color c) => c.ToVector4();
		public static implicit operator Color(Vector3 v) => new Color(v);
		public static implicit operator Color(Vector4 v) => new Color(v);

		/// <summary>
		/// Scales every channel, alpha included.
		/// </summary>
		public static Color operator *(Color c, float s) => new Color(c.R * s / 255f, c.G * s / 255f, c.B * s / 255f, c.A * s / 255f);
		public static bool operator ==(Color a, Color b) => a.R == b.R && a.G == b.G && a.B == b.B && a.A == b.A;
		public static bool operator !=(Color a, Color b) => !(a == b);

		public bool Equals(Color other) => this == other;
		public override bool Equals(object obj) => obj is Color other && this == other;
		public override int GetHashCode() => HashCode.Combine(R, G, B, A);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{R:{0} G:{1} B:{2} A:{3}}}", R, G, B, A);
	}

	/// <summary>
	/// Colour conversions used by game logic.
	/// </summary>
	public static class ColorExtensions
	{
		/// <summary>
		/// Parses "#RRGGBB" or "#RRGGBBAA" (the '#' is optional) into a colour; six digits give an
		/// opaque colour. Throws FormatException for any other form.
		/// </summary>
		public static Color HexToColor(this string hex)
		{
			string digits = hex.Trim().TrimStart('#');
			if (digits.Length != 6 && digits.Length != 8)
			{
				throw new FormatException("Expected #RRGGBB or #RRGGBBAA, got '" + hex + "'.");
			}
			int r = int.Parse(digits.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			int g = int.Parse(digits.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			int b = int.Parse(digits.Substring(4, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			int a = digits.Length == 8 ? int.Parse(digits.Substring(6, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture) : 255;
			return new Color(r, g, b, a);
		}
	}
}
