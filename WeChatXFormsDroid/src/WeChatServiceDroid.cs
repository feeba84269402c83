/*
 * Shares links and text to WeChat from Xamarin.Forms on Android by building SDK request objects
 * and sending them through one registered API handle. RegisterAsync creates that handle, and the
 * send methods read it, so registration has to happen before any share call. Each send wraps its
 * content in a media message and tags it with a time-based transaction string. It then picks the
 * session or timeline scene from the message flag and passes the request to the SDK inside a
 * thread-pool task. Link thumbnails are loaded through a Forms image handler and encoded as PNG
 * bytes.
 */
using System;
using Android.Content;
using Xamarin.Forms;
using Com.Tencent.MM.Sdk.Modelmsg;
using Com.Tencent.MM.Sdk.Openapi;
using System.Threading.Tasks;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using System.IO;

[assembly: Dependency(typeof(WeChatXForms.Droid.WeChatServiceDroid))]
namespace WeChatXForms.Droid
{
    public class WeChatServiceDroid : IWeChatService
    {
        /// <summary>
        /// Assigned only in RegisterAsync and null until then, so ShareLinkAsync and ShareTextAsync
        /// depend on that call having completed.
        /// </summary>
        IWXAPI _api;

        /// <summary>
        /// Values are cast to int for the request scene, so declaration order fixes them: Session
        /// is 0, Timeline 1 and Favorite 2.
        /// </summary>
        private enum WXScene { Session, Timeline, Favorite };

        public static void Init()
        {
        }

        public async Task RegisterAsync(string appId)
        {
            _api = WXAPIFactory.CreateWXAPI(Forms.Context, null);
            _api.RegisterApp(appId);
        }

        public async Task ShareImageAsync(WeChatMessage message, ImageSource image)
        {
        }

        public async Task ShareImageAsync(WeChatMessage message, string url)
        {
        }

        /// <summary>
        /// Chooses the Forms renderer handler that matches the source's concrete type and lets it
        /// decode the image into an Android Bitmap. Any other ImageSource subtype throws
        /// NotImplementedException.
        /// </summary>
        async Task<Bitmap> GetImageFromImageSource(ImageSource imageSource)
        {
            IImageSourceHandler handler;

            if (imageSource is FileImageSource)
            {
                handler = new FileImageSourceHandler();
            }
            else if (imageSource is StreamImageSource)
            {
                handler = new StreamImagesourceHandler();
            }
            else if (imageSource is UriImageSource)
            {
                handler = new ImageLoaderSourceHandler();
            }
            else
            {
                throw new NotImplementedException();
            }

            return await handler.LoadImageAsync(imageSource, Forms.Context);
        }

        public async Task ShareLinkAsync(WeChatMessage message, string url)
        {
            await Task.Run(async () =>
            {
                WXWebpageObject webpage = new WXWebpageObject(url);
                WXMediaMessage msg = new WXMediaMessage(webpage);
                msg.Title = message.Title;
                msg.Description = message.Description;

                // Without a thumbnail the message goes out with no ThumbData set.
                if (message.Thumbnail != null)
                {
                    var bitmap = await GetImageFromImageSource(message.Thumbnail);
                    msg.ThumbData = BmpToByteArray(bitmap);
                }

                SendMessageToWX.Req req = new SendMessageToWX.Req();
                req.Transaction = BuildTransaction("webpage");
                req.Message = msg;

                if (message.IsTimeline)
                {
                    req.Scene = (int)WXScene.Timeline;
                }
                else
                {
                    req.Scene = (int)WXScene.Session;
                }

                _api.SendReq(req);
            });
        }

        public async Task ShareVideoAsync(WeChatMessage message, string url, string lowBandUrl = null)
        {
        }

        public async Task ShareMusicAsync(WeChatMessage message, string url, string lowBandUrl = null, string dataUrl = null, string lowBandDataUrl = null)
        {
        }

        public async Task ShareTextAsync(WeChatMessage message, string text)
        {
            await Task.Run(() =>
            {
                WXTextObject textObject = new WXTextObject(text);
                WXMediaMessage msg = new WXMediaMessage();
                msg.MediaObject = textObject;
                msg.Description = text;

                SendMessageToWX.Req req = new SendMessageToWX.Req();
                req.Transaction = BuildTransaction("text");
                req.Message = msg;

                if (message.IsTimeline)
                {
                    req.Scene = (int)WXScene.Timeline;
                }
                else
                {
                    req.Scene = (int)WXScene.Session;
                }

                _api.SendReq(req);
            });
        }

        string BuildTransaction(string type)
        {
            // DateTime ticks are 100-nanosecond units, so dividing by 10000 gives whole
            // milliseconds. For example, 50000 ticks become 5, and a type of "text" then yields
            // "text5".
            var timestamp = DateTime.Now.Ticks / 10000;
            return type == null ? timestamp.ToString() : type + timestamp;
        }

        static byte[] BmpToByteArray(Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The quality argument of 0 has no effect here because Android ignores it for
                // lossless PNG. The full stream contents become the returned byte array.
                bitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                return stream.ToArray();
            }
        }
    }
}
