namespace WindowsPhoneLibrary
{
    /// <summary>
    /// This section includes all framework in a connection
    /// </summary>
    public class WpConnectionInterfaces
    {
    }
}
