using System.Net.Sockets;

namespace WindowsPhoneLibrary
{
    /// <summary>
    /// Derives from WpConnectionInterfaces; neither type declares any members yet.
    /// </summary>
    public class WpConnection : WpConnectionInterfaces
    {

    }
}
