// Stand-in for the message types of RENDALOR.WebSocket, the project library (not in the repo)
// that feeds the WFMC cloud events to the TCP server (WorkforceTcpServer): the event, offset range and error
// messages the server sends, as plain JSON objects with these fields, and the client's seek request.
using Newtonsoft.Json.Linq;

namespace RENDALOR.WebSocket.Models
{
    public class ServerMessages
    {
        /// <summary>What happened to the event's object; an Upsert carries the object's data.</summary>
        public enum OperationType
        {
            Upsert,
            DELETE
        }
    }

    /// <summary>An event of a subscribed topic (server message type "event").</summary>
    public class EventMessage
    {
        public string App { get; set; }
        public string Topic { get; set; }
        public string TenantType { get; set; }
        public string TenantId { get; set; }
        public string ObjectType { get; set; }
        public ServerMessages.OperationType Operation { get; set; }
        public string ApiEndpoint { get; set; }
        public long EventOffset { get; set; }
        public string PublisherId { get; set; }
        /// <summary>Unix time in milliseconds.</summary>
        public long EpochTimeStamp { get; set; }
        public JToken ObjectData { get; set; }
    }

    /// <summary>The first and last offsets of a topic (server message type "topicOffsetRange").</summary>
    public class TopicOffsetRange
    {
        public string Topic { get; set; }
        public long Min { get; set; }
        public long Max { get; set; }
    }

    /// <summary>An object's JSON data: an object or an array.</summary>
    public class JsonData
    {
        public JsonData(string json)
        {
            JToken token = JToken.Parse(json);
            JsonObject = token as JObject;
            JsonArray = token as JArray;
        }

        public JObject JsonObject { get; private set; }
        public JArray JsonArray { get; private set; }
    }
}

namespace RENDALOR.WebSocket.Models.ClientMessages
{
    /// <summary>A topic to read from the given offset on.</summary>
    public class TopicSeekRequest
    {
        public string Topic { get; set; }
        public long Offset { get; set; }
    }
}

namespace RENDALOR.WebSocket.Models.Errors
{
    /// <summary>Server message type "topicOffsetRangeError".</summary>
    public class TopicOffsetRangeError
    {
        public string Topic { get; set; }
        public string Reason { get; set; }
    }

    /// <summary>Server message type "topicSeekError".</summary>
    public class TopicSeekError
    {
        public string Topic { get; set; }
        public string Message { get; set; }
    }
}
