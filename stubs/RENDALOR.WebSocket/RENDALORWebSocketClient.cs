// Stand-in for RENDALORWebSocketClient of RENDALOR.WebSocket, the project library (not in the
// repo) that connects the TCP server (WorkforceTcpServer) to the WFMC cloud event feed, which can't be had.
// It opens a WebSocket to the endpoint that the program's appSettings name for the environment
// (key "WebSocketEndpoint.<Environment>", e.g. ws://127.0.0.1:8787/events), signing in with the
// client id and secret as HTTP Basic credentials, and exchanges plain JSON messages, each with a
// "type": it sends "subscribe" (subscriptionId, seekToLast), "topicSeek" (topic, offset) and
// "topicOffsetRange" (topic); it receives "event" (the fields of EventMessage), "topicOffsetRange",
// "topicOffsetRangeError" and "topicSeekError" and raises the matching event.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RENDALOR.WebSocket.Models;
using RENDALOR.WebSocket.Models.ClientMessages;
using RENDALOR.WebSocket.Models.Errors;
using RENDALOR.WebSocket.Models.EventArgs;

namespace RENDALOR.WebSocket
{
    /// <summary>The cloud environment whose event feed the client connects to.</summary>
    public enum Environment
    {
        Production,
        Staging,
        Development
    }

    public class RENDALORWebSocketClient
    {
        private readonly string credentials;
        private readonly string subscriptionId;
        private readonly Environment environment;
        private readonly bool initialSeekToLast;
        private readonly List<TopicSeekRequest> initialSeeks;
        private readonly int socketTimeout;
        private readonly int socketRetries;
        private readonly SemaphoreSlim sending = new SemaphoreSlim(1);
        private ClientWebSocket socket;
        private CancellationTokenSource stop;

        public event EventHandler<WebSocketLogEventArgs> WebSocketLog;
        public event EventHandler<WebSocketEventMessageEventArgs> WebSocketOnMessage;
        public event EventHandler<TopicOffsetRangeReceivedEventArgs> TopicOffsetRangeReceived;
        public event EventHandler<TopicOffsetRangeErrorReceivedEventArgs> TopicOffsetRangeErrorReceived;
        public event EventHandler<TopicSeekErrorReceivedEventArgs> TopicSeekErrorReceived;

        /// <param name="socketTimeout">Milliseconds between keep-alive messages.</param>
        /// <param name="socketRetries">Failed connection attempts in a row before the client gives up.</param>
        public RENDALORWebSocketClient(string clientId, string clientSecret, string subscriptionId, Environment environment,
            bool initialSeekToLast, List<TopicSeekRequest> initialSeeks, int socketTimeout, int socketRetries)
        {
            credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + clientSecret));
            this.subscriptionId = subscriptionId;
            this.environment = environment;
            this.initialSeekToLast = initialSeekToLast;
            this.initialSeeks = initialSeeks;
            this.socketTimeout = socketTimeout;
            this.socketRetries = socketRetries;
        }

        /// <summary>
        /// Connects in the background and stays connected until Disconnect: a closed connection is
        /// opened again, a failed one retried a second later.
        /// </summary>
        public void ConnectClient()
        {
            stop = new CancellationTokenSource();
            Task.Run(() => Run(stop.Token));
        }

        public void Disconnect()
        {
            if (stop != null) stop.Cancel();
        }

        public void TopicSeek(string topic, int offset)
        {
            Send(new JObject { ["type"] = "topicSeek", ["topic"] = topic, ["offset"] = offset });
        }

        public void TopicOffsetRange(string topic)
        {
            Send(new JObject { ["type"] = "topicOffsetRange", ["topic"] = topic });
        }

        private async Task Run(CancellationToken token)
        {
            string endpoint = ConfigurationManager.AppSettings["WebSocketEndpoint." + environment];
            int failures = 0;
            while (!token.IsCancellationRequested && failures <= socketRetries)
            {
                try
                {
                    using (socket = new ClientWebSocket())
                    {
                        socket.Options.KeepAliveInterval = TimeSpan.FromMilliseconds(socketTimeout);
                        socket.Options.SetRequestHeader("Authorization", credentials);
                        await socket.ConnectAsync(new Uri(endpoint), token).ConfigureAwait(false);
                        failures = 0;
                        Log("Info", "Connected to " + endpoint);
                        Send(new JObject { ["type"] = "subscribe", ["subscriptionId"] = subscriptionId, ["seekToLast"] = initialSeekToLast });
                        foreach (TopicSeekRequest seek in initialSeeks)
                        {
                            Send(new JObject { ["type"] = "topicSeek", ["topic"] = seek.Topic, ["offset"] = seek.Offset });
                        }
                        await Receive(token).ConfigureAwait(false);
                        Log("Info", "Connection closed");
                    }
                }
                catch (Exception e)
                {
                    if (token.IsCancellationRequested) break;
                    failures++;
                    Log("Error", string.Format("Connection to {0} failed ({1} of {2}): {3}", endpoint ?? "WebSocketEndpoint." + environment, failures, socketRetries + 1, e.Message));
                }
                try
                {
                    await Task.Delay(1000, token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                }
            }
            Log("Info", "Disconnected");
        }

        private async Task Receive(CancellationToken token)
        {
            byte[] buffer = new byte[8192];
            while (socket.State == WebSocketState.Open)
            {
                using (MemoryStream message = new MemoryStream())
                {
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), token).ConfigureAwait(false);
                        message.Write(buffer, 0, result.Count);
                    }
                    while (!result.EndOfMessage);
                    if (result.MessageType == WebSocketMessageType.Close) return;
                    Dispatch(Encoding.UTF8.GetString(message.ToArray()));
                }
            }
        }

        private void Dispatch(string text)
        {
            try
            {
                JObject message = JObject.Parse(text);
                switch ((string)message["type"])
                {
                    case "event":
                        Raise(WebSocketOnMessage, new WebSocketEventMessageEventArgs(message.ToObject<EventMessage>(), FetchJsonData));
                        break;
                    case "topicOffsetRange":
                        Raise(TopicOffsetRangeReceived, new TopicOffsetRangeReceivedEventArgs(message.ToObject<TopicOffsetRange>()));
                        break;
                    case "topicOffsetRangeError":
                        Raise(TopicOffsetRangeErrorReceived, new TopicOffsetRangeErrorReceivedEventArgs(message.ToObject<TopicOffsetRangeError>()));
                        break;
                    case "topicSeekError":
                        Raise(TopicSeekErrorReceived, new TopicSeekErrorReceivedEventArgs(message.ToObject<TopicSeekError>()));
                        break;
                    default:
                        Log("Warning", "Unknown message: " + text);
                        break;
                }
            }
            catch (JsonException e)
            {
                Log("Error", "Unreadable message: " + e.Message);
            }
        }

        /// <summary>The JSON data at an event's API endpoint, fetched with the client's credentials.</summary>
        private async Task<JsonData> FetchJsonData(string apiEndpoint)
        {
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.Authorization] = credentials;
                return new JsonData(await web.DownloadStringTaskAsync(apiEndpoint).ConfigureAwait(false));
            }
        }

        private void Send(JObject message)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message.ToString(Formatting.None));
            sending.Wait();
            try
            {
                socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            }
            finally
            {
                sending.Release();
            }
        }

        private void Log(string logType, string message)
        {
            Raise(WebSocketLog, new WebSocketLogEventArgs(logType, message));
        }

        private void Raise<T>(EventHandler<T> handler, T args)
        {
            if (handler != null) handler(this, args);
        }
    }
}
