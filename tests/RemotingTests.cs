/*
 * Runs an HTTP remoting call over loopback with the compression sinks in both chains. It then
 * shows that a client without them cannot call that server.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using CompressionSink;
using Xunit;

public class Upper : MarshalByRefObject
{
	public string Call( string text )
	{
		return text.ToUpper();
	}
}

public class RemotingTests
{
	[Fact]
	public void CallTravelsCompressedThroughBothSinks()
	{
		// Binding to port 0 makes the system pick a free port, which is released again for the
		// channel to take.
		TcpListener listener = new TcpListener( IPAddress.Loopback, 0 );
		listener.Start();
		int port = ( (IPEndPoint)listener.LocalEndpoint ).Port;
		listener.Stop();
		// The formatter serializes and the compression sink below it zips; the server chain is in
		// reverse, so requests are unzipped before the formatter reads them.
		IClientChannelSinkProvider client = new BinaryClientFormatterSinkProvider { Next = new CompressionClientSinkProvider() };
		IServerChannelSinkProvider server = new CompressionServerSinkProvider { Next = new BinaryServerFormatterSinkProvider() };
		ChannelServices.RegisterChannel( new HttpChannel( new Hashtable { { "port", port } }, client, server ), false );
		RemotingConfiguration.RegisterWellKnownServiceType( typeof( Upper ), "Upper.rem", WellKnownObjectMode.Singleton );
		RemotingConfiguration.RegisterWellKnownServiceType( typeof( Upper ), "Plain.rem", WellKnownObjectMode.Singleton );
		string url = "http://localhost:" + port + "/";

		Assert.Equal( "ABC", ( (Upper)Activator.GetObject( typeof( Upper ), url + "Upper.rem" ) ).Call( "abc" ) );

		// At priority 2 this plain channel carries the second call, and its uncompressed request
		// fails at the server's decompressing sink.
		ChannelServices.RegisterChannel( new HttpClientChannel( new Hashtable { { "name", "plain" }, { "priority", 2 } }, new BinaryClientFormatterSinkProvider() ), false );
		Assert.ThrowsAny<Exception>( () => ( (Upper)Activator.GetObject( typeof( Upper ), url + "Plain.rem" ) ).Call( "abc" ) );
	}
}
