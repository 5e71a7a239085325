/*
 * Helpers for routing WebSocket event messages: one sorts a topic name into a TopicType by
 * substring match, the other yields the message's JSON payload, taken inline or fetched through
 * the event's callback.
 */
using RENDALOR.WebSocket.Models;
using RENDALOR.WebSocket.Models.EventArgs;
using System.Threading.Tasks;

namespace WorkforceTcpServer.Events.Extensions
{
    #region enums

    public enum TopicType
    {
        None = 0,
        Auction,
        EmployeeAvailability,
        LeaveRequest,
        RosterDetails
    }

    #endregion

    public static class TopicExtensions
    {
        public static TopicType GetTopicType(this string topicName)
        {
            // Checks run in a fixed order and the first match wins, so "auction-leaverequest"
            // yields Auction; Contains is case-sensitive, so "LeaveRequest" yields None.
            if (topicName.Contains("auction"))
            {
                return TopicType.Auction;
            }
            else if(topicName.Contains("employeeavailability"))
            {
                return TopicType.EmployeeAvailability;
            }
            else if(topicName.Contains("leaverequest"))
            {
                return TopicType.LeaveRequest;
            }
            else if (topicName.Contains("rosterdetails"))
            {
                return TopicType.RosterDetails;
            }
            else
            {
                return TopicType.None;
            }
        }

        public static async Task<JsonData> GetJsonData(this WebSocketEventMessageEventArgs eventArgs)
        {
            JsonData jsonData = null;

            // Upsert messages carry their object inline; any other operation has its data loaded
            // from the message's ApiEndpoint through the callback.
            if (eventArgs.EventMessage.Operation == ServerMessages.OperationType.Upsert)
            {
                jsonData = new JsonData(eventArgs.EventMessage.ObjectData.ToString());
            }
            else
            {
                jsonData = await eventArgs.GetEventJsonDataCallback(eventArgs.EventMessage.ApiEndpoint).ConfigureAwait(false);
            }

            return jsonData;
        }
    }
}
