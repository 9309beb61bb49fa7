namespace MiveZo.LWBrainProxy.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// An API call request.
    /// </summary>
    public class Parcel
    {
        /// <summary>The base URL of the API.</summary>
        public string baseUri = null;

        /// <summary>The relative URI appended to the <see cref="baseUri"/> when API call URL is built.</summary>
        public string relativeUri = null;

        /// <summary>The HTTP request method (GET, POST...).</summary>
        public string method = null;

        /// <summary>The authorization token.</summary>
        public string token = null;

        /// <summary>The HTTP headers.</summary>
        public Dictionary<string, string> headers = new Dictionary<string, string>();

        /// <summary>The content of the HTTP body.</summary>
        public dynamic body = null;
    }
}
