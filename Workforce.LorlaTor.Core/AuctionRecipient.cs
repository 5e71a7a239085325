using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee told of an auction, by email and/or SMS.
    /// </summary>
    public class AuctionRecipient
    {
        public Guid EmployeeId { get; set; }
        public int NotificationMethod { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientName { get; set; }
        public string MobileNumber { get; set; }
        public bool IsAuctionOwner { get; set; }
        public bool CanReceiveEmail { get; set; }
        public bool CanReceiveSms { get; set; }
    }
}
