// Stand-in for the event arguments of RENDALOR.WebSocket (project library, not in the repo):
// what RENDALORWebSocketClient's events hand to the TCP server (WorkforceTcpServer).
using System;
using System.Threading.Tasks;
using RENDALOR.WebSocket.Models;
using RENDALOR.WebSocket.Models.Errors;

namespace RENDALOR.WebSocket.Models.EventArgs
{
    public class WebSocketLogEventArgs : System.EventArgs
    {
        private readonly string logType;

        internal WebSocketLogEventArgs(string logType, string message)
        {
            this.logType = logType;
            Message = message;
        }

        public string Message { get; private set; }

        /// <summary>Info, Warning or Error.</summary>
        public string LogTypeString()
        {
            return logType;
        }
    }

    public class WebSocketEventMessageEventArgs : System.EventArgs
    {
        internal WebSocketEventMessageEventArgs(EventMessage eventMessage, Func<string, Task<JsonData>> getEventJsonDataCallback)
        {
            EventMessage = eventMessage;
            GetEventJsonDataCallback = getEventJsonDataCallback;
        }

        public EventMessage EventMessage { get; private set; }

        /// <summary>Fetches the JSON data at an event's ApiEndpoint.</summary>
        public Func<string, Task<JsonData>> GetEventJsonDataCallback { get; private set; }
    }

    public class TopicOffsetRangeReceivedEventArgs : System.EventArgs
    {
        internal TopicOffsetRangeReceivedEventArgs(TopicOffsetRange topicOffsetRange)
        {
            TopicOffsetRange = topicOffsetRange;
        }

        public TopicOffsetRange TopicOffsetRange { get; private set; }
    }

    public class TopicOffsetRangeErrorReceivedEventArgs : System.EventArgs
    {
        internal TopicOffsetRangeErrorReceivedEventArgs(TopicOffsetRangeError topicOffsetRangeError)
        {
            TopicOffsetRangeError = topicOffsetRangeError;
        }

        public TopicOffsetRangeError TopicOffsetRangeError { get; private set; }
    }

    public class TopicSeekErrorReceivedEventArgs : System.EventArgs
    {
        internal TopicSeekErrorReceivedEventArgs(TopicSeekError topicSeekError)
        {
            TopicSeekError = topicSeekError;
        }

        public TopicSeekError TopicSeekError { get; private set; }
    }
}
