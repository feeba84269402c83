/*
 * Lists device, OS, app and session values from GlobalVar plus the current thread's culture. The
 * static getLayout puts the labels inside a ScrollView. The constructor wraps that in a padded
 * stack with the startup background colour.
 */
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Tortarex
{
	public class page_SystemInfo : page_Master
	{
		public page_SystemInfo(MenuDataItem mnuItem, bool renewApp)
			: base (mnuItem, renewApp)
		{
			var stackLayout = new StackLayout { Padding = 12, BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor) };
			stackLayout.Children.Add(getLayout(mnuItem, renewApp));
			this.Content = stackLayout;
		}
	
		public static Layout getLayout(MenuDataItem mnuItem, Boolean renewApp)
		{
			// Values are read once when the layout is built, so later changes to GlobalVar appear
			// only on a newly built page.
			Label lblDeviceInterfaceTitle = new Label { Text = "Device Interface: " + GlobalVar.DeviceUserInterface };
			Label lblOSVersionTitle = new Label { Text = "OS Version: " + GlobalVar.OSVersion };
			Label lblName = new Label { Text = "System Name: " + GlobalVar.OSType };
			Label lblVersion = new Label { Text = "System Version: " + GlobalVar.OSVersion };
			Label lblAppVersion = new Label { Text = "App Version: " + GlobalVar.AppVersion };
			Label lblId = new Label { Text = "DeviceID: " + GlobalVar.deviceId };
			Label lblIsMultitasking = new Label { Text = "Multitasking: Yes"};
			Label lblAPNSDeviceToken = new Label { Text = "APNS Token: " + GlobalVar.APNSDeviceToken };
			// Culture name of the thread building the page, such as en-US.
			Label lblLanguage = new Label { Text = "Language: " + Thread.CurrentThread.CurrentCulture.Name };
			Label lblGuidmmss = new Label { Text = "GUIDMMSS: " + GlobalVar.GUIDMMSS };

			var stackLayout = new StackLayout
			{
				Spacing = 10,
				Children = {
					lblDeviceInterfaceTitle,
					lblOSVersionTitle,
					lblName,
					lblVersion,
					lblAppVersion,
					lblId,
					lblIsMultitasking,
					lblAPNSDeviceToken,
					lblLanguage,
					lblGuidmmss
				}
			};
			return new ScrollView
			{
				Content = stackLayout
			};
		}
	}
}
