using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CalreTix.lib
{
    /// <summary>
    /// Sends one job to a TCP peer and raises OnReceive once with its whole reply, read until the
    /// peer closes, on the synchronization context of the thread that called Connect.
    /// </summary>
    class AsyncSocketClient
    {
        public delegate void Receive(String content);
        public event Receive OnReceive = null;

        /// <summary>
        /// Connects and sends the payload before it returns; a failure to connect throws to the
        /// caller. A reply that cannot be read is raised as "".
        /// </summary>
        public void Connect(string host, int port, string payload)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            TcpClient client = new TcpClient();
            client.Connect(host, port);
            NetworkStream stream = client.GetStream();
            byte[] buffer = Encoding.UTF8.GetBytes(payload);
            stream.Write(buffer, 0, buffer.Length);
            Task.Run(async () =>
            {
                string content;
                try
                {
                    using (client)
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        content = await reader.ReadToEndAsync();
                    }
                }
                catch (IOException)
                {
                    content = "";
                }
                if (context != null)
                {
                    context.Post(_ => OnReceive?.Invoke(content), null);
                }
                else
                {
                    OnReceive?.Invoke(content);
                }
            });
        }
    }
}
