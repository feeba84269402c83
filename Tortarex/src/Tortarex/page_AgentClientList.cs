/*
 * Lists the client apps from the array given to the constructor as tappable cells, skipping the
 * app already held in GlobalVar.APPID. Tapping a cell switches the shared global state to that
 * client and restarts the app at the startup page.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using Xamarin.Forms;
using Exx.Services;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using TallaRia;

namespace Tortarex
{
	public class page_AgentClientList : ContentPage
	{
		public page_AgentClientList (DataStruc_ClientList[] clientList)
		{
			Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Default);

			TableView clientTable = new TableView() {
				Root = new TableRoot(),
				VerticalOptions = LayoutOptions.StartAndExpand,
				HeightRequest = GlobalVar.screenHeight,
			};

			TableSection tbs = new TableSection();
			tbs.Title = "Tap client app below:".t();
			foreach (DataStruc_ClientList app in clientList) {
				if (app.AppId != GlobalVar.APPID) {
					clientListTextCell tCell = new clientListTextCell { Text = app.AppName, AppId = app.AppId };
					tCell.Tapped += (sender, e) => {
						// The id is read from the tapped cell through sender, so each handler uses
						// its own cell's AppId.
						GlobalVar.APPID = ((clientListTextCell)sender).AppId;
						// GUIDMMSS is cleared so that no value from the previous app carries over.
						GlobalVar.GUIDMMSS = "";
						// Example: a documentsPathBase of /data/docs and an AppId of 42 give
						// /data/docs/42, so each app gets its own folder, created here on first
						// use.
						GlobalVar.documentsPath = System.IO.Path.Combine(GlobalVar.documentsPathBase, GlobalVar.APPID.ToString());
						if (!Directory.Exists(GlobalVar.documentsPath )) {
							Directory.CreateDirectory(GlobalVar.documentsPath);
						}
						GlobalFunc.setMainPage(new page_StartUp());
					};
					tbs.Add(tCell);
				}
			}

			clientTable.Root.Add(tbs);
			this.Title = "Client List".t();

			StackLayout mainStackLayout = new StackLayout()
			{
				VerticalOptions = LayoutOptions.StartAndExpand,
				BackgroundColor = Color.White,
				HeightRequest = GlobalVar.screenHeight,
			};
			mainStackLayout.Children.Add(clientTable);
			this.Content = mainStackLayout;
		}
	}

	/// <summary>
	/// TextCell that carries the client's AppId for the tap handler.
	/// </summary>
	public class clientListTextCell : TextCell
	{
		public long AppId { get; set;}
	}
}
