using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A shift put up for auction on the auction server, with the site's SMS settings and the
    /// employees who are told of it. Id is the server's auction number, 0 until it is created.
    /// </summary>
    public class Auction
    {
        public int Id { get; set; }
        public Guid GroupId { get; set; }
        public Guid RosterDetailId { get; set; }
        public string Description { get; set; }
        public int ExpiryMinutes { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public Area Area { get; set; }
        public Area Site { get; set; }
        public string ZenGlobalSerialNumber { get; set; }
        public int ZenGlobalSiteNumber { get; set; }
        public string ZenSmsUrl { get; set; }
        public bool IsSmsEnabled { get; set; }
        public int SmsProvider { get; set; }
        public string SmsDomain { get; set; }
        public string SmsUsername { get; set; }
        public string SmsPassword { get; set; }
        public List<AuctionRecipient> Recipients { get; set; } = new List<AuctionRecipient>();
    }
}
