/*
 * Sends auctions to a remote auction house over REST, using RestSharp requests run by
 * AuctionHouseApi. CreateAuction follows a fixed order. A POST first creates the auction header
 * and stores the server's id on the Auction. Each recipient is then posted under that id, and
 * finally the auction is published. CloseAuction and RetrieveWinner work on an existing id. Every
 * method builds its own AuctionHouseApi and request, so the only state carried between calls is
 * the id kept on the Auction object.
 */
using Workforce.AuctionHouse.REST.DTO;
using Workforce.LorlaTor.Core;
using RENDALOR.Common.Extensions;
using RestSharp;

namespace Workforce.AuctionHouse.REST
{
    public class AuctionRESTManager
    {
        /// <summary>
        /// Posts the header fields to /auctions. On a 200 reply it reads the JSON body and writes
        /// its AuctionId into auction.Id, which every later step puts in its URL. Any other status
        /// returns without throwing and leaves auction.Id as it was, so the caller judges success
        /// by the id.
        /// </summary>
        private void CreateAuctionHeader(Auction auction)
        {
            var api = new AuctionHouseApi();
            var request = new RestRequest();
            request.AddParameter("group_id", auction.GroupId);
            request.AddParameter("roster_detail_id", auction.RosterDetailId);
            request.AddParameter("description", auction.Description);
            request.AddParameter("expiry_minutes", auction.ExpiryMinutes);
            // Start and end times are sent as Unix epoch values through the ToUnixEpoch extension.
            request.AddParameter("start_time", auction.StartTime.ToUnixEpoch());
            request.AddParameter("end_time", auction.EndTime.ToUnixEpoch());
            request.AddParameter("area", auction.Area.Description);
            request.AddParameter("site_name", auction.Site.Description);
            request.AddParameter("zen_sms_globalserialnumber", auction.ZenGlobalSerialNumber);
            request.AddParameter("zen_sms_globalsitenumber", auction.ZenGlobalSiteNumber);
            request.AddParameter("zen_sms_url", auction.ZenSmsUrl);
            // Flags are sent as the strings "1" and "0"; the recipient flags below use the same
            // form.
            request.AddParameter("is_sms_enabled", auction.IsSmsEnabled ? "1" : "0");
            request.AddParameter("sms_provider", auction.SmsProvider);
            request.AddParameter("sms_domain", auction.SmsDomain);
            request.AddParameter("sms_username", auction.SmsUsername);
            request.AddParameter("sms_password", auction.SmsPassword);

            request.Method = Method.POST;
            request.Resource = "/auctions";

            IRestResponse response = api.Execute(request);

            // Failures that produce no usable response, such as a timeout, come back in
            // ErrorException and are rethrown as they are. HTTP error statuses are handled by the
            // status check that follows.
            if (response.ErrorException != null)
                throw response.ErrorException;
            
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var deserializer = new RestSharp.Serialization.Json.JsonDeserializer();
                var headerResult = deserializer.Deserialize<AuctionResponseDTO>( response );
                auction.Id = headerResult.AuctionId;
            }
        }

        /// <summary>
        /// The {id} segment is filled from auction.Id, so that id must already be set by
        /// CreateAuctionHeader. Any status other than 200 throws a WebException that names the
        /// recipient.
        /// </summary>
        private void AddAuctionRecipient(Auction auction, AuctionRecipient recipient )
        {
            var api = new AuctionHouseApi();

            var request = new RestRequest();
            request.AddParameter("employee_id", recipient.EmployeeId);
            request.AddParameter("notification_method", recipient.NotificationMethod);
            request.AddParameter("recipient_address", recipient.RecipientAddress);
            request.AddParameter("recipient_name", recipient.RecipientName);
            request.AddParameter("is_auction_owner", recipient.IsAuctionOwner ? "1" : "0");
            request.AddParameter("can_receive_email", recipient.CanReceiveEmail ? "1" : "0");
            request.AddParameter("can_receive_sms", recipient.CanReceiveSms ? "1" : "0");
            request.AddParameter( "mobile_number", recipient.MobileNumber );

            request.Method = Method.POST;
            request.Resource = "/auctions/{id}/recipients";
            // For example, an auction id of 42 gives the path /auctions/42/recipients.
            request.AddUrlSegment("id", auction.Id.ToString());

            IRestResponse response = api.Execute(request);

            if (response.ErrorException != null)
                throw response.ErrorException;

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                throw new System.Net.WebException(string.Format("The auction house did not add {0}: {1}", recipient.RecipientName, response.StatusDescription));
        }

        /// <summary>
        /// Publishing is the last step and runs only after every recipient has been added. A
        /// non-200 reply throws a WebException that includes the auction id.
        /// </summary>
        private void CommitAuction(Auction auction)
        {
            var api = new AuctionHouseApi();

            var request = new RestRequest();
            request.Method = Method.POST;
            request.Resource = "/auctions/{id}/publish";
            request.AddUrlSegment("id", auction.Id.ToString());

            IRestResponse response = api.Execute(request);

            if (response.ErrorException != null)
                throw response.ErrorException;

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                throw new System.Net.WebException(string.Format("The auction house did not publish auction {0}: {1}", auction.Id, response.StatusDescription));
        }

        /// <summary>
        /// Only failures reported in ErrorException throw here, so a reply with an HTTP error
        /// status returns normally.
        /// </summary>
        public void CloseAuction(int auctionId)
        {
            var api = new AuctionHouseApi();

            var request = new RestRequest();
            request.Method = Method.POST;
            request.Resource = "/auctions/{id}/close";
            request.AddUrlSegment( "id", auctionId.ToString() );

            var response = api.Execute(request);

            if (response.ErrorException != null)
                throw response.ErrorException;
        }

        /// <summary>
        /// An Id of 0 after the header call is taken to mean the auction was not created;
        /// recipients and publishing are then skipped and nothing is thrown. If a recipient call
        /// throws partway through the loop, the auction header already exists but is never
        /// published.
        /// </summary>
        public void CreateAuction(Auction auction)
        {
            this.CreateAuctionHeader(auction);
            if (auction.Id != 0)
            {
                foreach (AuctionRecipient recipient in auction.Recipients)
                    this.AddAuctionRecipient(auction, recipient);

                CommitAuction(auction);
            }
        }

        /// <summary>
        /// Reads the response body as an AuctionWinnerDTO and copies its Id, EmployeeId, IsClosed
        /// and RosterDetailId into a new AuctionWinner.
        /// </summary>
        public AuctionWinner RetrieveWinner(int auctionId)
        {
            var api = new AuctionHouseApi();

            var request = new RestRequest();
            request.Method = Method.GET;
            request.Resource = "/auctions/{id}/winner";
            request.AddUrlSegment("id", auctionId.ToString());

            var response = api.Execute(request);

            var deserializer = new RestSharp.Serialization.Json.JsonDeserializer();
            var responseDto = deserializer.Deserialize<AuctionWinnerDTO>( response );

            var result = new AuctionWinner();
            result.Id = responseDto.Id;
            result.EmployeeId = responseDto.EmployeeId;
            result.IsClosed = responseDto.IsClosed;
            result.RosterDetailId = responseDto.RosterDetailId;

            return result;
        }
    }
}
