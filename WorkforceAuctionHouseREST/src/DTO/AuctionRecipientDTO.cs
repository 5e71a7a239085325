/*
 * Describes one recipient with name, address, mobile number, employee id, notification method and
 * flags. The recipient POST sends similar fields as separate parameters.
 */
using System;

namespace Workforce.AuctionHouse.REST.DTO
{
    public class AuctionRecipientDTO
    {
        public string RecipientName { get; set; }
        public string RecipientAddress { get; set; }
        public string MobileNumber { get; set; }
        public Guid EmployeeId { get; set; }
        public int NotificationMethod { get; set; }
        public bool IsAuctionWinner { get; set; }
        public bool CanRecieveEmail { get; set; }
        public bool CanRecieveSms { get; set; }

    }
}
