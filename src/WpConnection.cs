/*
 * Wraps one shared TCP socket so connect, send and receive each run as a task whose outcome goes
 * to the matching callback; send and receive rely on a connect having succeeded first.
 */
using System.Net.Sockets;

namespace WindowsPhoneLibrary
{
    /// <summary>
    /// Connects, sends and receives over TCP asynchronously, each reporting through its callback.
    /// </summary>
    public class WpConnection : WpConnectionInterfaces
    {
        private readonly Socket socket = new(SocketType.Stream, ProtocolType.Tcp);

        public void BeginConnect(string host, int port, Connection.BeginConnectCallback callback)
        {
            // The callback runs on a continuation thread; msg is null unless the task faulted.
            socket.ConnectAsync(host, port).ContinueWith(t => callback(!t.IsFaulted, t.Exception?.InnerException.Message));
        }

        public void BeginSend(byte[] buffer, Connection.BeginSendCallback callback)
        {
            socket.SendAsync(buffer, SocketFlags.None).ContinueWith(t => callback(!t.IsFaulted, t.Exception?.InnerException.Message));
        }

        public void BeginReceive(byte[] buffer, Connection.BeginReceiveCallback callback)
        {
            // A faulted task reports 0 bytes because reading Result would rethrow.
            socket.ReceiveAsync(buffer, SocketFlags.None).ContinueWith(t => callback(!t.IsFaulted, t.IsFaulted ? 0 : t.Result, t.Exception?.InnerException.Message));
        }
    }
}
