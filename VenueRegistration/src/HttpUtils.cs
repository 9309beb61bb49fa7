/*
 * Sends requests to a remote API from a Windows Installer session, using bearer tokens from an
 * auth/token endpoint that are obtained with a password grant or renewed with a refresh-token
 * grant. A caller either passes existing tokens to the constructor or calls initTokens first.
 * callPosAPi then adds the access token, resolves the request path against the base URL and, after
 * one 401 response, refreshes both tokens and repeats the request once. The proxy address is read
 * from the session's WEBPROXY_ADDR property, and progress is written to its Logger property, where
 * each write replaces the previous value.
 */
using Newtonsoft.Json;

using System;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Deployment.WindowsInstaller;

namespace VenueRegistration
{
    /// <summary>
    /// Holds the token pair as mutable state shared by callPosAPi and both token methods, so a
    /// refresh during one call also applies to every later call on the same instance.
    /// </summary>
    class HttpUtils
    {
        public string PosApiAccessToken { get; set; }
        public string PosApiRefreshToken { get; set; }

        private string ApiUrl { get; set; }
        
        private Uri AuthUrl { get; set; }

        private Session InstallerSession { get; set; }

        public HttpUtils (string baseUrl, string authUrl, Session session)
        {
            this.ApiUrl = baseUrl;
            this.AuthUrl = new Uri(new Uri(authUrl), "auth/token");
            this.InstallerSession = session;
        }

        /// <summary>
        /// Use this constructor when tokens already exist, so no initTokens call is needed before
        /// authenticated requests.
        /// </summary>
        public HttpUtils (string PosApiAccessToken, string PosAiRefreshToken, string baseUrl, string authUrl, Session session)
        {
            this.PosApiAccessToken = PosApiAccessToken;
            this.PosApiRefreshToken = PosAiRefreshToken;
            this.ApiUrl = baseUrl;
            this.AuthUrl = new Uri(new Uri(authUrl), "auth/token");
            this.InstallerSession = session;
        }

        
        /// <summary>
        /// Defaults to an authenticated call, so this returns null at once when no access token is
        /// set.
        /// </summary>
        public string callPosAPi(string url, string method, string contentType, dynamic body)
        {
            return this.callPosAPi(url, method, contentType, body, false);
        }

        /// <summary>
        /// Returns the response body, or null for an empty body, a missing token on a non-public
        /// call, or any WebException, so callers cannot tell these cases apart.
        /// </summary>
        public string callPosAPi(string url, string method, string contentType, dynamic body, bool publicAccess) {
            // Upper bound of the request loop, raised to 2 only by the 401 handler so that at most
            // one repeat happens.
            int loopCount = 1;

            string proxyAddr = this.InstallerSession["WEBPROXY_ADDR"];
            bool isJsonBody = "application/json".Equals(contentType);

            // These ServicePointManager settings are static and affect every request in the
            // process, not just this client.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
            // Null, empty or whitespace tokens all count as missing, but a public call still
            // proceeds without one.
            if (String.IsNullOrEmpty(this.PosApiAccessToken) || String.IsNullOrWhiteSpace(this.PosApiAccessToken)) {
                if (!publicAccess)
                {
                    return null;
                }
            }

            // Trace: the first attempt gets a 401, so the token is refreshed, loopCount becomes 2
            // and a second pass runs; a second 401 leaves loopCount at 2, so no further refresh
            // happens and the method returns null.
            for (int loop = 0; loop < loopCount; loop++)
            {
                using (WebClient client = new WebClient())
                {
                    if (!String.IsNullOrEmpty(proxyAddr))
                    {
                        client.Proxy = new WebProxy(proxyAddr);
                        this.InstallerSession["Logger"] = "using proxy server address: "+ proxyAddr;
                    }

                    if (!String.IsNullOrWhiteSpace(contentType))
                    {
                        client.Headers[HttpRequestHeader.ContentType] = contentType;
                    }

                    client.Encoding = Encoding.UTF8;
                    try
                    {
                        if (!publicAccess)
                        {
                            // Rebuilt on every pass from the current property, which is why the
                            // repeat after a refresh sends the new access token.
                            client.Headers.Add(HttpRequestHeader.Authorization, "bearer " + this.PosApiAccessToken);
                        }
                        // In case we're dealing with a bad api url
                        if (this.ApiUrl.EndsWith("/") && url.StartsWith("/"))
                        {
                            url = url.Substring(1);
                        }
                        string uri = (new Uri(new Uri(this.ApiUrl), url)).ToString();

                        this.InstallerSession["Logger"] = "call " + uri;

                        string response = null;

                        // Only PATCH, PUT and POST send a body; any other method value is fetched
                        // with DownloadString.
                        if (method.ToLower().Equals("patch") || method.ToLower().Equals("put") || method.ToLower().Equals("post"))
                        {
                            string postData = null;
                            if (body != null)
                            {
                                if (isJsonBody)
                                {
                                    postData = JsonConvert.SerializeObject(body);
                                }
                                else
                                {
                                    // For a non-JSON content type the body must already be a
                                    // string; a null body is sent as an empty string.
                                    postData = (string)body;
                                }
                            }
                            else
                            {
                                postData = "";
                            }

                            response = client.UploadString(new Uri(uri), method.ToUpper(), postData);
                        }
                        else
                        {
                            response = client.DownloadString(new Uri(uri));
                        }
                        
                        // A blank body is logged as success but returned as null, the same value
                        // that failures return.
                        if (String.IsNullOrWhiteSpace(response))
                        {
                            this.InstallerSession["Logger"] = "success (no data)";
                            return null;
                        }
                       
                        return response;
                    }
                    catch (WebException webException)
                    {
                        // The refresh runs only on the first 401 of a non-public call; a refresh
                        // failure is logged, and the request is still repeated with the old token.
                        if (loopCount < 2 && webException.Response != null && ((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.Unauthorized && !publicAccess)
                        {
                            try
                            {
                                this.getTokenByRefreshToken();
                            }
                            catch (WebException exception)
                            {
                                this.InstallerSession["Logger"] = "error refreshing token: " + exception.ToString();
                            }
                            
                            // Refresh token tried once
                            loopCount++;

                        }
                        else if (webException.Response != null && ((HttpWebResponse)webException.Response).GetResponseStream() != null)
                        {
                            using (var stream = new StreamReader(((HttpWebResponse)webException.Response).GetResponseStream()))
                            {
                                string responseError = stream.ReadToEnd();
                            }
                        }
                        // For any error other than the first 401, loopCount stays the same, so the
                        // loop ends and the method falls through to return null.
                        continue;
                    }
                }
            }

            return null;
        }

        public void initTokens(string username, string password)
        {
            this.InstallerSession["Logger"] = string.Format("Auth URL: {0}", AuthUrl);
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);

            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";

                client.Encoding = Encoding.UTF8;

                // Anonymous object property names become the JSON field names that the token
                // endpoint reads.
                var payload = new { grant_type = "password", username, password, client_id = "YOUR_CLIENT_ID" };

                string response = null;
                string errorString = null;

                try
                {
                    // This UploadString overload sends a POST.
                    response = client.UploadString(this.AuthUrl, JsonConvert.SerializeObject(payload));
                }
                catch (WebException webException)
                {
                    if (webException.Response != null)
                    {
                        using (StreamReader stream = new StreamReader(((HttpWebResponse)webException.Response).GetResponseStream()))
                        {
                            errorString = stream.ReadToEnd();
                        }
                    }

                    this.InstallerSession["Logger"] = "Problem with request, error: " + errorString + ", exception: " + webException.ToString();
                }
                catch (Exception e)
                {
                    errorString = e.ToString();
                    this.InstallerSession["Logger"] = "Generic problem with request, error: " + errorString;
                }

                dynamic result = JsonConvert.DeserializeObject(response);

                // Reads access_token and refresh_token from the parsed JSON; both values replace
                // any tokens held before.
                this.PosApiAccessToken = result.access_token;
                this.PosApiRefreshToken = result.refresh_token;

            }
        }

        /// <summary>
        /// Replaces both tokens. If the refresh request fails, its WebException is thrown on to
        /// callPosAPi, which logs it.
        /// </summary>
        private void getTokenByRefreshToken()
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";

                client.Encoding = Encoding.UTF8;

                // Sends the refresh token currently held, which the response then replaces
                // together with the access token.
                var payload = new { grant_type = "refresh_token", refresh_token =  this.PosApiRefreshToken, client_id = "YOUR_CLIENT_ID" };

                string response = null;

                try
                {
                    response = client.UploadString(this.AuthUrl, JsonConvert.SerializeObject(payload));
                }
                catch (WebException webException)
                {
                    if (webException.Response != null)
                    {
                        using (StreamReader stream = new StreamReader(((HttpWebResponse)webException.Response).GetResponseStream()))
                        {
                            string errorString = stream.ReadToEnd();
                        }
                    }
                    throw;
                }

                dynamic result = JsonConvert.DeserializeObject(response);

                // Because both properties are overwritten here, the repeat pass in callPosAPi uses
                // the new access token without any other handoff.
                this.PosApiAccessToken = result.access_token;
                this.PosApiRefreshToken = result.refresh_token;
            }
        }
    }
}
