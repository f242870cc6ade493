/*
 * Round-trips 100000 bytes that cycle through 0 to 6 via CompressionHelper. It checks that the
 * compressed copy starts with the gzip magic bytes and that unzipping gives back the exact input.
 */
using System.IO;
using CompressionSink;
using Xunit;

public class CompressionTests
{
	[Fact]
	public void CompressedCopyIsGzipAndUncompressesToTheSameBytes()
	{
		byte[] data = new byte[ 100000 ];
		for( int i = 0; i < data.Length; i++ )
			data[ i ] = (byte)( i % 7 );
		MemoryStream zipped = (MemoryStream)CompressionHelper.GetCompressedStreamCopy( new MemoryStream( data ) );
		Assert.Equal( new byte[] { 0x1F, 0x8B }, new[] { zipped.ToArray()[ 0 ], zipped.ToArray()[ 1 ] } );
		MemoryStream back = (MemoryStream)CompressionHelper.GetUncompressedStreamCopy( zipped );
		Assert.Equal( data, back.ToArray() );
	}
}
