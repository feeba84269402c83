/*
 * Declares an asynchronous contract for registering an app id and then sharing image, link, video,
 * music or text content, each described by a WeChatMessage.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace WeChatXForms
{
    public interface IWeChatService
    {       
        Task RegisterAsync(string appId);
        Task ShareImageAsync(WeChatMessage message, ImageSource image);
        Task ShareLinkAsync(WeChatMessage message, string url);
        Task ShareVideoAsync(WeChatMessage message, string url, string lowBandUrl = null);
        /// <summary>
        /// The three optional URLs default to null, so callers may pass only the main url.
        /// </summary>
        Task ShareMusicAsync(WeChatMessage message, string url, string lowBandUrl = null, string dataUrl = null, string lowBandDataUrl = null);
        Task ShareTextAsync(WeChatMessage message, string text);
    }
}
