/*
 * Holds the winner response body; RetrieveWinner copies all four properties onto an AuctionWinner.
 */
using System;

namespace Workforce.AuctionHouse.REST.DTO
{
    public class AuctionWinnerDTO
    {
        public int Id { get; set; }
        public Guid EmployeeId { get; set; }
        public Guid RosterDetailId { get; set; }
        public bool IsClosed { get; set; }
    }
}
