/*
 * Talks to a remote JSON web API over HTTP. CitraLogin posts a username and password to
 * /webApi/login and returns the token from the reply. EnterExitLogs sends that token with a
 * filtered query to /webApi/enterExitLogs and sums the minutes of the returned sessions, so a
 * caller must log in first and pass the token on. Both replies share the CitraResponse envelope,
 * whose Data is turned back into JSON text and deserialized a second time into the specific type.
 * Each method blocks on .Result and catches every exception, falling back to an empty token or to
 * the minutes added so far.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Caldabex.LMS.Framework.Utility
{
    public static class CitraHelper
    {
        /// <summary>
        /// Returns the token, or an empty string when the request, the parsing or any later step
        /// throws. A missing Data makes ToString throw and ends in the catch, while a missing Token
        /// returns null.
        /// </summary>
        public static string CitraLogin(string citraUsername, string citraPassword, string citraUrl)
        {
            var token = "";
            try
            {
                #region Login
                Dictionary<string, object> loginDictionary = new Dictionary<string, object>();
                loginDictionary.Add("username", citraUsername);
                loginDictionary.Add("password", citraPassword);
                using (var client = new HttpClient())
                {
                    // ServicePointManager is process-wide, so this setting holds for every later
                    // HTTPS connection in the process, including the one EnterExitLogs opens.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                    var content = new StringContent(JsonConvert.SerializeObject(loginDictionary), Encoding.UTF8, "application/json");
                    var response = client.PostAsync(

                       citraUrl + "/webApi/login", content).Result;

                    var myResp = response.Content.ReadAsStringAsync().Result;

                    var citraResponse = JsonConvert.DeserializeObject<CitraResponse>(myResp);
                    // Json.NET fills an object property with a JSON token, so ToString yields its
                    // JSON text, which is then read again as CitraLoginDto.
                    var data = citraResponse.Data.ToString();
                    var user = JsonConvert.DeserializeObject<CitraLoginDto>(data);
                    token = user.Token;
                }
                #endregion
            }
            catch (Exception ex)
            {
                token = "";
            }
            return token;
        }

        /// <summary>
        /// Returns the total minutes the user spent in the room. Only entries whose enteredAt lies
        /// after startDateTime and before endDate are counted, and passing default(DateTime) for
        /// either drops that bound. A non-success status or a zero count yields 0.
        /// </summary>
        public static double EnterExitLogs(string Token, int roomId, string userName, string citraUrl, DateTime startDateTime, DateTime endDate)
        {
            double OnlineDuration = 0;
            try
            {
                #region EnterExitLogs
                Dictionary<string, object> filter = new Dictionary<string, object>();
                Dictionary<string, object> inputDictionary = new Dictionary<string, object>();

                List<Dictionary<string, object>> filters = new List<Dictionary<string, object>>();
                filter.Add("key", "roomId");
                filter.Add("op", "=");
                filter.Add("value", roomId);
                filters.Add(filter);
                if (startDateTime != default(DateTime))
                {
                    filter = new Dictionary<string, object>();
                    filter.Add("key", "enteredAt");
                    filter.Add("op", "gt");
                    // Both bounds filter on enteredAt, one with gt and one with lt, and the dates
                    // are first passed through DateTimeHelper.ConvertToGregorian2.
                    filter.Add("value", DateTimeHelper.ConvertToGregorian2(startDateTime));
                    filters.Add(filter);
                }

                if (endDate != default(DateTime))
                {
                    filter = new Dictionary<string, object>();
                    filter.Add("key", "enteredAt");
                    filter.Add("op", "lt");
                    filter.Add("value", DateTimeHelper.ConvertToGregorian2(endDate));
                    filters.Add(filter);
                }


                filter = new Dictionary<string, object>();
                filter.Add("key", "username");
                filter.Add("op", "=");
                filter.Add("value", userName);
                filters.Add(filter);


                inputDictionary.Add("descending", true);

                inputDictionary.Add("filters", filters);
                // Only page 1 of up to 1000 rows is requested, so at most 1000 entries are summed.
                inputDictionary.Add("page", 1);

                inputDictionary.Add("rowsPerPage", 1000);

                var content = new StringContent(JsonConvert.SerializeObject(inputDictionary), Encoding.UTF8, "application/json");
                // The token is sent as the Authorization header, with the word Authorization as
                // its scheme in front of it.
                using (var client = new HttpClient { DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Authorization", Token) } })
                {
                    var response = client.PostAsync(

                       citraUrl + "/webApi/enterExitLogs", content).Result;


                    if (response.IsSuccessStatusCode)
                    {
                        var myResp = response.Content.ReadAsStringAsync().Result;

                        var citraResponse = JsonConvert.DeserializeObject<CitraResponse>(myResp);
                        var data = citraResponse.Data.ToString();
                        var enterExitViewModel = JsonConvert.DeserializeObject<CitraEnterExitViewModel>(data);
                        // count arrives as a string. A non-numeric value makes int.Parse throw,
                        // and the method then returns 0.
                        var count = int.Parse(enterExitViewModel.count);
                        if (count != 0)
                        {

                            foreach (var item in enterExitViewModel.items)
                            {
                                // An entry with no exit time is still open, so it is measured up
                                // to the current time.
                                if (item.exitedAt == null)
                                {
                                    // The "HH" pattern is a 24-hour clock, so an afternoon time
                                    // keeps its hour.
                                    item.exitedAt = PersianDateHelper.ConvertToPersianDate(DateTime.Now, "yyyy-MM-dd HH:mm:ss");
                                }

                                var startDate = DateTime.Parse(item.enteredAt);
                                // Example: enteredAt 10:00:00 and exitedAt 10:45:30 give 45.5
                                // minutes. Both strings are parsed with the current culture, and a
                                // parse failure jumps to the catch and returns the sum so far.
                                var myOnlineDuration = (DateTime.Parse(item.exitedAt) - startDate).TotalMinutes;
                                OnlineDuration += myOnlineDuration;


                            }
                        }
                    }

                }
                #endregion
            }
            catch (Exception ex)
            {

            }

            return OnlineDuration;

        }

        /// <summary>
        /// Times and ids are kept as strings here and are parsed only where EnterExitLogs needs
        /// them.
        /// </summary>
        public class CitraEnterExitItemViewModel
        {
            public string name { get; set; }
            public string username { get; set; }
            public string room { get; set; }
            public string roomId { get; set; }

            public string ip { get; set; }
            public string userAgent { get; set; }
            public string enteredAt { get; set; }
            public string exitedAt { get; set; }
        }
        public class CitraEnterExitViewModel
        {
            public string count { get; set; }
            public List<CitraEnterExitItemViewModel> items { get; set; }
        }
        /// <summary>
        /// The common envelope for both endpoints. Data stays an object so that each caller can
        /// deserialize it into its own type.
        /// </summary>
        public class CitraResponse
        {
            public bool Success { get; set; }
            public int Status { get; set; }
            public string[] Messages { get; set; }
            public object Data { get; set; }
        }
        /// <summary>
        /// CitraLogin reads only Token from this type.
        /// </summary>
        public class CitraLoginDto
        {
            public string Name { get; set; }
            public string Token { get; set; }
        }



    }
}
