/*
 * Sends the third argument as UTF-8 to the host and port named by the first two, then prints the
 * reply or the connect message.
 */
#:project ../src/WindowsPhoneLibrary.csproj
using System.Text;
using WindowsPhoneLibrary;

var connection = new WpConnection();
var buffer = new byte[1024];
var answer = new TaskCompletionSource<string>();
// Each callback starts the next step, so connect, send and receive run in that order.
connection.BeginConnect(args[0], int.Parse(args[1]), (connected, connectMsg) =>
    connection.BeginSend(Encoding.UTF8.GetBytes(args[2]), (sent, sendMsg) =>
        connection.BeginReceive(buffer, (received, count, receiveMsg) =>
            answer.SetResult(connected ? Encoding.UTF8.GetString(buffer, 0, count) : connectMsg))));
Console.WriteLine(await answer.Task);
