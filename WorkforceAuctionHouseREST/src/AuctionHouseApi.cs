/*
 * Sends REST requests to the auction server and returns either the raw response or a typed result.
 * Every call builds a new RestClient whose base address comes from the static HostName and
 * PortNumber. Changing those fields therefore redirects all later calls from every instance. Only
 * the JSON handler is registered for responses.
 */
using RestSharp;
using RestSharp.Authenticators;

namespace Workforce.AuctionHouse.REST
{
    public class AuctionHouseApi
    {
        public static int PortNumber = 80;
        public static string HostName = "auction-server.example";

        private string GetBaseUrl()
        {
            return string.Format("http://{0}:{1}", HostName, PortNumber);
        }

        public IRestResponse Execute(RestRequest request)
        {
            RestClient client = new RestClient();
            client.BaseUrl = new System.Uri(GetBaseUrl());

            // Drops RestClient's default content handlers so only application/json responses get
            // the JSON deserializer.
            client.ClearHandlers();
            client.AddHandler("application/json", new RestSharp.Serialization.Json.JsonDeserializer());

            return client.Execute(request);
        }

        /// <summary>
        /// A 200 response is deserialized into T and a transport failure rethrows its exception;
        /// any other status returns default(T), which is null for reference types.
        /// </summary>
        public T Execute<T>(RestRequest request) where T : new()
        {
            RestClient client = new RestClient();
            client.BaseUrl = new System.Uri(GetBaseUrl());

            client.ClearHandlers();
            client.AddHandler("application/json", new RestSharp.Serialization.Json.JsonDeserializer());

            IRestResponse response = client.Execute(request);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var deserializer = new RestSharp.Serialization.Json.JsonDeserializer();
                return deserializer.Deserialize<T>( response );
            }
            else if (response.ErrorException != null)
            {
                throw response.ErrorException;
            }

            return default(T);
        }
    }
}
