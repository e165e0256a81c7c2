/*
 * Runs SocketClient against a real TcpListener on loopback and checks the string status that
 * Connect, Send and Receive return. Listening on port 0 lets the system pick a free port, which is
 * then read back from LocalEndpoint.
 */
using System.Net;
using System.Net.Sockets;
using JalriZo;
using Xunit;

public class SocketClientTests
{
	[Fact]
	public void ConnectSendReceiveClose_AgainstTcpListener()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			var client = new SocketClient();
			// A host that does not resolve fails at once: ConnectAsync completes synchronously.
			Assert.Equal("HostNotFound", client.Connect("no.such.host.invalid", ((IPEndPoint)listener.LocalEndpoint).Port));
			Assert.Equal("Success", client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
			// AcceptSocket only returns once a connection is pending, so it must come after the
			// client connects.
			using (var peer = listener.AcceptSocket())
			{
				Assert.Equal("Success", client.Send(new byte[] { 7, 8, 9 }));
				var buf = new byte[10];
				Assert.Equal(3, peer.Receive(buf));
				Assert.Equal(new byte[] { 7, 8, 9 }, new[] { buf[0], buf[1], buf[2] });
				peer.Send(new byte[] { 0x42, 1 });
				// The first byte the peer sends becomes rxCmd.
				Assert.Equal("Success", client.Receive());
				Assert.Equal(0x42, client.rxCmd);
				client.Close();
				// A zero-byte Receive on the peer confirms that Close shut the client's side of
				// the connection.
				Assert.Equal(0, peer.Receive(buf));
			}
		}
		finally { listener.Stop(); }
	}

	[Fact]
	public void SendOrReceiveBeforeConnect_SaysNotInitialized()
	{
		var client = new SocketClient();
		// Without a prior Connect, both calls report this status instead of throwing.
		Assert.Equal("Socket is not initialized", client.Send(new byte[] { 1 }));
		Assert.Equal("Socket is not initialized", client.Receive());
	}
}
