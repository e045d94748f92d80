namespace WindowsPhoneLibrary
{
    namespace Connection
    {
        /// <summary>
        /// 异步连接
        /// </summary>
        /// <param name="isSuccessful">成功或失败</param>
        /// <param name="msg">若失败，则为失败原因</param>
        public delegate void BeginConnectCallback(bool isSuccessful, string msg);

        /// <summary>
        /// 异步接收数据
        /// </summary>
        /// <param name="isSuccessful">成功或失败</param>
        /// <param name="receiveBytesCount">接收到的字节数</param>
        /// <param name="msg">失败信息</param>
        public delegate void BeginReceiveCallback(bool isSuccessful, int receiveBytesCount, string msg);

        /// <summary>
        /// 异步发送数据
        /// </summary>
        /// <param name="isSuccessful">成功或失败</param>
        /// <param name="msg">失败信息</param>
        public delegate void BeginSendCallback(bool isSuccessful, string msg);
    }
}
