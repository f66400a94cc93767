/*
 * Builds a reactivation request for a key and machine identifier, sends it with the injected web
 * client, and deserializes the JSON reply into a ReactivateResponse. The host depends on the
 * current environment. Callers never see an exception from this class: a null reply and any thrown
 * error both come back as a failed response whose DaysBeforeNextActivation is -1.
 */
using System;
using Common.Interfaces;
using Common.Tools;
using Monetization.Model;
using Newtonsoft.Json;

namespace Monetization.Services.ReactivateKey
{
    public class ReactivateKeyApi : IReactivateKeyApi
    {
        private readonly IWebClient _client;
        private readonly IEnvironmentProvider _environmentProvider;

        /// <summary>
        /// Every environment other than Production, including any value added later, resolves to
        /// the staging host.
        /// </summary>
        private string ReactivationHostName
        {
            get
            {
                return _environmentProvider.GetEnvironment() != ApplicationEnvironment.Production
                    ? "https://staging-activation.licensing.example"
                    : "https://activation.licensing.example";
            }
        }

        public ReactivateKeyApi(IWebClient client, IEnvironmentProvider environmentProvider)
        {
            _client = client;
            _environmentProvider = environmentProvider;
        }

        public ReactivateResponse ReactivateKeyForMachine(string key, string guid)
        {
            try
            {
                // A null key is sent as an empty value. The guid is lower-cased before escaping,
                // so a null guid throws here and is turned into a failed response by the catch
                // below.
                var url = new Uri(string.Format("{0}/Reactivation/reactivate.php?key={1}&guid={2}", 
                    ReactivationHostName, Uri.EscapeDataString(key ?? string.Empty), Uri.EscapeDataString(guid.ToLower())));
                
                var response = JsonConvert.DeserializeObject<ReactivateResponse>(_client.GetString(url));

                // Json.NET yields null for an empty or "null" body, so a fixed failure message
                // replaces it.
                return response ?? new ReactivateResponse { IsSuccess = false, DaysBeforeNextActivation = -1, Message = "Error in url responce!" };
            }
            catch (Exception exception)
            {
                // Errors from building the URL, the HTTP call or JSON parsing all end here, and
                // the exception message becomes the response message.
                return new ReactivateResponse
                {
                    IsSuccess = false,
                    DaysBeforeNextActivation = -1,
                    Message = exception.Message
                };
            }
        }
    }
}
