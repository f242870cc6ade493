/*
 * Builds the server side of a remoting sink chain: CreateSink takes the next provider's sink and
 * wraps it in a CompressionServerSink placed in front of it.
 */
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace CompressionSink
{
	public class CompressionServerSinkProvider : IServerChannelSinkProvider 
	{
		private IServerChannelSinkProvider _nextProvider;

		public CompressionServerSinkProvider()
		{

		}

		// Apparently the signature of the ctor has to be exactly this.
		public CompressionServerSinkProvider( IDictionary properties, ICollection providerData ) 
		{

		}

		public IServerChannelSinkProvider Next
		{
			get { return _nextProvider; }
			set { _nextProvider = value; }
		}

		public IServerChannelSink CreateSink( IChannelReceiver channel )
		{
			// Next must be set before this call; if it is null, this line throws a
			// NullReferenceException.
			IServerChannelSink next = _nextProvider.CreateSink( channel );
			return new CompressionServerSink( next );
		}

		public void GetChannelData( IChannelDataStore channelData )
		{
		}
	}
}
