using System.IO;
using Xceed.Compression.Formats;

namespace CompressionSink
{
	/// <summary>
	/// This class wraps methods that are used for Compression and Decompression.
	/// </summary>
	public class CompressionHelper
	{
		/// <summary>
		/// Reads inStream from its current position to its end; it is not rewound first. The
		/// returned copy starts at position 0.
		/// </summary>
		public static Stream GetCompressedStreamCopy( Stream inStream )
		{
			// Compress using Gzip, we could use any type of compression.
			MemoryStream outStream = new MemoryStream();
			using( GZipCompressedStream zipStream = new GZipCompressedStream( outStream ) )
			{
				byte[] buffer = new byte[ 32 * 1024 ];
				int bytesRead = 0;
				
				while( ( bytesRead = inStream.Read( buffer, 0, buffer.Length ) ) > 0 )
				{
					zipStream.Write( buffer, 0, bytesRead );
				}
			}

			// The copy is taken after the gzip stream is disposed, so its final block and trailer
			// are in outStream. MemoryStream.ToArray still works after a close.
			return new MemoryStream( outStream.ToArray() );
		}

		public static Stream GetUncompressedStreamCopy( Stream inStream )
		{
			// Decompress using Gzip.
			MemoryStream outStream = new MemoryStream();

			using( GZipCompressedStream zipStream = new GZipCompressedStream( inStream ) )
			{
				byte[] buffer = new byte[ 32 * 1024 ];
				int bytesRead = 0;
				
				// A zero return means the gzip data is fully read.
				while( ( bytesRead = zipStream.Read( buffer, 0, buffer.Length ) ) > 0 )
				{
					outStream.Write( buffer, 0, bytesRead );
				}
			}

			return new MemoryStream( outStream.ToArray() );
		}
	}
}
