/*
 * Client-side remoting channel sink that gzips each outgoing request and unzips each reply.
 * ProcessMessage handles synchronous calls around the next sink, while the asynchronous path is
 * split between AsyncProcessRequest and AsyncProcessResponse.
 */
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace CompressionSink
{
	public class CompressionClientSink : BaseChannelSinkWithProperties, IClientChannelSink
	{
		private IClientChannelSink _nextSink;

		public CompressionClientSink( IClientChannelSink next )
		{
			_nextSink = next;
		}

		public IClientChannelSink NextChannelSink
		{
			get { return _nextSink; }
		}

		public void ProcessMessage( IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream )
		{
			requestStream = CompressionHelper.GetCompressedStreamCopy( requestStream );
			_nextSink.ProcessMessage( msg, requestHeaders, requestStream, out responseHeaders, out responseStream );
			responseStream = CompressionHelper.GetUncompressedStreamCopy( responseStream );
		}

		public void AsyncProcessRequest( IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream )
		{
			// Pushing this sink, with null state, makes the stack route the reply back through
			// AsyncProcessResponse; without the push the reply would reach the sink above still
			// compressed.
			sinkStack.Push( this, null );
			stream = CompressionHelper.GetCompressedStreamCopy( stream );
			_nextSink.AsyncProcessRequest( sinkStack, msg, headers, stream );
		}

		public void AsyncProcessResponse( IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream )
		{
			stream = CompressionHelper.GetUncompressedStreamCopy( stream );
			sinkStack.AsyncProcessResponse( headers, stream );
		}

		public Stream GetRequestStream( IMessage msg, ITransportHeaders headers )
		{
			// Null means this sink supplies no stream, so the sink above serializes into its own
			// and passes it to ProcessMessage.
			return null;
		}
	}
}
