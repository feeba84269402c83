/*
 * Loads the rows of a page's list view from the server, a page at a time: the first page, the
 * next pages (%page% in the next-page URL is the page number) and search results (%search% in the
 * search URL is the text). Each answer is a list item whose items are the rows, encrypted like the
 * app's other content. With a post key, its value goes along as a request header.
 */
using System.Net;
using System.Threading.Tasks;
using Tortarex;

namespace ShopExample.Items
{
    public class lvItemService
    {
        int _page = 1;

        public string FirstPageUrl { get; set; }
        public string NextPageUrl { get; set; }
        public string SearchPageUrl { get; set; }
        public string PostKey { get; set; }
        public string PostData { get; set; }
        public bool HasMoreItems { get; private set; }

        public Task<eCommMainPageItem> ReloadItemsAsync()
        {
            _page = 1;
            return LoadAsync(FirstPageUrl, !string.IsNullOrWhiteSpace(NextPageUrl));
        }

        public Task<eCommMainPageItem> LoadNextItemsAsync()
        {
            _page++;
            return LoadAsync(NextPageUrl.Replace("%page%", _page.ToString()), true);
        }

        public Task<eCommMainPageItem> SearchItemsAsync(string text)
        {
            return LoadAsync(SearchPageUrl.Replace("%search%", WebUtility.UrlEncode(text)), false);
        }

        async Task<eCommMainPageItem> LoadAsync(string url, bool paged)
        {
            var result = new eCommMainPageItem { items = new eCommMainPageItem[0] };
            try
            {
                var client = new WebClient();
                if (!string.IsNullOrWhiteSpace(PostKey))
                    client.Headers.Add(PostKey, PostData);
                var data = myEncryption.StringCipher.Decrypt(await client.DownloadStringTaskAsync(url), "");
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<eCommMainPageItem>(data);
                result.items = result.items ?? new eCommMainPageItem[0];
            }
            catch (System.Exception)
            {
            }
            HasMoreItems = paged && result.items.Length > 0;
            return result;
        }
    }
}
