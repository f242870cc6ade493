// Stand-in for the outside library's GZipCompressedStream, which no registry serves; System.IO.Compression does the gzip.
using System;
using System.IO;
using System.IO.Compression;

namespace Xceed.Compression.Formats
{
	/// <summary>
	/// Gzip-compresses what is written into the wrapped stream and gunzips what is read from it.
	/// </summary>
	public class GZipCompressedStream : Stream
	{
		private Stream _inner;
		private GZipStream _zip;

		public GZipCompressedStream( Stream inner )
		{
			_inner = inner;
		}

		private GZipStream Zip( CompressionMode mode )
		{
			if( _zip == null )
				_zip = new GZipStream( _inner, mode );
			return _zip;
		}

		public override int Read( byte[] buffer, int offset, int count )
		{
			return Zip( CompressionMode.Decompress ).Read( buffer, offset, count );
		}

		public override void Write( byte[] buffer, int offset, int count )
		{
			Zip( CompressionMode.Compress ).Write( buffer, offset, count );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				( _zip ?? _inner ).Dispose();
			base.Dispose( disposing );
		}

		public override bool CanRead { get { return _inner.CanRead; } }
		public override bool CanWrite { get { return _inner.CanWrite; } }
		public override bool CanSeek { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override long Seek( long offset, SeekOrigin origin ) { throw new NotSupportedException(); }
		public override void SetLength( long value ) { throw new NotSupportedException(); }
		public override void Flush() { }
	}
}
