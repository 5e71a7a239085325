/*
 * Tracks one recipient of a Message: the message reference is fixed at construction, while a
 * payroll number, status, last action time and ignored count can be reset together by Clear.
 */
using System;
using SolviVel.RENDALOR.Configuration;
using SolviVel.RENDALOR.WebSocket;
using RENDALOR.Web;
using Workforce;
using Workforce.LorlaTor.ImportExport;
using WorkforceTcpServer.Handlers;

namespace WorkforceTcpServer
{
    public class MessageRecipient
    {
        public MessageRecipient(Message message)
        {
            this.Message = message;
            // Calling Clear here sets the starting values: an empty string, zeros and
            // DateTime.MinValue.
            this.Clear();
        }

        public void Clear()
        {
            this.PayrollNumber = string.Empty;
            this.Status = 0;
            this.LastActionDate = DateTime.MinValue;
            this.IgnoredCount = 0;
        }

        public string PayrollNumber { get; set; }
        public Message Message { get; private set; }
        public int Status { get; set; }
        public DateTime LastActionDate { get; set; }
        public int IgnoredCount { get; set; }
    }
}
