using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The auction server's answer for one auction: the winning employee (Guid.Empty while there
    /// is none) and whether the auction is closed.
    /// </summary>
    public class AuctionWinner
    {
        public int Id { get; set; }
        public Guid EmployeeId { get; set; }
        public Guid RosterDetailId { get; set; }
        public bool IsClosed { get; set; }
    }
}
