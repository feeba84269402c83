/*
 * Shows a map page with pinned locations. The constructor stores one point's coordinates and
 * labels. Each time the page appears, OnAppearing wraps them in a one-element annotation array and
 * hands it to getLayout. getLayout drops a pin for each annotation, finds the bounding box of
 * their coordinates, centers the map on the box's midpoint and zooms to a radius derived from the
 * box diagonal through distance. In the master-detail layout the map sits under a hand-built close
 * bar; otherwise the map layout is the whole page content.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Tortarex
{
    public class page_mapsEx : ContentPage
    {
        /// <summary>
        /// Static, so every page instance shares it, and each getLayout call replaces it with a new
        /// Map.
        /// </summary>
        private static Map map;

        private double m_lat;
        private double m_lon;
        private string m_title;
        private string m_subtitle;

        /// <summary>
        /// Any exception is shown to the user as a message and an empty StackLayout is returned, so
        /// callers always get a Layout.
        /// </summary>
        public static Layout getLayout(DataStruc_MapAnno[] annos)
        {
            try
            {
                int init_zoom = 0;

                map = new Map() { IsShowingUser = true, HeightRequest = 100, WidthRequest = 960, VerticalOptions = LayoutOptions.FillAndExpand, MapType = MapType.Street };
                // -1 marks a bound not yet set; the first annotation seeds all four bounds.
                double min_lat = -1;
                double min_lon = -1;
                double max_lat = -1;
                double max_lon = -1;

                if (init_zoom == 0)
                {
                    foreach (DataStruc_MapAnno ma in annos)
                    {
                        if (max_lat == -1) max_lat = ma.lat;
                        if (ma.lat > max_lat) max_lat = ma.lat;

                        if (max_lon == -1) max_lon = ma.lon;
                        if (ma.lon > max_lon) max_lon = ma.lon;

                        if (min_lat == -1) min_lat = ma.lat;
                        if (ma.lat < min_lat) min_lat = ma.lat;

                        if (min_lon == -1) min_lon = ma.lon;
                        if (ma.lon < min_lon) min_lon = ma.lon;

                        var pos = new Position(ma.lat, ma.lon);
                        var pin = new Pin() { Type = PinType.SavedPin, Position = pos, Label = ma.title, Address = ma.subtitle };
                        map.Pins.Add(pin);
                    }

                    // Midpoint of the bounding box, e.g. latitudes 10 and 12 give a center
                    // latitude of 11.
                    var center = new Position((max_lat + min_lat) / 2, (max_lon + min_lon) / 2);
                    // The box diagonal in km is converted to meters, and 500 m is added so the
                    // edge pins stay in view. For example, points one degree of latitude apart are
                    // about 111.19 km apart, which gives a radius of about 111,690 m.
                    double radius = distance(max_lat, max_lon, min_lat, min_lon, 'K') * 1000 + 500;

                    MapSpan span;
                    // A NaN radius fails this test and takes the fixed 1000 m span.
                    if (radius > 0)
                    {
                        span = MapSpan.FromCenterAndRadius(center, Distance.FromMeters(radius));
                    }
                    else
                    {
                        span = MapSpan.FromCenterAndRadius(center, Distance.FromMeters(1000));
                    }

                    map.MoveToRegion(span);

                    var mainContentLayout = new StackLayout
                    {
                        BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                        Spacing = 0,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                    };
                    mainContentLayout.Children.Add(map);

                    return mainContentLayout;
                }
                else
                {

                    return new StackLayout();
                }
            }
            catch (Exception ex)
            {
                GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
                return new StackLayout();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Rebuilt on every appearance, so each showing creates a fresh map from the stored
            // fields.
            DataStruc_MapAnno[] annos = { new DataStruc_MapAnno() { lat = m_lat, lon = m_lon, title = m_title, subtitle = m_subtitle } };


            if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetail)
            {
                NavigationPage.SetHasNavigationBar(this, false);

                Label emptylabel = new Label { HeightRequest = 20 };

                StackLayout closeButtonLayout = new StackLayout
                {
                    Padding = 0,
                    Spacing = 0,
                    WidthRequest = GlobalVar.screenWidth,
                    HeightRequest = 28,
                    Orientation = StackOrientation.Horizontal
                };

                Image close_img = new Image
                {
                    Source = "close.png",
                    HeightRequest = 26,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                };

                var tap_gesture = new TapGestureRecognizer();
                // Pops a modal page when two or more modals are stacked; otherwise pops the
                // navigation stack.
                tap_gesture.Tapped += async (object sender, EventArgs e) =>
                {
					if (Navigation.ModalStack.Count >= 2) {
						await Navigation.PopModalAsync();
					} else {
						await Navigation.PopAsync();
					}
                };
                close_img.GestureRecognizers.Add(tap_gesture);

                Label close_lbl = new Label
                {
                    Text = "close",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                };
                // The image and the label share one recognizer, so tapping either closes the page.
                close_lbl.GestureRecognizers.Add(tap_gesture);

                closeButtonLayout.Children.Add(close_img);
                closeButtonLayout.Children.Add(close_lbl);




                StackLayout closebar = new StackLayout
                {
                    Padding = 0,
                    Spacing = 0,
                    WidthRequest = GlobalVar.screenWidth,
                    HeightRequest = 29,
                    BackgroundColor = GlobalFunc.HexColorCode2Color("80808030"),

                };
                closebar.Children.Add(closeButtonLayout);

                StackLayout s = new StackLayout { Spacing = 0 };
                s.Children.Add(emptylabel);
                s.Children.Add( closebar);
                s.Children.Add(page_mapsEx.getLayout(annos));


                this.Content = s;

            }
            else
            {
                this.Content = page_mapsEx.getLayout(annos);
            }
        }

        public page_mapsEx(double lat, double lon, string title, string subtitle)
        {
            m_lat = lat;
            m_lon = lon;
            m_title = title;
            m_subtitle = subtitle;
        }

		/// <summary>
		/// Spherical law of cosines. The central angle is converted to degrees, and each degree is
		/// multiplied by 60 nautical minutes and 1.1515 to give statute miles. 'K' converts the
		/// result to kilometers and 'N' to nautical miles; any other unit returns miles.
		/// </summary>
		static double distance(double lat1, double lon1, double lat2, double lon2, char unit)
		{
			double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
			// Acos returns NaN if rounding pushes the cosine just outside -1 to 1.
			dist = Math.Acos(dist);
			dist = rad2deg(dist);
			dist = dist * 60 * 1.1515;
			if (unit == 'K')
			{
				dist = dist * 1.609344;
			}
			else if (unit == 'N')
			{
				dist = dist * 0.8684;
			}
			return dist;
		}

		static double deg2rad(double deg)
		{
			return (deg * Math.PI / 180.0);
		}
		static double rad2deg(double rad)
		{
			return (rad / Math.PI * 180.0);
		}
    }
}
