/*
 * Creates a CompressionClientSink that wraps the sink the next provider in the client chain
 * creates.
 */
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace CompressionSink
{
	public class CompressionClientSinkProvider : IClientChannelSinkProvider
	{
		private IClientChannelSinkProvider _nextProvider;

		public CompressionClientSinkProvider()
		{
		}

		/// <summary>
		/// This is the constructor form a remoting configuration file uses; its arguments are not
		/// read.
		/// </summary>
		public CompressionClientSinkProvider( IDictionary properties, ICollection providerData )
		{
		}

		public IClientChannelSinkProvider Next
		{
			get { return _nextProvider; }
			set { _nextProvider = value; }
		}

		public IClientChannelSink CreateSink( IChannelSender channel, string url, object remoteChannelData )
		{
			// Next must be set before this runs, because the rest of the chain is built first and
			// then wrapped.
			IClientChannelSink next = _nextProvider.CreateSink( channel, url, remoteChannelData );
			return new CompressionClientSink( next );
		}
	}
}
