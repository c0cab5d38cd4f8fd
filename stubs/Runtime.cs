// Stand-in for the Basic4ppc runtime's helpers in namespace Dbasic (not available here):
// Other, the CStream classes, CCompareNumbers and DDouble, written from how the program calls them.
using System;
using System.Drawing;
using System.IO;

namespace Dbasic
{
	/// <summary>Miscellaneous methods used by the program</summary>
	public class Other
	{
		b4p b;
		public Other(b4p b) { this.b = b; }

		/// <summary>An image embedded in the executable under name</summary>
		public Bitmap GetBitmapFromResource(string name)
		{
			return new Bitmap(typeof(Other).Assembly.GetManifestResourceStream(name));
		}

		/// <summary>An image as it is, or the image of a file</summary>
		public Bitmap GetBitmapFromString(object value)
		{
			if (value == null || value is Bitmap)
				return (Bitmap)value;
			return new Bitmap(Path.Combine(b.b4pdir, value.ToString()));
		}

		public string GetStringFromObject(object value)
		{
			return value == null ? "" : value.ToString();
		}

		/// <summary>Up to count characters from start, kept inside the text</summary>
		public string SubString(string text, int start, int count)
		{
			start = Math.Max(0, Math.Min(start, text.Length));
			return text.Substring(start, Math.Max(0, Math.Min(count, text.Length - start)));
		}

		/// <summary>Starts the program file with arguments</summary>
		public void Shell(string file, string arguments)
		{
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(file, arguments);
			info.UseShellExecute = false;
			System.Diagnostics.Process.Start(info);
		}
	}

	/// <summary>A comparer that handles numbers in strings</summary>
	public class CCompareNumbers
	{
	}

	/// <summary>A stream that the program opened</summary>
	public interface IStream
	{
		void Close();
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, System.Text.Encoding encoding) : base(path, append, encoding) { NewLine = "\r\n"; }
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, System.Text.Encoding encoding) : base(path, encoding) { }
	}

	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(path, mode, access) { }
	}

	/// <summary>The power operator: a * new DDouble(b) is a raised to b</summary>
	public class DDouble
	{
		double value;
		public DDouble(double value) { this.value = value; }
		public static double operator *(double a, DDouble b) { return Math.Pow(a, b.value); }
	}
}
