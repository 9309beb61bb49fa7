/*
 * Holds shared proxy helpers: the ActionType list of proxy actions, a status-code reader for
 * response text, and the photo download path. CheckPhotoUrl sends either every entry of a patrons
 * list or a single object through DownloadPhoto. DownloadPhoto saves each thumbnail into the local
 * photo folder, using IsInsideFolder to keep it there.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using MiveZo.Core;
using MiveZo.LWBrainProxy.Models;
using NLog;

namespace MiveZo.LWBrainProxy.Utilities
{
    public class ProxyUtilities
    {
        public enum ActionType
        {
            NONE,
            PROXY_LOGIN,
            PROXY_LOGOUT,
            PROXY_ACCOUNT_VERIFY,
            PROXY_GET_CHECK_LIST,
            PROXY_GET_EMPLOYEES,
            PROXY_GET_PATRONS,
            PROXY_GET_PATRON_DETAILS,
            PROXY_GET_TRANSACTIONS,
            PROXY_GET_VENUE_SETTINGS,
            PROXY_PATRON_CLEAR,
            PROXY_PATRON_ASSIGN,
            PROXY_PATRON_UNASSIGN,
            PROXY_PATRON_CHARGE,
            PROXY_UPDATE_VENUE_SETTINGS,
            PROXY_REFRESH,
            PROXY_NOTIFICATION_SOCKET,
            PROXY_CLEAR_SERVER_CALL,
        }

        /// <summary>
        /// Takes the first space-separated token made only of digits that Enum.TryParse accepts;
        /// numeric strings parse even when undefined in HttpStatusCode, so "HTTP/1.1 404 Not Found"
        /// yields 404.
        /// </summary>
        public static int GetStatusFromResponse(string response)
        {
            var responseArgsArray = response.Split(' ');

            // process string
            var log_regex = new Regex(@"^\d+$");
            int responseCode;
            // Stays BadRequest (400) when no token is all digits. A digit token too large for int
            // fails to parse and sets this to 0, which stands unless a later token succeeds.
            HttpStatusCode httpCodeTmp = HttpStatusCode.BadRequest;

            foreach (var responseArg in responseArgsArray)
            {
                if (log_regex.IsMatch(responseArg))
                {
                    if (Enum.TryParse(responseArg, out httpCodeTmp))
                    {
                        responseCode = (int)httpCodeTmp;
                        break;
                    }
                }
            }

            return (int) httpCodeTmp;
        }

        public static object CheckPhotoUrl(dynamic response)
        {
            if (MiveZo.Core.Utilities.HasProperty(response, FieldName.patrons))
            {
                dynamic reply = new dynamic[response.patrons.Count];

                for (var i = 0; response.patrons.Count > i; i++)
                {
                    reply.SetValue(DownloadPhoto(response.patrons[i]), i);
                }

                // The result carries only patrons; any other properties of the response are not
                // copied.
                return new {patrons = reply};
                
            }
            else if (MiveZo.Core.Utilities.HasProperty(response, FieldName.photoUrl))
            {
                return DownloadPhoto(response);
            }

            return null;
        }

        private static dynamic DownloadPhoto(dynamic resp)
        {
            // A null resp or a missing or blank URL skips all work and returns resp as is.
            string url = resp?.photo_thumb_url;

            if (!String.IsNullOrWhiteSpace(url))
            {
                var fullImagePath = url.Split('/');
                var path = MiveZo.Core.Utilities.GetPhotoPath();

                // The file name is the last '/' segment, so a URL ending in /img/a.jpg saves as
                // a.jpg.
                string myStaffPhoto = fullImagePath.Last();
                string localPhotoPath = Path.Combine(path, myStaffPhoto);

                // A segment such as ".." resolves outside the photo folder, so nothing is
                // downloaded.
                if (!IsInsideFolder(path, localPhotoPath))
                {
                    return resp;
                }

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // An existing file is not fetched again, and photo_url is then left unchanged.
                if (!File.Exists(localPhotoPath))
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(new Uri(url), localPhotoPath);

                        resp.photo_url = myStaffPhoto ?? "";
                    }
                }
            }

            return resp;
        }

        private static bool IsInsideFolder(string folder, string filePath)
        {
            // Adding the separator makes a sibling folder sharing the prefix, such as photos2
            // beside photos, fail the case-insensitive match.
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
