/*
 * Shows a tappable full-size image bound to ImageSource, and its OnUrlComm command string opens a
 * shop page. On tap, a command starting with mbzmod: followed by cp? or cpp? is split into query
 * values. The url value is URL-decoded and modid is parsed as a long. A page_eComm is then pushed
 * normally for cp? or modally for cpp?.
 */
using System;
using Xamarin.Forms;
using System.Net;
using System.IO;
using System.Net.Http;
using System.Collections;
using Tortarex;

namespace CustomLayouts
{
	public class SliderItemLayout : ContentView
	{
		public Hashtable HashQueryString(string inputString)
		{
			Hashtable keyValues = new Hashtable();

			var pairs = inputString.Split('&');

			foreach (string item in pairs)
			{
				// Pairs without '=' are skipped, and a value containing '=' keeps only the part up
				// to the next '='. For example, "a=1&b" yields only a→1. A repeated key makes
				// Hashtable.Add throw.
				var nameValue = item.Split('=');
				if (nameValue.Length >= 2)
				{
					keyValues.Add(nameValue[0], nameValue[1]);
				}
			}
			return keyValues;
		}

		public static readonly BindableProperty OnUrlCommProperty = BindableProperty.Create<SliderItemLayout, string>(
		p => p.OnUrlComm, default(string), BindingMode.TwoWay);

		public string OnUrlComm
		{
			get { return (string)GetValue(OnUrlCommProperty); }
			set { SetValue(OnUrlCommProperty, value); }
		}		

		public SliderItemLayout()
		{
			BackgroundColor = Color.Transparent;

			this.SetBinding(OnUrlCommProperty, "OnUrlComm");

			//share Image along any widget must have image related.
			var imageView = new Image
			{
				Aspect = Aspect.Fill
			};
			imageView.SetBinding(Image.SourceProperty, "ImageSource");

			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += async (s, e) =>
			{
				string cmd = OnUrlComm;
				if (cmd != null && cmd.StartsWith("mbzmod:"))
				{
					// Removes the seven characters of the mbzmod: prefix. For example,
					// "mbzmod:cpp?url=x&modid=5" becomes "cpp?url=x&modid=5"; removing "cpp?" then
					// leaves the query, which opens modally with modid 5.
					cmd = cmd.Substring(7);
					if (cmd.StartsWith("cp?") || cmd.StartsWith("cpp?"))
					{
						bool isPopUpMode = false;
						if (cmd.StartsWith("cp?"))
						{
							isPopUpMode = false;
							cmd = cmd.Substring(3);
						}
						else
						{
							isPopUpMode = true;
							cmd = cmd.Substring(4);
						}
						var qv = HashQueryString(cmd);
						string opnUrl = "";
						if (qv["url"] != null)
						{
							opnUrl = System.Net.WebUtility.UrlDecode(qv["url"].ToString());
						}
						// When the query has no modid, 0 is used.
						string modid = "0";
						if (qv["modid"] != null)
						{
							modid = qv["modid"].ToString();
						}
						page_eComm pgCustomPage = new page_eComm(opnUrl, long.Parse(modid));

						if (!isPopUpMode)
						{
							await this.Navigation.PushAsync(pgCustomPage);
						}
						else
						{
							await this.Navigation.PushModalAsync(pgCustomPage);
						}
					}
				}
			};

			imageView.GestureRecognizers.Add(tapGestureRecognizer);

			Content = imageView;

		}
	}
}
