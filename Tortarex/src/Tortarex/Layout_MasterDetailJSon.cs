/*
 * A master-detail root page whose master and detail panes are both page_eComm views opened on URLs
 * from GlobalVar.StartUp. Construction starts a thread that posts a forced ReloadPublicStaticVar
 * to the main thread, unless refreshAppConfigDone is already set. Each appearance hides the
 * Android title bar. The first appearance also runs gpsHelper for every menu item whose func is
 * "11" and opens or closes the master pane according to hideMaster.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Tortarex.LoginService;
using System.Threading;

namespace Tortarex
{
    public class Layout_MasterDetailJSon : MasterDetailPage
    {
        GPSHelper gpsHelper = new GPSHelper();
        public Layout_MasterDetailJSon()
        {
            InitMenu(GlobalVar.mnuItemData, GlobalVar.StartUp.renewApp);
            var starter = new ThreadStart(udpGlobalVar);
            new Thread(starter).Start();
        }

        void InitMenu(Tortarex.MenuDataItem[] mnuItems, bool renewApp)
        {
            page_eComm masterpage = new page_eComm(GlobalVar.StartUp.masterPageUrl, 0L);
            masterpage.Title = GlobalVar.StartUp.title;
            this.Master = masterpage;

            page_eComm detailpage = new page_eComm(GlobalVar.StartUp.detailPageUrl, 0L);
            this.Detail = detailpage;
        }

        private void udpGlobalVar()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!GlobalVar.refreshAppConfigDone)
                {
                    GlobalFunc.ReloadPublicStaticVar(Xamarin.Forms.Forms.Context, true);
                }
            }
            );
        }

        /// <summary>
        /// IsFirstTime keeps the helper runs and the pane state from repeating when the page
        /// appears again after navigation.
        /// </summary>
        bool IsFirstTime = true;
        protected override void OnAppearing()
        {
            Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Never);
            GlobalVar.IsCurrentTitleBarExisting = false;
            base.OnAppearing();
            if (IsFirstTime)
            {
                IsFirstTime = false;
                foreach (MenuDataItem itm in GlobalVar.mnuItemData)
                {
                    if (itm.func == "11")
                    {
                        gpsHelper.Run(itm.url);
                    }
                }
                if (GlobalVar.StartUp.hideMaster)
                {
                    IsPresented = false;
                }
                else
                {
                    IsPresented = true;
                }
            }
        }


    }
}
