// Stand-in for the WeChat SDK binding (libammsdk: Com.Tencent.MM.Sdk.Openapi and .Modelmsg): no
// WeChat app is on the stand-in phone, so SendReq writes to the device log what would reach
// WeChat.
using Android.Content;
using Com.Tencent.MM.Sdk.Modelmsg;

namespace Com.Tencent.MM.Sdk.Openapi
{
	public class BaseReq
	{
		public string Transaction { get; set; }
	}

	public interface IWXAPI
	{
		bool RegisterApp(string appId);
		bool SendReq(BaseReq req);
	}

	public static class WXAPIFactory
	{
		public static IWXAPI CreateWXAPI(Context context, string appId) => new WXApi(appId);

		class WXApi : IWXAPI
		{
			string appId;

			public WXApi(string appId) { this.appId = appId; }

			public bool RegisterApp(string appId)
			{
				if (string.IsNullOrEmpty(appId)) return false;
				this.appId = appId;
				return true;
			}

			public bool SendReq(BaseReq req)
			{
				if (string.IsNullOrEmpty(appId))
				{
					Stubs.Phone.Current?.AddLog("wechat: nothing sent, the app is not registered");
					return false;
				}
				if (!(req is SendMessageToWX.Req send) || send.Message == null) return false;
				var scene = send.Scene == 1 ? "timeline" : send.Scene == 2 ? "favorite" : "session";
				var msg = send.Message;
				var what = msg.MediaObject is WXWebpageObject page ? "link " + page.WebpageUrl
					: msg.MediaObject is WXTextObject text ? "text \"" + text.Text + "\"" : "message";
				Stubs.Phone.Current?.AddLog("wechat (" + appId + ") to " + scene + ": " + what
					+ (string.IsNullOrEmpty(msg.Title) ? "" : ", title \"" + msg.Title + "\"")
					+ (string.IsNullOrEmpty(msg.Description) ? "" : ", description \"" + msg.Description + "\"")
					+ (msg.ThumbData == null ? "" : ", thumbnail " + msg.ThumbData.Length + " bytes"));
				return true;
			}
		}
	}
}

namespace Com.Tencent.MM.Sdk.Modelmsg
{
	public interface IMediaObject
	{
	}

	public class WXWebpageObject : IMediaObject
	{
		public WXWebpageObject(string url) { WebpageUrl = url; }

		public string WebpageUrl { get; set; }
	}

	public class WXTextObject : IMediaObject
	{
		public WXTextObject(string text) { Text = text; }

		public string Text { get; set; }
	}

	public class WXMediaMessage
	{
		public WXMediaMessage() { }

		public WXMediaMessage(IMediaObject mediaObject) { MediaObject = mediaObject; }

		public IMediaObject MediaObject { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public byte[] ThumbData { get; set; }
	}

	public static class SendMessageToWX
	{
		public class Req : Openapi.BaseReq
		{
			public WXMediaMessage Message { get; set; }
			public int Scene { get; set; }
		}
	}
}
