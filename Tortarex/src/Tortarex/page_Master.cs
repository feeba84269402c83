/*
 * Base page that, when built, clears the shared navigation toolbar, decides whether a title bar
 * shows and caches the menu item's background image locally. OnAppearing applies the title-bar
 * choice and records it in GlobalVar.IsCurrentTitleBarExisting.
 */
using System;
using System.IO;
using System.Net;
using Xamarin.Forms;

namespace Tortarex
{
    public class page_Master : page_UrlComm
    {
		public Boolean HasNavigationBar;
        protected override void OnAppearing()
        {
            base.OnAppearing();
			if (HasNavigationBar)
            {
				Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Default);
                GlobalVar.IsCurrentTitleBarExisting = true;
            }
            else
            {
                Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
                GlobalVar.IsCurrentTitleBarExisting = false;
            }
        }

		public page_Master(MenuDataItem mnuItem, Boolean renewApp)
        {
			if (GlobalVar.mainNav != null)
			{
				GlobalVar.mainNav.ToolbarItems.Clear();
			}

			// Only master-detail layouts let the menu item decide. With no item the bar is hidden,
			// and every other layout shows it.
			if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetail || GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetailJSon)
			{
				if (mnuItem != null)
				{
					HasNavigationBar = mnuItem.HasNavigationBar;
				}
				else
				{
					HasNavigationBar = false;
				}
			}
			else
			{
				HasNavigationBar = true;
			}

			if (mnuItem != null)
			{
				this.Title = mnuItem.name;
				if (mnuItem.bgimage != "mainmenubg.png" && mnuItem.bgimage != "")
				{
					try
					{
						Boolean download = true;
						// The file name comes from menuNoCount, so 3 gives page3bg.png. With
						// renewwp false an existing file is reused. Otherwise the image is
						// downloaded and overwrites the file, and bgimage is then repointed at the
						// local path.
						String filePath = Path.Combine(GlobalVar.documentsPath, "page" + mnuItem.menuNoCount + "bg" + ".png");
						if (mnuItem.renewwp == false)
						{
							if (File.Exists(filePath))
							{
								mnuItem.bgimage = filePath;  //don't need to download
								download = false;
							}
						}

						if (download == true)
						{
							using WebClient client = new WebClient();
							byte[] data = client.DownloadData(mnuItem.bgimage);
							if (File.Exists(filePath))
								File.Delete(filePath);
							File.WriteAllBytes(filePath, data);
							client.Dispose();
							mnuItem.bgimage = filePath;
						}
					}
					catch (Exception ex)
					{
						// bgimage is assigned last, so on any failure it keeps its web value.
						GlobalFunc.DisplayMessage("LoadBG", ex.Message);
					}
				}
			}

            
        }
    }
}
