/*
 * Supplies the shop's page settings. LoadDataAsync waits one second, then builds a CMSMainPage
 * once through myData.getData and caches it, so every later call returns the same instance. The
 * settings object is created with all of its fields at their defaults.
 */
using Exx.Services;
using Exx.Services.Platform;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ShopExample
{
    public class JSonService : IJSonService
    {
        CMSMainPage _data;
        readonly IPlatformRelated _platform;
        private readonly object _lock = new object();
        public JSonService(IPlatformRelated platform)
        {
            _platform = platform;
        }

        public async Task<CMSMainPage> LoadDataAsync()
        {           
            await Task.Delay(TimeSpan.FromSeconds(1));
            // The lock makes concurrent callers that resume together share one build, instead of
            // each one creating and overwriting _data.
            lock (_lock)
            {
                if (_data == null)
                {
                    _data = myData.getData((float)(_platform.ScreenSize.Width));
                }
                return _data;
            }

        }
    }
    public class myData
    {
        public static CMSMainPage getData(float dScreenWidth)
        {
            return new CMSMainPage();
        }
    }

    
    public class CMSMainPage
    {
        public string Title;
        public string BackgroundURL;
        public string FavouritePageUrl;
        public string MyOrderPageUrl;
        public string PromotionPageUrl;

        public string ChatServerIp;
        public int ChatServerPort;
  
    }
}

namespace ShopExample
{
    public interface IJSonService
    {
        Task<CMSMainPage> LoadDataAsync();
    }
}
