// Stand-in for the Basic4ppc BinaryFile library (not available here).
// Its image layout is this stand-in's own: each image is a 4-byte little-endian length,
// then the bytes of the picture file.
using System.Drawing;
using System.IO;

namespace BinaryFile
{
	public class BinaryFile
	{
		BinaryReader reader;

		public BinaryFile(Stream stream, bool ascii)
		{
			reader = new BinaryReader(stream);
		}

		/// <summary>Reads the next image of the stream</summary>
		public Bitmap RetrieveImage()
		{
			int length = reader.ReadInt32();
			return new Bitmap(new MemoryStream(reader.ReadBytes(length)));
		}
	}
}
