/*
 * Server-side counterpart of the client sink: it unzips each incoming request before passing it up
 * the chain. The reply is gzipped on its way out, either right away when processing completes or
 * later through AsyncProcessResponse.
 */
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace CompressionSink
{
	public class CompressionServerSink : BaseChannelSinkWithProperties, IServerChannelSink
	{
		private IServerChannelSink _nextSink;

		public CompressionServerSink( IServerChannelSink next )
		{
			_nextSink = next;
		}

		public IServerChannelSink NextChannelSink
		{
			get { return _nextSink; }
		}

		public ServerProcessing ProcessMessage( IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream )
		{
			requestStream = CompressionHelper.GetUncompressedStreamCopy( requestStream );
			// Pushed before calling on, so that an Async result can later reach
			// AsyncProcessResponse.
			sinkStack.Push( this, null );
			ServerProcessing processing = _nextSink.ProcessMessage( sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream );
			// Only a Complete result has a finished response stream to compress here. The stack
			// entry is then no longer needed, so it is popped first.
			if( processing == ServerProcessing.Complete )
			{
				sinkStack.Pop( this );
				responseStream = CompressionHelper.GetCompressedStreamCopy( responseStream );
			}
			return processing;
		}

		public void AsyncProcessResponse( IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream )
		{
			stream = CompressionHelper.GetCompressedStreamCopy( stream );
			sinkStack.AsyncProcessResponse( msg, headers, stream );
		}

		public Stream GetResponseStream( IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers )
		{
			// Null leaves the sinks ahead of this one to create their own response stream.
			return null;
		}
	}
}
