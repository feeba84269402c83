/*
 * The rows of the item list module, from the server: the list (lstm) at FirstPageUrl, encrypted
 * like the app's other content, with the post key's value as a request header when one is set.
 * A list comes whole, so there is no further page; a search keeps the rows whose title or
 * description holds the text, as the app's list page filters its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Tortarex;

namespace ShopExample.Items
{
	public interface IItemService
	{
		string FirstPageUrl { set; }
		string PostKey { set; }
		string PostData { set; }
		bool HasMoreItems { get; }
		Task<lstm> ReloadItemsAsync();
		Task<lstm> LoadNextItemsAsync();
		Task<lstm> SearchItemsAsync(string text);
	}

	public class RemoteItemService : IItemService
	{
		public string FirstPageUrl { get; set; }
		public string PostKey { get; set; }
		public string PostData { get; set; }
		public bool HasMoreItems => false;

		public Task<lstm> ReloadItemsAsync() => LoadAsync();

		public Task<lstm> LoadNextItemsAsync() => Task.FromResult<lstm>(null);

		public async Task<lstm> SearchItemsAsync(string text)
		{
			var data = await LoadAsync();
			if (data != null && !string.IsNullOrWhiteSpace(text))
			{
				text = text.ToLower();
				data.itms = data.itms.Where(x => (x.tt ?? "").ToLower().Contains(text) || (x.desc ?? "").ToLower().Contains(text)).ToList();
			}
			return data;
		}

		async Task<lstm> LoadAsync()
		{
			try
			{
				var client = new WebClient();
				if (!string.IsNullOrWhiteSpace(PostKey))
					client.Headers.Add(PostKey, PostData);
				var data = JsonConvert.DeserializeObject<lstm>(myEncryption.StringCipher.Decrypt(await client.DownloadStringTaskAsync(FirstPageUrl), ""));
				data.itms = data.itms ?? new List<lstitm>();
				return data;
			}
			catch (Exception ex)
			{
				GlobalFunc.DisplayMessage("ListView", "Error: " + ex.Message);
				return null;
			}
		}
	}
}
