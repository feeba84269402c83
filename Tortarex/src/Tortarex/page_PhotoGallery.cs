using System;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Tortarex
{
    // Menu function 20: the photos of the item's list (url, a list like page_listview's, each row's
    // imgurl a photo) as a grid of three columns; a tap downloads the photo and shows it in
    // page_ImageZoomViewer.
    public class page_PhotoGallery : page_Master
    {
        public page_PhotoGallery(MenuDataItem mnuItem, bool renewApp)
            : base(mnuItem, renewApp)
        {
            Padding = new Thickness(0);
            Content = getLayout(mnuItem, renewApp);
        }

        public Layout getLayout(MenuDataItem mnuItem, bool renewApp)
        {
            var grid = new Grid { Padding = 5, RowSpacing = 5, ColumnSpacing = 5 };
            for (int i = 0; i < 3; i++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            try
            {
                using WebClient client = new WebClient();
                string strData = Encoding.UTF8.GetString(client.DownloadData(mnuItem.url));
                client.Dispose();
                lstm photos = JsonConvert.DeserializeObject<lstm>(myEncryption.StringCipher.Decrypt(strData, ""));
                for (int i = 0; i < photos.itms.Count; i++)
                {
                    lstitm photo = photos.itms[i];
                    var img = new Image { Source = photo.imgurl, Aspect = Aspect.AspectFill, HeightRequest = GlobalVar.screenWidth / 3 - 10 };
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += async (sender, e) =>
                    {
                        byte[] data = await downloadImage2Bytes(photo.imgurl, CancellationToken.None, null);
                        if (data != null)
                            await Navigation.PushAsync(new page_ImageZoomViewer(data) { Title = photo.tt });
                    };
                    img.GestureRecognizers.Add(tap);
                    grid.Children.Add(img, i % 3, i / 3);
                }
            }
            catch (Exception ex)
            {
                GlobalFunc.DisplayMessage("Photos", ex.Message);
            }
            return new StackLayout
            {
                BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                Children = { new ScrollView { Content = grid } }
            };
        }
    }
}
