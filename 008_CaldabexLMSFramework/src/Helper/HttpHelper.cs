/*
 * Sends blocking HTTP requests to one endpoint and turns the JSON reply into TResponse with
 * Json.NET. The constructor stores the address and timeout, which both request methods read; each
 * call creates and disposes its own HttpClient. Any exception yields default(TResponse) instead of
 * being thrown.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;

namespace Caldabex.LMS.Framework.Helper
{
    public class HttpHelper<TResponse>
    {
        public HttpHelper(string endPointAddress, int timeOut = 3000)
        {
            _EndPointAddress = endPointAddress;
            _TimeOut = timeOut;
        }

        /// <summary>
        /// ارسال اطلاعات موردنظر به سرویس
        /// </summary>
        /// <param name="postData">اطلاعات موردنظر</param>
        /// <returns>اطلاعات برگشتی از سرویس</returns>
        public TResponse PostRequest(object postData)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    // _TimeOut is read as milliseconds, so the default 3000 gives a 3-second timeout.
                    httpClient.Timeout = TimeSpan.FromMilliseconds(_TimeOut);

                    // Result blocks the calling thread until the body is read, and a timeout or
                    // network error surfaces here as an exception that the catch below handles.
                    var response = httpClient.PostAsync(_EndPointAddress,
                        new StringContent(JsonConvert.SerializeObject(postData), Encoding.UTF8, "application/json"))
                        .Result.Content.ReadAsStringAsync().Result;

                    return JsonConvert.DeserializeObject<TResponse>(response);
                }
            }
            catch (Exception)
            {
                // Callers cannot tell a failure from a reply that deserializes to the default, for
                // example 0 when TResponse is int.
                return default(TResponse);
            }
        }

        public TResponse GetRequest()
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    // _TimeOut is read as milliseconds here too.
                    httpClient.Timeout = TimeSpan.FromMilliseconds(_TimeOut);
                    var json = httpClient.GetAsync(_EndPointAddress).Result.Content.ReadAsStringAsync().Result;
                    var response = JsonConvert.DeserializeObject<TResponse>(json);
                    return response;
                }
            }
            catch (Exception)
            {
                return default(TResponse);
            }
        }

        private string _EndPointAddress;
        /// <summary>
        /// The constructor always assigns this, so the 3000 initializer is replaced by its
        /// argument.
        /// </summary>
        private int _TimeOut = 3000;
    }
}
