// Stand-in for Mono.Android's Android.Graphics and Android.Graphics.Drawables as the platform code (002, 005)
// calls them: colours, bitmaps, paints and drawables. No screen exists here: drawing on a canvas changes no
// pixels, so a bitmap stays blank, and compresses to a PNG of its size.
using System;
using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using Android.Runtime;

namespace Android.Graphics
{
	/// <summary>
	/// Colours, bitmaps, paints and drawables mostly just keep what they are given. Bitmap.Compress
	/// writes real bytes: a valid PNG of the bitmap's width and height with every pixel zero.
	/// </summary>
	public struct Color
	{
		public Color(int argb) { A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb; }
		public Color(byte r, byte g, byte b, byte a) { R = r; G = g; B = b; A = a; }

		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public static Color White => new Color(unchecked((int)0xFFFFFFFF));
		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color Transparent => new Color(0);

		public int ToArgb() => A << 24 | R << 16 | G << 8 | B;

		// "#RRGGBB" or "#AARRGGBB", as Android parses them.
		public static Color ParseColor(string colorString)
		{
			// Colour names such as "red" throw here, while Android's ParseColor also accepts them.
			if (colorString == null || colorString.Length < 7 || colorString[0] != '#' || !uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
				throw new ArgumentException("Unknown color");
			if (colorString.Length == 7)
				value |= 0xFF000000;
			else if (colorString.Length != 9)
				throw new ArgumentException("Unknown color");
			return new Color(unchecked((int)value));
		}

		public override string ToString() => "#" + ToArgb().ToString("X8");
	}

	public sealed partial class Bitmap
	{
		Bitmap(int width, int height) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Width = width; Height = height; }

		public int Width { get; }
		public int Height { get; }

		/// <summary>
		/// Sizes are not checked, so a width or height of zero still gives a bitmap here, where
		/// Android throws.
		/// </summary>
		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);
		public static Bitmap CreateBitmap(Bitmap source) => new Bitmap(source.Width, source.Height);

		// A bitmap's pixels stay blank here (transparent): PNG writes them, lossless; no JPEG encoder exists on this device.
		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			// JPEG returns false and writes nothing, unlike Android, which encodes it.
			if (format != CompressFormat.Png)
				return false;
			var header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header, Width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), Height);
			header[8] = 8;
			header[9] = 6;
			var pixels = new MemoryStream();
			var row = new byte[1 + 4 * Width];
			using (var deflated = new ZLibStream(pixels, CompressionLevel.Optimal, true))
				for (var index = 0; index < Height; index++)
					deflated.Write(row);
			stream.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A });
			WriteChunk(stream, "IHDR", header);
			WriteChunk(stream, "IDAT", pixels.ToArray());
			WriteChunk(stream, "IEND", Array.Empty<byte>());
			return true;
		}

		static void WriteChunk(Stream stream, string type, byte[] data)
		{
			var chunk = new byte[8 + data.Length + 4];
			BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
			System.Text.Encoding.ASCII.GetBytes(type, chunk.AsSpan(4));
			data.CopyTo(chunk, 8);
			BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(8 + data.Length), Crc32.HashToUInt32(chunk.AsSpan(4, 4 + data.Length)));
			stream.Write(chunk);
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat(string name) { Name = name; }
			public string Name { get; }
			public static CompressFormat Png { get; } = new CompressFormat("PNG");
			public static CompressFormat Jpeg { get; } = new CompressFormat("JPEG");
		}

		public sealed class Config : Java.Lang.Object
		{
			Config() { }
			public static Config Argb8888 { get; } = new Config();
		}
	}

	public static class BitmapFactory
	{
		/// <summary>
		/// The resource id is ignored and a 0 by 0 bitmap comes back, where Android decodes the
		/// resource's image.
		/// </summary>
		public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => Bitmap.CreateBitmap(0, 0, Bitmap.Config.Argb8888);
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
		public int Width { get; }
		public int Height { get; }
		public void DrawText(string text, float x, float y, Paint paint) { }
		public void DrawPath(Path path, Paint paint) { }
	}

	public class Paint : Java.Lang.Object
	{
		public bool AntiAlias { get; set; }
		public Color Color { get; set; }
		public float TextSize { get; set; } = 12;
		public float StrokeWidth { get; set; }
		public Style PaintStyle { get; private set; } = Style.Fill;
		public Typeface Typeface { get; private set; }

		public void SetStyle(Style style) { PaintStyle = style; }
		public Typeface SetTypeface(Typeface typeface) { Typeface = typeface; return typeface; }
		// The font's ascent and descent for its size, in the proportions of a typical font.
		public float Ascent() => -0.928f * TextSize;
		public float Descent() => 0.244f * TextSize;

		public sealed class Style : Java.Lang.Object
		{
			Style() { }
			public static Style Fill { get; } = new Style();
			public static Style Stroke { get; } = new Style();
		}
	}

	public class Path : Java.Lang.Object
	{
		public void AddRoundRect(RectF rect, float rx, float ry, Direction dir) { }

		public sealed class Direction : Java.Lang.Object
		{
			Direction() { }
			public static Direction Cw { get; } = new Direction();
		}
	}

	public class RectF : Java.Lang.Object
	{
		public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public float Left { get; }
		public float Top { get; }
		public float Right { get; }
		public float Bottom { get; }
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object
		{
			Mode() { }
			public static Mode SrcAtop { get; } = new Mode();
		}
	}

	public class ColorFilter : Java.Lang.Object
	{
	}

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; }
		public Color Color { get; }
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }

	public class Typeface : Java.Lang.Object
	{
		Typeface(string name) { Name = name; }
		public string Name { get; }
		// The font is looked up when text is drawn, which no screen here does.
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path);
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public ColorFilter ColorFilter { get; private set; }
		public void SetColorFilter(ColorFilter colorFilter) { ColorFilter = colorFilter; }
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }
		public Color Color { get; }
	}
}
