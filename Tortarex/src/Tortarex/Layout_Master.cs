/*
 * Each time this page appears, it calls GlobalFunc.ReloadPublicStaticVar on a new thread, as long
 * as GlobalVar.refreshAppConfigDone is false.
 */
using System.Threading;
using Xamarin.Forms;

namespace Tortarex
{
	public class Layout_Master : ContentPage
	{
		protected override void OnAppearing()
		{
			base.OnAppearing();

			new Thread(udpGlobalVar).Start();
		}

		private void udpGlobalVar()
		{
			if (!GlobalVar.refreshAppConfigDone)
				GlobalFunc.ReloadPublicStaticVar(Forms.Context, true);
		}
	}
}
