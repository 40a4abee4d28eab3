using System.IO;

namespace ResourceSupport
{
	/// <summary>
	/// Reads the embedded resources that AssemblyLoader loads. Their encoding is not part of this
	/// source, so the bytes are read as they are stored.
	/// </summary>
	internal static class ResourceDecoder
	{
		public static byte[] ReadTo(int key, Stream stream)
		{
			MemoryStream bytes = new MemoryStream();
			stream.CopyTo(bytes);
			return bytes.ToArray();
		}
	}
}
