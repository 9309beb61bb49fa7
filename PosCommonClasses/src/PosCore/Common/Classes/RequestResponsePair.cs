/*
 * Pairs a request string with its response string.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public class RequestResponsePair
    {
        public string Request { get; set; }

        public string Response { get; set; }
    }

}
