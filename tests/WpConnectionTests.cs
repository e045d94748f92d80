/*
 * Runs a connection's connect, send and receive chain against a loopback listener that echoes what
 * it reads, then checks the reported flags, count and buffer contents.
 */
#:package xunit.v3@3.2.2
#:project ../src/WindowsPhoneLibrary.csproj
using System.Net;
using System.Net.Sockets;
using WindowsPhoneLibrary;
using Xunit;

public class ConnectionJobs
{
    [Fact(Timeout = 9000)]
    public async Task ConnectSendReceive()
    {
        // Port 0 lets the system pick a free port, which LocalEndpoint then reports.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var connection = new WpConnection();
        var buffer = new byte[2];
        var result = new TaskCompletionSource<string>();
        connection.BeginConnect("localhost", ((IPEndPoint)listener.LocalEndpoint).Port, (connected, connectMsg) =>
            connection.BeginSend([1, 2], (sent, sendMsg) =>
                connection.BeginReceive(buffer, (received, count, receiveMsg) => result.SetResult($"{connected} {sent} {received} {count}"))));
        var peer = listener.AcceptSocket();
        var echo = new byte[8];
        // Echoes only the bytes one Receive returned, so the two sent bytes come back as two.
        peer.Send(echo[..peer.Receive(echo)]);
        Assert.Equal("True True True 2", await result.Task);
        Assert.Equal(new byte[] { 1, 2 }, buffer);
    }
}
