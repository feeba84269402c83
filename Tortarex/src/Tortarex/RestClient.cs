using System.IO;
using System.Net;

namespace Tortarex
{
    /// <summary>A GET of the app server's API address; MakeRequest answers with the body.</summary>
    public class RestClient
    {
        public string EndPoint;

        public RestClient(string endpoint)
        {
            EndPoint = endpoint;
        }

        public string MakeRequest()
        {
            var request = (HttpWebRequest)WebRequest.Create(EndPoint);
            request.Method = "GET";
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
