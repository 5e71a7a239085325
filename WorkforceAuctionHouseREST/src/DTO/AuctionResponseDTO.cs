/*
 * Carries the auction id that CreateAuctionHeader copies onto the created auction.
 */
namespace Workforce.AuctionHouse.REST.DTO
{
    public class AuctionResponseDTO
    {
        public int AuctionId { get; set; }
    }
}
