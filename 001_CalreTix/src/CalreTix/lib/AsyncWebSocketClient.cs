/*
 * Keeps one client WebSocket connection open. The constructor starts Connect, which opens the
 * socket with a 5-second timeout and then stays in the Receive loop. Receive joins each message's
 * frames, decodes them as UTF-8 and hands the text to OnReceive subscribers. Send writes UTF-8
 * text out and then pauses one second. Both paths share the webSocket field that Connect sets, and
 * errors while connecting or receiving are written to the console.
 */
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CalreTix.lib
{
    class AsyncWebSocketClient
    {
        /// <summary>
        /// Pause applied after every send that goes out, so back-to-back Send calls proceed at most
        /// about once per second.
        /// </summary>
        private static readonly TimeSpan delay = TimeSpan.FromMilliseconds(1000);
        public delegate void _Receive(String content);
        /// <summary>
        /// Raised by the receive loop once per complete, decoded message.
        /// </summary>
        public event _Receive OnReceive = null;
        private ClientWebSocket webSocket = null;

        /// <summary>
        /// Connect is started but not awaited, so the constructor returns before the socket is
        /// open, and Send skips its data while the state is not yet Open.
        /// </summary>
        public AsyncWebSocketClient(string url)
        {
            Connect(url);
        }

        public async void Close()
        {
            await webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, String.Empty, CancellationToken.None);
        }


        private async Task Connect(string uri)
        {
            try
            {
                webSocket = new ClientWebSocket();
                CancellationTokenSource source = new CancellationTokenSource();
                source.CancelAfter(5000);
                await webSocket.ConnectAsync(new Uri(uri), source.Token);
                await Task.WhenAll(Receive(webSocket));
            }
            catch (Exception ex)
            {
                Console.WriteLine(@"Exception: {0}", ex);
            }
        }

        public async Task Send(String data)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(data);
            Console.WriteLine("Send : " + data);
            if (webSocket.State == WebSocketState.Open)
            {
                await webSocket.SendAsync(new ArraySegment<byte>(buffer), WebSocketMessageType.Binary, true, CancellationToken.None);
                await Task.Delay(delay);
            }
        }

        private async Task Receive(ClientWebSocket webSocket)
        {
            ArraySegment<byte> buffer = new ArraySegment<byte>(new byte[8192]);

            while (webSocket.State == WebSocketState.Open)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    WebSocketReceiveResult result;
                    do
                    {
                        // A 20000-byte message needs at least three reads here (8192 + 8192 +
                        // 3616), all appended to ms before it is decoded.
                        result = await webSocket.ReceiveAsync(buffer, CancellationToken.None);
                        ms.Write(buffer.Array, buffer.Offset, result.Count);
                    }
                    while (!result.EndOfMessage);

                    ms.Seek(0, SeekOrigin.Begin);
                    using (StreamReader reader = new StreamReader(ms, Encoding.UTF8))
                    {
                        String data = reader.ReadToEnd();
                        Console.WriteLine("Receive : " + data);
                        OnReceive(data);
                    }
                }
            }
        }
    }
}
