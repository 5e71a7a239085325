/*
 * Describes an auction record with its group, description, expiry, area, site and SMS settings.
 * Start and end are held as whole-number epoch values in StartEpoch and EndEpoch rather than as
 * date types. IsClosed marks whether the auction has finished.
 */
using System;

namespace Workforce.AuctionHouse.REST.DTO
{
    public class AuctionDTO
    {
        public int Id { get; set; }
        public Guid GroupId { get; set; }
        public Guid ReservationDatailId { get; set; }
        public string Description { get; set; }
        public int ExpiryMinutes { get; set; }
        public string Area { get; set; } 
        public string SiteName { get; set; }
        public int StartEpoch { get; set; }
        public int EndEpoch { get; set; }
        public bool IsClosed { get; set; }

        public string ZenGlobalSerialNumber { get; set; }
        public int ZenGlobalSiteNumber { get; set; }
        public string ZenSmsUrl { get; set; }
        public int SmsProvider { get; set; }
        public string SmsDomain { get; set; }
        public bool IsSmsEnabled { get; set; }
    }
}
