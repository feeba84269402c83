/*
 * Builds the screen descriptions for a demo shop app as trees of CMS item objects: list views,
 * stack and grid layouts, images, labels, buttons, tabs, sliders and a map. Each public page
 * builder creates a CMSeCommMainPage, attaches layout items and fragments from the helper methods,
 * then serializes the tree to JSON with Newtonsoft.Json and reads it back as an eCommMainPage. The
 * helpers each return a new CMSeCommMainPageItem, so fragments can be called repeatedly without
 * sharing instances. Sizes are derived from the boundHeight and boundWidth arguments, or in one
 * case from GlobalVar.screenWidth. The only state shared between methods is the set of private
 * style constants at the top of the class.
 */
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Tortarex
{
	/// <summary>
	/// Holds only static members and keeps no instance state. Its methods fall into two groups:
	/// page builders that return a finished eCommMainPage, and fragment builders that return a
	/// CMSeCommMainPageItem for a page builder to insert. Because a fragment builder allocates
	/// fresh objects on each call, the same fragment can be added to a list several times, as the
	/// testimonial, category and hierarchy pages do.
	/// </summary>
	public class myData
	{
        /// <summary>
        /// Size and colour for product description text. descFontSize is also used by the
        /// empty-orders label, the discounted price in listing cards and the amount in hierarchy
        /// records, so changing it affects all of those screens.
        /// </summary>
        private const double descFontSize = 16;
        private const string descColor = "#505050";

        /// <summary>
        /// Style for the current, highlighted price in product cards. priceFontSize is also used
        /// for the heading of get1TM and for the large counts in getSummary, so it is more than a
        /// price setting.
        /// </summary>
        private const double priceFontSize=20;
        private const string priceColor = "#F08020";

        /// <summary>
        /// Style for the struck-through former price. oldPriceFontSize also serves as the general
        /// small font size for tabs, outlet names, column titles and several labels, and
        /// oldPriceColor is used for muted text in testimonials and notifications.
        /// </summary>
        private const double oldPriceFontSize = 12;
        private const string oldPriceColor = "#a0a0a0";

        /// <summary>
        /// Returns a page with its header hidden that holds one image inside one full-size stack
        /// layout. It shows the smallest tree a page builder produces: page, root stack, child
        /// item, then the JSON round trip.
        /// </summary>
        public static eCommMainPage OneImageForTesting( double boundHeight, double boundWidth) 
        {

            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "ImageSlider Test";
            // Setting hideHeader to true is the only header change; headerText is still filled in
            // and is carried through the JSON round trip with the rest of the page.
            displayObj.hideHeader = true;

            // The root stack asks for FillAndExpend in both directions with zero padding and
            // spacing, so its single child can take the whole page area that the renderer gives
            // it.
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            // The stack is attached to the page before it has children. This works because the
            // page holds a reference to the same object, and every child added later is still in
            // place when serialization runs at the end.
            displayObj.items.Add(stackLayout);


            CMSeCommMainPageItem image = new CMSeCommMainPageItem();
            image.itemType = enum_itemType.image;
            image.image = new CMSImage();
            // The image has a source and nothing else. Size and aspect are left at whatever
            // defaults CMSImage provides, unlike the product grids, which set AspectFill and
            // explicit sizes.
            image.image.Source = "http://www.demo-shop.example/app/test/images/p1.jpg";

            stackLayout.items.Add(image);

            // Serializing and then deserializing converts the CMS builder tree into the
            // eCommMainPage type by matching JSON property names. Under Json.NET's default
            // settings, members with no matching property on the target are skipped rather than
            // causing an error, so a property renamed on only one side is silently lost. The
            // string is built only after all items are attached.
            string strJSon = JsonConvert.SerializeObject(displayObj);
            // Deserialization creates a new object graph, so changes made afterwards to the
            // builder objects in this method do not reach the returned page.
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }



        // ****************************************************
        //
        //    Product Display
        //
        //

        public static eCommMainPage getMainPage( double boundHeight, double boundWidth)
        {

            // Assembles the product display page: a root stack holding one list view with a
            // six-tab strip. The list rows are, in order, a promotion slider, a horizontal image
            // strip and six product cards, one from each getProdD layout.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "产品展示［模版］";

            // Need this to atleast have one child to wrap the rest of the container
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;            
            displayObj.items.Add(stackLayout);

            // The list view asks for uneven rows, which the product cards need because each layout
            // returns a different height. It also enables pull to refresh, shows a footer loading
            // text and turns tabs on, so the tabs object set just below is used.
            CMSeCommMainPageItem lv = new CMSeCommMainPageItem();
            lv.itemType = enum_itemType.listview;
            lv.listview = new CMSListView();
            lv.listview.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.footerLoadingText = "用力加载中。。。";
            lv.listview.HasUnevenRows = true;
            lv.listview.IsPullToRefreshEnabled = true;
            // SeparatorVisibility is a raw number. The list pages in this class use 1 and the menu
            // page uses 0; reuse one of those values unless the meaning of others is confirmed.
            lv.listview.SeparatorVisibility = 1;
            lv.listview.BackgroundColor = "#f0f0f0";
            lv.listview.TabsEnabled = true;


            // The tab strip is 30 high, which matches the TabHeight of 30 on every tab below, and
            // it spans the full width. For example, with boundWidth 360, dWidth becomes 360f after
            // the cast to float.
            lv.tabs = new CMSMainTab();
            lv.tabs.dHeight = 30;
            lv.tabs.dWidth = (float)boundWidth;
            lv.tabs.BackgroundColor = "#303030";
            // Only this first tab sets IsSelected to true and an empty OnUrlComm. The other five
            // leave both at their defaults, so exactly one tab starts selected. All six share the
            // same normal and selected colours, sizes and font attributes.
            lv.tabs.Tabs.Add(new CMSTab { LineColor="#303030", Text = "今日新品", TextColor = "#cccccc", FontSize = 12, FontAttributes = CMSFontAttributes.None			,
                    SelectedLineColor= "#FF2020", SelectedTextColor= "#FFFFFF", SelectedFontSize= 13, SelectedFontAttributes= CMSFontAttributes.None, TabHeight= 30, IsSelected= true, OnUrlComm= ""});
            lv.tabs.Tabs.Add(new CMSTab { LineColor = "#303030", Text = "国际美食", TextColor = "#cccccc", FontSize = 12, FontAttributes = CMSFontAttributes.None,
                    SelectedLineColor= "#FF2020", SelectedTextColor= "#FFFFFF", SelectedFontSize= 13, SelectedFontAttributes= CMSFontAttributes.None, TabHeight= 30});
            lv.tabs.Tabs.Add(new CMSTab { LineColor = "#303030", Text = "母婴", TextColor = "#cccccc", FontSize = 12, FontAttributes = CMSFontAttributes.None,
                    SelectedLineColor= "#FF2020", SelectedTextColor= "#FFFFFF", SelectedFontSize= 13, SelectedFontAttributes= CMSFontAttributes.None, TabHeight= 30});
            lv.tabs.Tabs.Add(new CMSTab { LineColor = "#303030", Text = "家居", TextColor = "#cccccc", FontSize = 12, FontAttributes = CMSFontAttributes.None,
                    SelectedLineColor= "#FF2020", SelectedTextColor= "#FFFFFF", SelectedFontSize= 13, SelectedFontAttributes= CMSFontAttributes.None, TabHeight= 30});
            lv.tabs.Tabs.Add(new CMSTab { LineColor = "#303030", Text = "最后疯抢", TextColor = "#cccccc", FontSize = 12, FontAttributes = CMSFontAttributes.None,
                    SelectedLineColor= "#FF2020", SelectedTextColor= "#FFFFFF", SelectedFontSize= 13, SelectedFontAttributes= CMSFontAttributes.None, TabHeight= 30});
            lv.tabs.Tabs.Add(new CMSTab { LineColor = "#303030", Text = "即将上线", TextColor = "#cccccc", FontSize = 12, FontAttributes = CMSFontAttributes.None,
                    SelectedLineColor= "#FF2020", SelectedTextColor= "#FFFFFF", SelectedFontSize= 13, SelectedFontAttributes= CMSFontAttributes.None, TabHeight= 30});
            

            // Three image paths are passed to the product layout helpers. Layouts with more image
            // slots than this reuse the paths, and getProdD6 receives the first one six times.
            string ImagePath1 = "http://www.demo-shop.example/app/test/images/pv1.jpeg";
            string ImagePath2 = "http://www.demo-shop.example/app/test/images/pv2.jpeg";
            string ImagePath3 = "http://www.demo-shop.example/app/test/images/pv3.jpeg";

            // Rows appear in the list in the order they are added: slider first, then the image
            // strip, then product cards D1 to D6. getImageScroll receives only boundHeight and
            // takes its width from GlobalVar.screenWidth instead.
            lv.items.Add(getImageSlider(boundHeight, boundWidth));
            lv.items.Add(getImageScroll(boundHeight));

            lv.items.Add(getProdD1(boundHeight, boundWidth, ImagePath1, ImagePath2, ImagePath3));
            lv.items.Add(getProdD2(boundHeight, boundWidth, ImagePath1, ImagePath2));
            // getProdD3 takes four images, so the second path appears twice, in the top right and
            // bottom right cells.
            lv.items.Add(getProdD3(boundHeight, boundWidth, ImagePath1, ImagePath2, ImagePath3, ImagePath2));
            lv.items.Add(getProdD4(boundHeight, boundWidth, ImagePath1, ImagePath2));
            lv.items.Add(getProdD5(boundHeight, boundWidth, ImagePath1));
            lv.items.Add(getProdD6(boundHeight, boundWidth, ImagePath1, ImagePath1, ImagePath1, ImagePath1, ImagePath1, ImagePath1));

            // The list is added to the root stack only after all its rows are in place. Either
            // order would give the same JSON, because serialization happens after this call.
            stackLayout.items.Add(lv);

            // Same round trip as the other page builders. The tab list, list rows and nested
            // product fragments are all serialized as part of this one object graph.
            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static CMSeCommMainPageItem getProdD1(double boundHeight, double boundWidth, string img1, string img2, string img3)
        {        
            // Each grid cell is half the bound width. For example, boundWidth 360 gives size 180,
            // so the tall left image is 180 by 360 and each image on the right is 180 by 180. The
            // two right cells together match the tall image's height.
            double size = boundWidth / 2;
            // LEFT 
            CMSeCommMainPageItem gridLayout = new CMSeCommMainPageItem();
            gridLayout.itemType = enum_itemType.gridlayout;
            gridLayout.gridlayout = new CMSGridLayout();
            gridLayout.gridlayout.ColumnSpacing = 0;
            gridLayout.gridlayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            gridLayout.gridlayout.RowSpacing = 0 ;
            gridLayout.gridlayout.Padding = 0;
            gridLayout.gridlayout.BackgroundColor = "#fafafa";

            // The first image occupies column 0 and spans two rows through gridTopSpan 2. Its
            // HeightRequest of 2 times size matches the two stacked square images in column 1.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image, 
                image = new CMSImage {  Aspect=CMSImageAspect.AspectFill, Source= img1, HeightRequest= 2* size, WidthRequest= size}, gridLeft= 0, gridTop= 0, gridTopSpan= 2, gridLeftSpan= 1});
            // Upper right cell at column 1, row 0. The image below it sits at column 1, row 1.
            // Together they fill the column beside the spanning image.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img2, HeightRequest = size, WidthRequest = size }, gridLeft = 1, gridTop = 0 });
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img3, HeightRequest = size, WidthRequest = size}, gridLeft = 1, gridTop = 1 });

            // Every getProdD helper returns the same wrapper: the image grid, then a panel with
            // padding 16 holding a two-span price label and a description label, then an empty
            // stack 10 high that leaves a gap before the next list row. The price is built from
            // two spans: the current price bold in priceColor and priceFontSize, then the former
            // price in oldPriceColor and oldPriceFontSize with IsStrikeThrough set. The price and
            // description text are fixed here; only the images and sizes depend on the arguments.
            return new CMSeCommMainPageItem  
            {   itemType = enum_itemType.stacklayout, slayout= new CMSStackLayout { Padding=0}, items= 
                    { gridLayout, new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 16, BackgroundColor= "#fefefe"}, items=
                        {   new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { FormattedText = new CMSFormattedText { Spans= { 
                                                                                                                    new CMSSpan { Text="¥209 ", ForegroundColor=priceColor, FontAttributes = CMSFontAttributes.Bold, FontSize=priceFontSize },
                                                                                                                    new CMSSpan { Text="¥399", ForegroundColor=oldPriceColor, FontSize=oldPriceFontSize , IsStrikeThrough=true }
                                                                                                                } } } },
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label= new CMSLabel { FontSize= descFontSize, Text= "La Babite 黑色向日葵连体裤", TextColor= descColor } }
                        }}, new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HorizontalOptions = enum_LayoutOptions.FillAndExpend, HeightRequest=10}}
                    }
            };
        }

        public static CMSeCommMainPageItem getProdD2(double boundHeight, double boundWidth, string img1, string img2)
        {
            // Two images side by side, each half the width and twice that tall. For example,
            // boundWidth 360 gives two cells of 180 by 360.
            double size = boundWidth / 2;
            // LEFT 
            CMSeCommMainPageItem gridLayout = new CMSeCommMainPageItem();
            gridLayout.itemType = enum_itemType.gridlayout;
            gridLayout.gridlayout = new CMSGridLayout();
            gridLayout.gridlayout.ColumnSpacing = 0;
            gridLayout.gridlayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            gridLayout.gridlayout.RowSpacing = 0;
            gridLayout.gridlayout.Padding = 0;
            gridLayout.gridlayout.BackgroundColor = "#fafafa";

            // Unlike getProdD1, this tall image sets no span. Both images sit in row 0, and the
            // height comes only from HeightRequest being 2 times size.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {  Aspect=CMSImageAspect.AspectFill, Source= img1, HeightRequest= 2* size, WidthRequest= size}, gridLeft= 0, gridTop= 0});
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img2, HeightRequest = 2* size, WidthRequest = size }, gridLeft = 1, gridTop = 0 });

            // Wrapper identical to getProdD1: grid, then a price and description panel, then a
            // 10-high gap. A change to the card text or style has to be repeated in all six
            // getProdD methods.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout { Padding = 0
                },
                items =
                    {   gridLayout, new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 16, BackgroundColor= "#fefefe"}, items=
                        {   new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { FormattedText = new CMSFormattedText { Spans= {
                                                                                                                    new CMSSpan { Text="¥209 ", ForegroundColor=priceColor, FontAttributes = CMSFontAttributes.Bold, FontSize=priceFontSize },
                                                                                                                    new CMSSpan { Text="¥399", ForegroundColor=oldPriceColor, FontSize=oldPriceFontSize , IsStrikeThrough=true }
                                                                                                                } } } },
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label= new CMSLabel { FontSize= descFontSize, Text= "La Babite 黑色向日葵连体裤", TextColor= descColor } }
                        }},
                        new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HorizontalOptions = enum_LayoutOptions.FillAndExpend, HeightRequest=10}}
                    }
            };
        }

        public static CMSeCommMainPageItem getProdD3(double boundHeight, double boundWidth, string img1, string img2, string img3, string img4)
        {
            // A 2 by 2 grid of squares, each half the width. For example, boundWidth 360 gives
            // four 180 by 180 cells, so the grid is 360 square.
            double size = boundWidth / 2;

            CMSeCommMainPageItem gridLayout = new CMSeCommMainPageItem();
            gridLayout.itemType = enum_itemType.gridlayout;
            gridLayout.gridlayout = new CMSGridLayout();
            gridLayout.gridlayout.ColumnSpacing = 0;
            gridLayout.gridlayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            gridLayout.gridlayout.RowSpacing = 0;
            gridLayout.gridlayout.Padding = 0;
            gridLayout.gridlayout.BackgroundColor = "#fafafa";

            // Cells are filled row by row: img1 at top left, img2 at top right, img3 at bottom
            // left, img4 at bottom right. The order of the arguments therefore decides where each
            // picture appears.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {  Aspect=CMSImageAspect.AspectFill, Source= img1, HeightRequest= size, WidthRequest= size}, gridLeft= 0, gridTop= 0});
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img2, HeightRequest = size, WidthRequest = size }, gridLeft = 1, gridTop = 0 });
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {  Aspect=CMSImageAspect.AspectFill, Source= img3, HeightRequest= size, WidthRequest= size}, gridLeft= 0, gridTop= 1});
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img4, HeightRequest = size, WidthRequest = size }, gridLeft = 1, gridTop = 1 });

            // Same card wrapper as the other getProdD layouts, with the four-image grid as its
            // first child.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 0
                },
                items =
                    {
                        gridLayout,
                        new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 16, BackgroundColor= "#fefefe"}, items=
                        {   new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { FormattedText = new CMSFormattedText { Spans= {
                                                                                                                    new CMSSpan { Text="¥209 ", ForegroundColor=priceColor, FontAttributes = CMSFontAttributes.Bold, FontSize=priceFontSize },
                                                                                                                    new CMSSpan { Text="¥399", ForegroundColor=oldPriceColor, FontSize=oldPriceFontSize , IsStrikeThrough=true }
                                                                                                                } } } },
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label= new CMSLabel { FontSize= descFontSize, Text= "La Babite 黑色向日葵连体裤", TextColor= descColor } }
                        }},
                        new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HorizontalOptions = enum_LayoutOptions.FillAndExpend, HeightRequest=10}}
                    }
            };
        }

        public static CMSeCommMainPageItem getProdD4(double boundHeight, double boundWidth, string img1, string img2)
        {
            // size here is the full bound width, not half, so each image spans the whole row.
            double size = boundWidth;

            CMSeCommMainPageItem gridLayout = new CMSeCommMainPageItem();
            gridLayout.itemType = enum_itemType.gridlayout;
            gridLayout.gridlayout = new CMSGridLayout();
            gridLayout.gridlayout.ColumnSpacing = 0;
            gridLayout.gridlayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            gridLayout.gridlayout.RowSpacing = 0;
            gridLayout.gridlayout.Padding = 0;
            gridLayout.gridlayout.BackgroundColor = "#fafafa";

            // Height is size times 20 divided by 40, which is half the width. The arithmetic is
            // done in double, so nothing is truncated: boundWidth 360 gives 7200.0 / 40 = 180.0.
            // Two such images stacked in rows 0 and 1 give a block 360 wide and 360 tall.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {Aspect=CMSImageAspect.AspectFill,  Source= img1, HeightRequest= size * 20/40, WidthRequest= size}, gridLeft= 0, gridTop= 0});
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {Aspect=CMSImageAspect.AspectFill,  Source= img2, HeightRequest= size * 20/40, WidthRequest= size}, gridLeft= 0, gridTop= 1});

            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 0
                },
                items =
                    {
                        gridLayout,
                        new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 16, BackgroundColor= "#fefefe"}, items=
                        {   new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { FormattedText = new CMSFormattedText { Spans= {
                                                                                                                    new CMSSpan { Text="¥209 ", ForegroundColor=priceColor, FontAttributes = CMSFontAttributes.Bold, FontSize=priceFontSize },
                                                                                                                    new CMSSpan { Text="¥399", ForegroundColor=oldPriceColor, FontSize=oldPriceFontSize , IsStrikeThrough=true }
                                                                                                                } } } },
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label= new CMSLabel { FontSize= descFontSize, Text= "La Babite 黑色向日葵连体裤", TextColor= descColor } }
                        }},
                        new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HorizontalOptions = enum_LayoutOptions.FillAndExpend, HeightRequest=10}}
                    }
            };
        }


        public static CMSeCommMainPageItem getProdD5(double boundHeight, double boundWidth, string img1)
        {
            // One full-width image, again half as tall as it is wide. For example, boundWidth 360
            // gives a 360 by 180 banner above the card text.
            double size = boundWidth;

            CMSeCommMainPageItem gridLayout = new CMSeCommMainPageItem();
            gridLayout.itemType = enum_itemType.gridlayout;
            gridLayout.gridlayout = new CMSGridLayout();
            gridLayout.gridlayout.ColumnSpacing = 0;
            gridLayout.gridlayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            gridLayout.gridlayout.RowSpacing = 0;
            gridLayout.gridlayout.Padding = 0;
            gridLayout.gridlayout.BackgroundColor = "#fafafa";

            // Only cell (0, 0) is used. The grid still supplies the same zero spacing and
            // background colour as the other layouts.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {Aspect=CMSImageAspect.AspectFill,  Source= img1, HeightRequest= size * 20/40, WidthRequest= size}, gridLeft= 0, gridTop= 0});

            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 0
                },
                items =
                    {
                        gridLayout,
                        new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 16, BackgroundColor= "#fefefe"}, items=
                        {   new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { FormattedText = new CMSFormattedText { Spans= {
                                                                                                                    new CMSSpan { Text="¥209 ", ForegroundColor=priceColor, FontAttributes = CMSFontAttributes.Bold, FontSize=priceFontSize },
                                                                                                                    new CMSSpan { Text="¥399", ForegroundColor=oldPriceColor, FontSize=oldPriceFontSize , IsStrikeThrough=true }
                                                                                                                } } } },
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label= new CMSLabel { FontSize= descFontSize, Text= "La Babite 黑色向日葵连体裤", TextColor= descColor } }
                        }},
                        new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HorizontalOptions = enum_LayoutOptions.FillAndExpend, HeightRequest=10}}
                    }
            };
        }


        public static CMSeCommMainPageItem getProdD6(double boundHeight, double boundWidth, string img1, string img2, string img3, string img4, string img5, string img6)
        {
            // A 3 by 2 grid of squares, each a third of the width. For example, boundWidth 360
            // gives six 120 by 120 cells, a block 360 wide and 240 tall.
            double size = boundWidth / 3;

            CMSeCommMainPageItem gridLayout = new CMSeCommMainPageItem();
            gridLayout.itemType = enum_itemType.gridlayout;
            gridLayout.gridlayout = new CMSGridLayout();
            gridLayout.gridlayout.ColumnSpacing = 0;
            gridLayout.gridlayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            gridLayout.gridlayout.RowSpacing = 0;
            gridLayout.gridlayout.Padding = 0;
            gridLayout.gridlayout.BackgroundColor = "#fafafa";

            // Cells are filled across row 0 (columns 0, 1, 2) and then across row 1, so img1 to
            // img3 form the top row and img4 to img6 the bottom row.
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {  Aspect=CMSImageAspect.AspectFill, Source= img1, HeightRequest= size, WidthRequest= size}, gridLeft= 0, gridTop= 0});
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img2, HeightRequest = size, WidthRequest = size }, gridLeft = 1, gridTop = 0 });
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                image = new CMSImage {  Aspect=CMSImageAspect.AspectFill, Source= img3, HeightRequest= size, WidthRequest= size}, gridLeft= 2, gridTop= 0});
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img4, HeightRequest = size, WidthRequest = size }, gridLeft = 0, gridTop = 1 });
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage {  Aspect = CMSImageAspect.AspectFill, Source = img5, HeightRequest = size, WidthRequest = size}, gridLeft = 1, gridTop = 1 });
            gridLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.image,
                                                             image = new CMSImage { Aspect = CMSImageAspect.AspectFill ,Source = img6, HeightRequest = size, WidthRequest = size}, gridLeft = 2, gridTop = 1 });

            // Same card wrapper as the other getProdD layouts. The price panel and the 10-high gap
            // come after the six-image grid.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 0
                },
                items =
                    {
                        gridLayout,
                        new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 16, BackgroundColor= "#fefefe"}, items=
                        {   new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { FormattedText = new CMSFormattedText { Spans= {
                                                                                                                    new CMSSpan { Text="¥209 ", ForegroundColor=priceColor, FontAttributes = CMSFontAttributes.Bold, FontSize=priceFontSize },
                                                                                                                    new CMSSpan { Text="¥399", ForegroundColor=oldPriceColor, FontSize=oldPriceFontSize , IsStrikeThrough=true }
                                                                                                                } } } },
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label= new CMSLabel { FontSize= descFontSize, Text= "La Babite 黑色向日葵连体裤", TextColor= descColor } }
                        }},
                        new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HorizontalOptions = enum_LayoutOptions.FillAndExpend, HeightRequest=10}}
                    }
            };
        }


        public static CMSeCommMainPageItem getImageSlider(double boundHeight, double boundWidth)
        {
            // The slider height is derived from the width, not the height: the cast binds first,
            // so (float)boundWidth / 2 with boundWidth 360 gives 180, a 2:1 banner. pcHeight is
            // set to 20. The slider has five pages, and each page carries the same OnUrlComm
            // prompt command, so every page triggers the same action.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.imageslider,
                imageslider = new CMSImageSlider
                {
                    dHeight = (float)boundWidth/2, dWidth = (float)boundWidth, pcHeight = 20,
                    Pages =
                    {
                        new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/promotion1.png", OnUrlComm="mbzmod:prompt?msg=系统还在测试中" },
                        new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/promotion2.png", OnUrlComm="mbzmod:prompt?msg=系统还在测试中" },
                        new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/promotion3.png", OnUrlComm="mbzmod:prompt?msg=系统还在测试中" },
                        new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/promotion4.png", OnUrlComm="mbzmod:prompt?msg=系统还在测试中" },
                        new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/promotion5.png", OnUrlComm="mbzmod:prompt?msg=系统还在测试中" }
                    }
                }
            };
        }

        public static CMSeCommMainPageItem getImageScroll(double boundHeight)
        {
            // The strip height is a third of GlobalVar.screenWidth, truncated by the int cast. For
            // example, 360 gives 120, and 361 gives 120.33, which truncates to 120. The
            // boundHeight argument is not used in the calculation.
            int scrollHeight =(int)(GlobalVar.screenWidth/3);
            // Image width equals the strip height, so each tile is square.
            int imageWidth = scrollHeight;
            // margin is used for the height of the empty stacks above and below the scroll view
            // and for the grid's column spacing.
            int margin = 8;
            int tfontSize = 12;
            // The fragment is a stack with an 8-high spacer, a horizontal scroll view, then
            // another 8-high spacer. The scroll view holds one grid with five columns. With tiles
            // of 120 and spacing of 8, the grid is 5 × 120 + 4 × 8 = 632 wide, more than a
            // 360-wide screen, which is why it sits inside a horizontal scroll view.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout(),
                items = { new CMSeCommMainPageItem{ itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout{ HeightRequest= margin } },
                new CMSeCommMainPageItem {
                    itemType = enum_itemType.scrollview,
                    scrollview = new CMSScrollView {
                        Orientation= CMSScrollViewOrientation.Horizontal,
                        VerticalOptions = enum_LayoutOptions.FillAndExpend,
                        HeightRequest = scrollHeight

                    },
                    items =
                    {
                        new CMSeCommMainPageItem
                        {
                            // Each column holds an image followed by a label with the same gridTop
                            // and gridLeft. The label therefore shares the image's cell, is sized
                            // to imageWidth, and has VerticalOptions End so it sits at the bottom
                            // of that cell. Keep each image and label pair at the same column
                            // index when adding or removing tiles. Only the first pair sets
                            // OnUrlComm, and it sets it to an empty string.
                            itemType = enum_itemType.gridlayout, gridlayout= new CMSGridLayout { HeightRequest = scrollHeight,
                                ColumnSpacing = margin, BackgroundColor= "#fafafa" }, items= {
                                new CMSeCommMainPageItem { itemType= enum_itemType.image, image= new CMSImage { Source= "http://www.demo-shop.example/app/test/images/s1.jpeg", Aspect= CMSImageAspect.AspectFill
                                                                                    , HeightRequest=scrollHeight, WidthRequest= imageWidth, OnUrlComm=""}, gridTop= 0, gridLeft= 0},
                                new CMSeCommMainPageItem { itemType= enum_itemType.label, label= new CMSLabel {  Text="点击提高销售量", WidthRequest=imageWidth, HorizontalTextAlignment=CMSTextAlignment.Center, HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                                                                    BackgroundColor="#00000080", TextColor="#fbfbfb", FontAttributes= CMSFontAttributes.Bold, FontSize=tfontSize,  VerticalOptions= enum_LayoutOptions.End, OnUrlComm=""},
                                                            gridTop= 0, gridLeft= 0},
                                new CMSeCommMainPageItem { itemType= enum_itemType.image, image= new CMSImage {Source= "http://www.demo-shop.example/app/test/images/s2.jpeg", Aspect= CMSImageAspect.AspectFill
                                                                                    , HeightRequest=scrollHeight, WidthRequest= imageWidth}, gridTop= 0, gridLeft= 1},
                                new CMSeCommMainPageItem { itemType= enum_itemType.label, label= new CMSLabel {  Text="点击提高销售量 Thank you very much", WidthRequest=imageWidth, HorizontalTextAlignment=CMSTextAlignment.Center,
                                                                                        HorizontalOptions= enum_LayoutOptions.FillAndExpend, BackgroundColor="#00000080", TextColor="#fbfbfb", FontAttributes= CMSFontAttributes.Bold, FontSize=tfontSize,
                                                                                        VerticalOptions= enum_LayoutOptions.End}, gridTop= 0, gridLeft= 1},

                                new CMSeCommMainPageItem { itemType= enum_itemType.image, image= new CMSImage { Source= "http://www.demo-shop.example/app/test/images/s3.jpeg", Aspect= CMSImageAspect.AspectFill
                                                                                    , HeightRequest=scrollHeight, WidthRequest= imageWidth}, gridTop= 0, gridLeft= 2},
                                new CMSeCommMainPageItem { itemType= enum_itemType.label, label= new CMSLabel {  Text="点击提高销售量", WidthRequest=imageWidth, HorizontalTextAlignment=CMSTextAlignment.Center, HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                                                                    BackgroundColor="#00000080", TextColor="#fbfbfb", FontAttributes= CMSFontAttributes.Bold, FontSize=tfontSize,  VerticalOptions= enum_LayoutOptions.End}, gridTop= 0, gridLeft= 2},

                                new CMSeCommMainPageItem { itemType= enum_itemType.image, image= new CMSImage {Source= "http://www.demo-shop.example/app/test/images/s4.jpeg", Aspect= CMSImageAspect.AspectFill
                                                                                    , HeightRequest=scrollHeight, WidthRequest= imageWidth}, gridTop= 0, gridLeft= 3},
                                new CMSeCommMainPageItem { itemType= enum_itemType.label, label= new CMSLabel {  Text="点击提高销售量", WidthRequest=imageWidth, HorizontalTextAlignment=CMSTextAlignment.Center, HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                                                                    BackgroundColor="#00000080", TextColor="#fbfbfb", FontAttributes= CMSFontAttributes.Bold, FontSize=tfontSize,  VerticalOptions= enum_LayoutOptions.End}, gridTop= 0, gridLeft= 3},

                                new CMSeCommMainPageItem { itemType= enum_itemType.image, image= new CMSImage {Source= "http://www.demo-shop.example/app/test/images/s5.jpeg", Aspect= CMSImageAspect.AspectFill
                                                                                    , HeightRequest=scrollHeight, WidthRequest= imageWidth}, gridTop= 0, gridLeft= 4},
                                new CMSeCommMainPageItem { itemType= enum_itemType.label, label= new CMSLabel {  Text="点击提高销售量", WidthRequest=imageWidth, HorizontalTextAlignment=CMSTextAlignment.Center, HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                                                                    BackgroundColor="#00000080", TextColor="#fbfbfb", FontAttributes= CMSFontAttributes.Bold, FontSize=tfontSize,  VerticalOptions= enum_LayoutOptions.End}, gridTop= 0, gridLeft= 4}
                            }
                        }
                    }
                },
                new CMSeCommMainPageItem{ itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout{ HeightRequest= margin } }
                }
            };
        }

        public static CMSeCommMainPageItem get1TM(double boundHeight, double boundWidth)
        {
            // Builds one testimonial entry as a vertical stack with spacing 12: a 30-high spacer,
            // a centred image 200 high using AspectFit, a heading in priceFontSize, a wrapped
            // centred review text at size 11, and a signature line at size 12. The text is fixed,
            // and the two size arguments are not used, so every call returns an identical entry.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    Spacing = 12
                },
                items =
                {
                    new CMSeCommMainPageItem { itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout{ HeightRequest= 30 } },
                    new CMSeCommMainPageItem
                    {
                        itemType = enum_itemType.image,
                        image = new CMSImage
                        {
                            Source = "http://www.demo-shop.example/app/test/images/p1.jpg",
                            Aspect = CMSImageAspect.AspectFit,
                            HorizontalOptions = enum_LayoutOptions.CenterAndExpend,
                            HeightRequest = 200
                        }
                    },
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                    {   HorizontalTextAlignment= CMSTextAlignment.Center,
                        HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                        Text = "五星好评", FontSize= priceFontSize, TextColor= descColor}
                    },
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                    {   LineBreakMode= CMSLineBreakMode.WordWrap, HorizontalTextAlignment= CMSTextAlignment.Center,
                        HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                        Text = "环境很好，湖州算是最好的，服务好，设备也好。\n环境很好，湖州算是最好的，服务好", FontSize=11, TextColor= oldPriceColor}
                    },

                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                    {   LineBreakMode= CMSLineBreakMode.WordWrap, HorizontalTextAlignment= CMSTextAlignment.Center,
                        HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                        Text = "李小雨", FontSize=12, TextColor= oldPriceColor}
                    }

                }
            };
        }

        public static eCommMainPage getTestimonial(double boundHeight, double boundWidth)
        {
            // Builds the testimonial page. Its header is shown, and the list view is added
            // straight to the page without the full-size root stack used by some other pages.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "客户评语";
            displayObj.hideHeader = false;


            // The list keeps the shared settings: uneven rows, pull to refresh and footer loading
            // text. TabsType is set to Left while TabsEnabled is false, and no tabs object is
            // created here.
            CMSeCommMainPageItem lv = new CMSeCommMainPageItem();
            lv.itemType = enum_itemType.listview;
            lv.listview = new CMSListView();
            lv.listview.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.footerLoadingText = "用力加载中。。。";
            lv.listview.HasUnevenRows = true;
            lv.listview.IsPullToRefreshEnabled = true;
            lv.listview.SeparatorVisibility = 1;
            lv.listview.BackgroundColor = "#fefefe";
            lv.listview.FirstPageUrl = "";
            lv.listview.TabsEnabled = false;
            lv.listview.TabsType = enum_CMSTabsType.Left;
            // AllowsSelection is false, so rows are for display rather than for picking. The same
            // setting appears on the notification, category and other list pages that copy this
            // block.
            lv.listview.AllowsSelection = false;

            // Two calls produce two separate but identical entries. Each call allocates new
            // objects, so the list never holds the same instance twice.
            lv.items.Add(get1TM(boundHeight, boundWidth));
            lv.items.Add(get1TM(boundHeight, boundWidth));
            displayObj.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static CMSeCommMainPageItem get1PN( string strImage, string strTitle, string strDesc)
        {
            // Builds one notification entry: a full-width image 100 high, then a padded stack with
            // a bold title, a wrapped description in oldPriceFontSize, a fixed date label and a
            // 10-high spacer at the bottom.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend
                },
                items =
                {
                    new CMSeCommMainPageItem
                    {
                        // Aspect Fill stretches the picture to the full width and the 100 height,
                        // so pictures of any shape are distorted rather than cropped.
                        itemType = enum_itemType.image,
                        image = new CMSImage
                        {
                            Aspect= CMSImageAspect.Fill, 
                            Source = strImage,
                            HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                            HeightRequest = 100
                        }
                    },

                    new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout
                    {   HorizontalOptions= enum_LayoutOptions.FillAndExpend, Padding= 10, Spacing= 5},
                        items= {
                                new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                                {   Text = strTitle, FontSize= 13, TextColor= "#303030", FontAttributes= CMSFontAttributes.Bold}
                                },
                                new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                                {   Text = strDesc, FontSize= oldPriceFontSize, LineBreakMode= CMSLineBreakMode.WordWrap,  TextColor= "#808080"}
                                },

                                new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                                {   Text = "2016年05月11号", FontSize= 11, TextColor= oldPriceColor}
                                },
                                new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HeightRequest=10}}
                        }
                    },

                }
            };
        }

        public static eCommMainPage getPushNotification(double boundHeight, double boundWidth)
        {
            // Builds the notification page: header shown, and one list view added directly to the
            // page with the same list settings as the testimonial page.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "信息推送";
            displayObj.hideHeader = false;


            CMSeCommMainPageItem lv = new CMSeCommMainPageItem();
            lv.itemType = enum_itemType.listview;
            lv.listview = new CMSListView();
            lv.listview.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.footerLoadingText = "用力加载中。。。";
            lv.listview.HasUnevenRows = true;
            lv.listview.IsPullToRefreshEnabled = true;
            lv.listview.SeparatorVisibility = 1;
            lv.listview.BackgroundColor = "#fefefe";
            lv.listview.FirstPageUrl = "";
            lv.listview.TabsEnabled = false;
            lv.listview.TabsType = enum_CMSTabsType.Left;
            lv.listview.AllowsSelection = false;

            // Three entries are added, and only the image differs between them. Each description
            // is one sentence repeated several times, which exercises the WordWrap setting in
            // get1PN.
            lv.items.Add(get1PN("http://www.demo-shop.example/app/test/images/p1.jpg", "考试复习阶段，请注意用眼卫生", "考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生"));
            lv.items.Add(get1PN("http://www.demo-shop.example/app/test/images/promotion1.jpg", "考试复习阶段，请注意用眼卫生", "考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生"));
            lv.items.Add(get1PN("http://www.demo-shop.example/app/test/images/promotion3.jpg", "考试复习阶段，请注意用眼卫生", "考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生考试复习阶段，请注意用眼卫生"));

            displayObj.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static eCommMainPage getRecordNotFoundPage(double boundHeight, double boundWidth)
        {
            // Builds the empty-orders page: a full-size stack holding a spacer, a faded centred
            // image, a 30-high spacer and a grey centred message.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "我的订单";
            displayObj.hideHeader = false;


            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            // The top spacer is a third of the width, not of the height. For example, boundWidth
            // 360 gives 120, which pushes the image down from the top.
            stackLayout.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout= new CMSStackLayout { HeightRequest = boundWidth/3 } });

            CMSeCommMainPageItem img = new CMSeCommMainPageItem();
            img.itemType = enum_itemType.image;
            img.image = new CMSImage();
            // The source is a bare file name rather than a web address, so the image must be
            // available to the app under that name.
            img.image.Source = "norecord.png";
            // Opacity 0.3 draws the image at 30 percent strength, so it reads as a faint
            // placeholder behind the message.
            img.image.Opacity = 0.3;
            // The image width is the bound width divided by 2.2. For example, boundWidth 360 gives
            // about 163.6.
            img.image.VerticalOptions = enum_LayoutOptions.Center; img.image.HorizontalOptions = enum_LayoutOptions.Center; img.image.WidthRequest = boundWidth / 2.2;
            stackLayout.items.Add(img);
            
            // A fixed 30-high gap between the image and the message below it.
            stackLayout.items.Add( new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { HeightRequest = 30}});
            CMSeCommMainPageItem lbl = new CMSeCommMainPageItem
            {
                itemType = enum_itemType.label,
                label = new CMSLabel
                {   Text = "你暂时没有任何订单", FontSize= descFontSize, FontAttributes = CMSFontAttributes.None,
                    HorizontalOptions = enum_LayoutOptions.CenterAndExpend, TextColor= "#b0b0b0"}
            };
            stackLayout.items.Add(lbl);
            // The stack is attached to the page only after all four children are added. The result
            // would be the same either way, because serialization follows.
            displayObj.items.Add(stackLayout);
            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static CMSeCommMainPageItem getLine()
        {
            // Returns a new 1-high full-width box in a light colour, used as a horizontal divider.
            // Each call creates a new item, so the product details page can insert it in several
            // places.
            return new CMSeCommMainPageItem { itemType= enum_itemType.boxview, boxview= new CMSBoxView { HeightRequest= 1,
                                            BackgroundColor= "#f0f0f0", HorizontalOptions= enum_LayoutOptions.FillAndExpend}};
        }

        public static eCommMainPage getProductDetails(double boundHeight, double boundWidth)
        {
            // The product and cart identifiers are fixed strings. CartId is given to the checkout
            // toolbar button, and both IDs are joined into the add-to-cart command below, so all
            // of these uses change together.
            string ProdId = "3483423";
            string CartId = "23232";
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "产品";
            displayObj.hideHeader = false;


            // TOOLBARS
            displayObj.toolbars.Add(new CMSToolbarButton { toolbarType = enum_toobarType.Favorite });
            // Toolbar buttons are added in order: favourite, social sharing, then checkout. Only
            // the checkout button carries keyData, set to CartId.
            displayObj.toolbars.Add(new CMSToolbarButton { toolbarType = enum_toobarType.SocialSharing });
            displayObj.toolbars.Add(new CMSToolbarButton { toolbarType = enum_toobarType.Checkout, keyData=CartId});

            // Adds a floating overlay through AbsoluteItems, separate from the normal items list.
            // It reuses the grid position fields with 10, 10, 95 and 34. Inside, a horizontal
            // stack holds two 24-high cart manager images, one with an empty CartId and one with
            // CartId FAV and PostHeader prods, each with its own prompt command.
            displayObj.AbsoluteItems.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout { BackgroundColor = "#00000080", Orientation = CMSStackOrientation.Horizontal, Padding = 5, Spacing = 5 }, gridLeft = 10, gridTop = 10, gridLeftSpan = 95, gridTopSpan = 34,
                items =
                {
                    new CMSeCommMainPageItem { itemType = enum_itemType.cartMgrImage, cartImage = new CMSCartImage { Source= "vcart.png", HeightRequest=24, HorizontalOptions= enum_LayoutOptions.Start,
                        VerticalOptions= enum_LayoutOptions.CenterAndExpend, OnUrlComm= "mbzmod:prompt?msg=Cart", CartId= "" } },

      				new CMSeCommMainPageItem { itemType = enum_itemType.cartMgrImage, cartImage = new CMSCartImage { Source= "vheart0.png", HeightRequest=24, HorizontalOptions= enum_LayoutOptions.Start,
                        VerticalOptions= enum_LayoutOptions.CenterAndExpend, OnUrlComm= "mbzmod:prompt?msg=Heart", CartId= "FAV", PostHeader= "prods" } }
                }
            });

            // mainview is created empty and placed in the scroll view right away. The image
            // slider, price block, size options and description are added to it further down. This
            // works because the scroll view holds the same reference and serialization happens
            // only at the end.
            CMSeCommMainPageItem mainview = new CMSeCommMainPageItem{itemType= enum_itemType.stacklayout, slayout= new CMSStackLayout { Padding = 0, Spacing = 0, VerticalOptions = enum_LayoutOptions.FillAndExpend, HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                                                                     BackgroundColor= "#fefefe" }};
            // The scroll area height is boundHeight minus 85. For example, 640 gives 555. One of
            // the 40 values matches the 40-high action bar added below, and the 1-high divider
            // sits between them.
            displayObj.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.scrollview,
                scrollview = new CMSScrollView
                {
                    HeightRequest = boundHeight - 40 - 40 - 5
                },
                items = {mainview }
            });
            // A divider between the scrolling content and the fixed action bar. It is a sibling of
            // the scroll view, so it does not scroll.
            displayObj.items.Add(getLine());

            // The bottom action bar is a horizontal stack 40 high. It holds four children, each
            // asking for FillAndExpend horizontally: a back button, a favourite heart image, an
            // add-to-cart button and a buy-now button.
            displayObj.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    HeightRequest = 40,
                    Orientation = CMSStackOrientation.Horizontal
                },
                items =
                {
                        new CMSeCommMainPageItem
                        {
                            // Every button sets TextColor2 rather than a plain text colour, with
                            // borders and corner radius at zero. The add-to-cart command is built
                            // by joining strings, so with the IDs above it ends in
                            // cartId=23232&prodId=3483423&price=299&qty=1. Both cart commands use
                            // opctrlid=prodOp, which must match the ControlID of the size option
                            // group added further down.
                            itemType = enum_itemType.button,
                            button = new CMSButton
                            {
                                    BorderRadius = 0,
                                    BorderWidth = 0,
                                    HeightRequest = 40,
                                    HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                    Text = "继续游览",
                                    TextColor2 = "#fefefe",
                                    BackgroundColor = "#2E8B57",
                                    OnUrlComm = "mbzmod:backauto"
                            }
                        },
                        new CMSeCommMainPageItem { itemType = enum_itemType.cartMgrImage, cartImage = new CMSCartImage
                                {
                                    Source="vheart0.png", HeightRequest=40,WidthRequest=40,
                                    HorizontalOptions= enum_LayoutOptions.FillAndExpend, OnUrlComm="mbzmod:prompt?msg=Heart", CartId="FAV", PostHeader="prods"
                                }
                        },

                        new CMSeCommMainPageItem
                        {
                            itemType = enum_itemType.button,
                            button = new CMSButton
                            {
                                    BorderRadius = 0,
                                    BorderWidth = 0,
                                    HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                    HeightRequest = 40,
                                    Text = "加入购物车",
                                    TextColor2 = "#fefefe",
                                    BackgroundColor = "#FFA500",
                                    OnUrlComm = "mbzmod:addcart?opctrlid=prodOp&mSelOp=1&errMsgNoOp=请先点选产品的尺码，谢谢！&cartId="+
                                                            CartId+"&prodId="+ProdId+"&price=299&qty=1"
                            }
                        },
                        new CMSeCommMainPageItem
                        {
                            itemType = enum_itemType.button,
                            button = new CMSButton
                            {
                                    BorderRadius = 0,
                                    BorderWidth = 0,
                                    HeightRequest = 40,
                                    HorizontalOptions= enum_LayoutOptions.FillAndExpend,
                                    Text = "立即购买",
                                    TextColor2 = "#fefefe",
                                    BackgroundColor = "#FF4500",
                                    OnUrlComm = "mbzmod:buynow?opctrlid=prodOp&mSelOp=1&errMsgNoOp=请先点选产品的尺码，谢谢！&url=xxxxx"
                            }
                        }
                }
            });

            // image list 
            mainview.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.imageslider,
                imageslider = new CMSImageSlider
                {
                    dItemPadding= 8,
                    dContentPadding=50,
                    dHeight = (float)boundHeight/2, dWidth = (float)boundWidth, pcHeight = 18,
                    Pages =
                        {
                            new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/p1.jpg" },
                            new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/p2.jpg" },
                            new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/p3.jpg" },
                            new CMSImageSliderPage() { imageUrl = "http://www.demo-shop.example/app/test/images/p4.jpg" }
                        }
                    }

            });

            // price title for product
            mainview.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 10,
                    Spacing = 10,
                    Orientation= CMSStackOrientation.Horizontal,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    BackgroundColor = "#fefefe",
                },
                items = {
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel {
                            HorizontalOptions = enum_LayoutOptions.FillAndExpend, LineBreakMode= CMSLineBreakMode.WordWrap,
                            FormattedText = new CMSFormattedText {
                                Spans = { new CMSSpan { Text = "¥", FontSize = oldPriceFontSize },
      									new CMSSpan { Text = "299 ", FontSize = 18 ,},
      									new CMSSpan { Text = "¥", FontSize = oldPriceFontSize, ForegroundColor= oldPriceColor },
      									new CMSSpan { Text = "399\n", FontSize = oldPriceFontSize, ForegroundColor= oldPriceColor , IsStrikeThrough=true },
      									new CMSSpan { Text = "促销", FontSize = 11 , BackgroundColor= "#F02020", ForegroundColor="#fefefe"},
      									new CMSSpan { Text = "巴布豆BOBDOG童装童鞋专场", FontSize = 13, FontAttributes=CMSFontAttributes.Bold, ForegroundColor="#202020"}
                                }
                            }
                        }
                    },
                    new CMSeCommMainPageItem { itemType = enum_itemType.OnOffButton, onoffbutton= new CMSOnOffButton
                    {
                    OnImage = "vheart1.png", OffImage="vheart0.png", WidthRequest=32,  HorizontalOptions= enum_LayoutOptions.End,   sKey="FAV", sProdID=ProdId
                    }}
                }
            });
            // The divider follows the slider and the price block added above. The slider has
            // paddings of 8 and 50 and a height of half of boundHeight. The price block uses a
            // six-span formatted label and an on/off favourite toggle keyed by FAV and ProdId.
            mainview.items.Add(getLine());

            // option control
            mainview.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    BackgroundColor = "#fefefe",
                    TPadding = new CMSThickness
                    {
                        Top = 20, Left = 10, Right = 10, Bottom = 5
                    }
                },
                items =
                {
                    new CMSeCommMainPageItem
                    {
                        // The size heading sits in its own stack with an asymmetric TPadding (top
                        // 20, sides 10, bottom 5), so it sits close to the option buttons below
                        // it.
                        itemType = enum_itemType.label,
                        label = new CMSLabel
                        {   Text = "尺码", FontSize = oldPriceFontSize, FontAttributes= CMSFontAttributes.Bold,
                            TextColor = "#202020"
                        }
                    }
                }
            });

            // The option row uses a small top padding of 5 and no bottom padding, and it shares
            // the background of the heading above.
            mainview.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    BackgroundColor = "#fefefe",
                    TPadding = new CMSThickness
                    {
                        Top = 5, Left = 5, Right = 5, Bottom = 0
                    }
                },
                items =
                {
                    new CMSeCommMainPageItem
                    {
                        // ControlID prodOp is the name the add-to-cart and buy-now commands refer
                        // to through opctrlid. Renaming it here without updating those commands
                        // breaks the link. Each of the six buttons has a display Text and a
                        // separate Value, such as S and S_BLACK. The first two buttons are 80 wide
                        // and the rest are 60 wide.
                        ControlID = "prodOp",
                        itemType = enum_itemType.GroupOptionButtons,
                        groupbutton = new CMSGroupButton()
                        {
                            Spacing =  12,
                            Buttons = {
                                new CMSOptionButton() { Text = "S", dHeight=30, dWidth = 80, Value = "S_BLACK", ToolTipText="", BackgroundColor="#00000000"  },
                                new CMSOptionButton() { Text = "M", dHeight=30, dWidth = 80, Value = "M_BLACK", ToolTipText=""  , BackgroundColor="#00000000"   },
                                new CMSOptionButton() { Text = "L", dHeight=30, dWidth = 60, Value = "L_BLACK", ToolTipText=""   , BackgroundColor="#00000000"  },
                                new CMSOptionButton() { Text = "XL", dHeight=30, dWidth = 60, Value = "XL_BLACK", ToolTipText=""     , BackgroundColor="#00000000" },
                                new CMSOptionButton() { Text = "XXL", dHeight=30, dWidth = 60, Value = "XXL_BLACK", ToolTipText=""     , BackgroundColor="#00000000" },
                                new CMSOptionButton() { Text = "XXXL", dHeight=30, dWidth = 60, Value = "XXXL_BLACK", ToolTipText=""     , BackgroundColor="#00000000" },
                            }
                        }
                    }
                }
            });
            // A divider between the size options and the description block.
            mainview.items.Add(getLine());

            // description 
            mainview.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    BackgroundColor = "#fefefe",
                    VerticalOptions= enum_LayoutOptions.FillAndExpend,
                    TPadding = new CMSThickness
                    {
                        Top = 20, Left = 10, Right = 10, Bottom = 10
                    }
                },
                items =
                {
                    new CMSeCommMainPageItem
                    {
                        // The description label wraps by word and uses explicit newline characters
                        // to break the lines.
                        itemType = enum_itemType.label,
						label = new CMSLabel {
							Text = "产品资料\n啊还是短发卡何方哈市的开发和阿克\n苏河地方可怜啊阿索朗多吉开发；\n拉萨的肌肤阿萨德来访即可阿\n隆索分俩说；独立房间看\n啊还是短发卡何方哈市的开发和阿克\n苏河地方可怜啊阿索朗多吉开发；\n拉萨的肌肤阿萨德来访即可阿\n隆索分俩说；独立房间看",

						FontSize=14, TextColor= "#808080", LineBreakMode= CMSLineBreakMode.WordWrap}
                        }
                }
            });

            // A final divider closes the description section.
            mainview.items.Add(getLine());
            // An empty 70-high stack at the end of the scrolling content adds extra room below the
            // last visible section.
            mainview.items.Add(new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout= new CMSStackLayout { HeightRequest=70 } });

            // Serialization runs only after mainview has received all its children, so the slider,
            // price block, options and description are all part of the returned page.
            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }


        public static eCommMainPage getMap(double boundHeight, double boundWidth)
        {
            // Builds a map page: a full-size root stack holding one map item with a single
            // annotation, with the page header shown.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "BaiduMap";
            displayObj.hideHeader = false;


            // Need this to atleast have one child to wrap the rest of the container
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            
            // The map is 200 high and as wide as boundWidth.
            CMSeCommMainPageItem map = new CMSeCommMainPageItem();
            map.itemType = enum_itemType.map;
            map.map = new CMSMap();
            map.map.HeightRequest = 200;
            map.map.WidthRequest = boundWidth;
			// The map receives one DataStruc_MapAnno with a latitude, longitude, title and
			// subtitle. Further markers would be added to the same annos list.
			map.map.annos.Add (new DataStruc_MapAnno {
				lat = 3.024153, lon = 101.615895, title="Sample Trading Co"
				, subtitle="1 Example Road"
			} );
            // The map is added to the stack before the stack goes into the page. The order does
            // not matter, because serialization comes last.
            stackLayout.items.Add(map);

            displayObj.items.Add(stackLayout);
            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static CMSeCommMainPageItem getCatIcon(double boundHeight, double boundWidth, string strImg, string strName)
        {
            // This size is meant to fit three icons into the area beside the category tab column.
            // getCategoryPage gives the tabs a quarter of the width, leaving three quarters. The
            // 80 matches the row's left and right padding of 20 each plus two 20-unit gaps between
            // three icons. For example, boundWidth 360 gives (270 − 80) / 3 ≈ 63.3. A boundWidth
            // below about 107 makes the size negative.
            double size = (boundWidth / 4*3 - 80) / 3;
            return new CMSeCommMainPageItem{ itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout
                {
                    WidthRequest= size ,
                    VerticalOptions= enum_LayoutOptions.FillAndExpend,
                    Padding=0,
                    Spacing=  5,
                    Orientation= CMSStackOrientation.Vertical
                },
                items= {
                    new CMSeCommMainPageItem { itemType= enum_itemType.image, image= new CMSImage { Source= strImg
                                                                                                ,Aspect= CMSImageAspect.AspectFill,
                                                                                                WidthRequest=size, HeightRequest= size}
                    },
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel {
                            Text = strName, FontSize = 11, FontAttributes= CMSFontAttributes.None, HorizontalOptions= enum_LayoutOptions.CenterAndExpend,
							TextColor="#202020", LineBreakMode= CMSLineBreakMode.TailTruncation
                        }
                    }
			}
            };
        }

        public static CMSeCommMainPageItem get1Row(double boundHeight, double boundWidth)
        {
            // Builds one category row: a horizontal stack with padding 20 on the left, top and
            // right, spacing 20, and three icons from getCatIcon. The first icon's name contains a
            // newline, while the label in getCatIcon uses TailTruncation.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    VerticalOptions= enum_LayoutOptions.FillAndExpend,
                    TPadding = new CMSThickness
                    {
                        Left = 20, Top = 20, Right = 20, Bottom = 0
                    },
                    Spacing= 20,
                    Orientation= CMSStackOrientation.Horizontal
                },
                items =
                {
                    getCatIcon(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/cat3.png", "睡衣家居服\n睡衣家居服") ,
                    getCatIcon(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/cat6.png", "子分类名") ,
                    getCatIcon(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/cat8.png", "子分类名") 
                }
            };
        }

        public static CMSTab getTab(double boundHeight, double boundWidth, string strTabName, string strOnUrlComm, bool bIsSelected=false)
        {
            // Builds a tab for the left-hand category strip. Normal and selected states share
            // oldPriceFontSize and differ in colours: the selected tab gets a green line and a
            // light background. TabHeight is an eighth of the width; for example, boundWidth 360
            // gives 45. bIsSelected defaults to false.
            return new CMSTab
            {
                FontSize= oldPriceFontSize, SelectedFontSize= oldPriceFontSize, SelectedLineColor = "#3CB371",
                SelectedTextColor = "#151212" ,SelectedBgColor = "#fefefe",
                SelectedFontAttributes = CMSFontAttributes.None,
                Text = strTabName, TextColor = "#404040",
                LineColor = "#f4f4f4", BgColor = "#f4f4f4", FontAttributes = CMSFontAttributes.None, TabHeight = boundWidth / 8, OnUrlComm = strOnUrlComm,
                IsSelected= bIsSelected
            };
        }

        public static eCommMainPage getCategoryPage(double boundHeight, double boundWidth)
        {
            // Builds the category page: a list view with a left tab column and six identical rows
            // of category icons.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "示例国际商城［分类］";
            displayObj.hideHeader = false;

            CMSeCommMainPageItem lv = new CMSeCommMainPageItem();
            lv.itemType = enum_itemType.listview;
            lv.listview = new CMSListView();
            lv.listview.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.footerLoadingText = "用力加载中。。。";
            lv.listview.HasUnevenRows = true;
            lv.listview.IsPullToRefreshEnabled = true;
            lv.listview.SeparatorVisibility = 1;
            lv.listview.BackgroundColor = "#fefefe";
            lv.listview.FirstPageUrl = "";
            // TabsEnabled is true and TabsType is Left, so the tabs object assigned next is shown
            // as a vertical column rather than across the top.
            lv.listview.TabsEnabled = true;
            lv.listview.TabsType = enum_CMSTabsType.Left;
            lv.listview.AllowsSelection = false;

            lv.tabs = new CMSMainTab();
            lv.tabs.BackgroundColor = "#f4f4f4";
            lv.tabs.SeparatorThickness = 1;
            lv.tabs.SeparatorColor = "#fefefe";
            // The tab column is as tall as the bound height and a quarter of the width. For
            // example, a bound size of 360 by 640 gives a column 90 wide and 640 tall. getCatIcon
            // relies on the remaining three quarters.
            lv.tabs.dHeight = (float)boundHeight;
            lv.tabs.dWidth = (float)boundWidth / 4;
            // The first three tabs share the same text and an empty command. They are separate
            // objects because getTab allocates a new CMSTab on each call.
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "主分类名称", ""));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "主分类名称", ""));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "主分类名称", ""));

            // Only this fourth tab passes true, so it is the single tab that starts selected.
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "女装", "", true));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "男装", ""));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "箱包", ""));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "运动户外", ""));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "母婴", ""));
            lv.tabs.Tabs.Add(getTab(boundHeight, boundWidth, "美妆", ""));

            // Six calls give six separate rows with the same three icons each.
            lv.items.Add(get1Row(boundHeight, boundWidth));
            lv.items.Add(get1Row(boundHeight, boundWidth));
            lv.items.Add(get1Row(boundHeight, boundWidth));
            lv.items.Add(get1Row(boundHeight, boundWidth));
            lv.items.Add(get1Row(boundHeight, boundWidth));
            lv.items.Add(get1Row(boundHeight, boundWidth));
            displayObj.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }


        public static CMSeCommMainPageItem getOutlet(double boundHeight, double boundWidth, string imgSource, string strName, string OnUrlComm)
        {

            // Four outlets share a row. 25 equals the row's left and right padding of 5 each plus
            // three 5-unit gaps between four items. For example, boundWidth 360 gives (360 − 25) /
            // 4 = 83.75 for both the width and the square icon height.
            double size = (boundWidth-25) / 4;
            double iconHeight = size;
            double labelHeight = 30;
            // Each outlet is a vertical stack with spacing 5: an AspectFill image of size by size,
            // then a bold centred name label of the same width and 30 high. The image and the
            // label both carry the same OnUrlComm, so changing one command means changing both.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    VerticalOptions = enum_LayoutOptions.FillAndExpend,
                    WidthRequest= size,
                    Padding = 0,
                    Spacing = 5
                },
                items =
                {
                        new CMSeCommMainPageItem
                        {
                            itemType = enum_itemType.image,
                            image = new CMSImage
                            {
                                Aspect= CMSImageAspect.AspectFill,
                                WidthRequest= size,
                                HeightRequest= iconHeight,
                                Source = imgSource,
                                OnUrlComm=OnUrlComm
                            }
                        },
                        new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                            {   Text = strName, TextColor= "#404040",
                                FontAttributes = CMSFontAttributes.Bold,
                                FontSize = oldPriceFontSize,
                                HorizontalTextAlignment= CMSTextAlignment.Center,
                                WidthRequest=size,
                                HeightRequest= labelHeight,
                                OnUrlComm=OnUrlComm
                            }
                        }
                }
            };
        }

        public static eCommMainPage getOutletListing(double boundHeight, double boundWidth)
        {
            // size and labelHeight repeat the calculations in getOutlet, so each row's
            // HeightRequest fits one outlet. If either method changes its formula, the other must
            // change too.
            double size = (boundWidth - 25) / 4;
            double labelHeight = 30;

            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "示例国际商城";
            displayObj.hideHeader = false;

            // The checkout toolbar button is added without keyData, unlike on the product details
            // page.
            displayObj.toolbars.Add(new CMSToolbarButton { toolbarType = enum_toobarType.Checkout });

            CMSeCommMainPageItem lv = new CMSeCommMainPageItem();
            lv.itemType = enum_itemType.listview;
            lv.listview = new CMSListView();
            lv.listview.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.footerLoadingText = "用力加载中。。。";
            lv.listview.HasUnevenRows = true;
            lv.listview.IsPullToRefreshEnabled = true;
            lv.listview.SeparatorVisibility = 1;
            lv.listview.BackgroundColor = "#f4f4f4";
            lv.listview.FirstPageUrl = "";
            lv.listview.NextPageUrl = "";
            // SearchBarEnabled is set to true, and the list view gets the searchbar object
            // assigned just below. The NextPageUrl and FirstPageUrl values are left empty.
            lv.listview.SearchBarEnabled = true;

			// The search bar has placeholder text, uses descColor for its text and has an empty
			// searchUrl.
			lv.searchbar = new CMSSearchBar {
				Placeholder="姓名搜索", vTextColor= descColor , searchUrl=""
			};
            // Each row is a horizontal stack of four outlets. Its height is size + labelHeight +
            // 5; for example, boundWidth 360 gives 83.75 + 30 + 5 = 118.75. TPadding of 5 on the
            // left, top and right matches the 25 taken off the width.
            lv.items.Add( new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Orientation= CMSStackOrientation.Horizontal,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    Spacing= 5,
                    HeightRequest= size + labelHeight + 5,
                    TPadding = new CMSThickness { Left=5, Top = 5, Right=5, Bottom=0}
                },
                items = {
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","王小明",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","李晓红",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","刘先生",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","示例科技有限公司","")
                }
            });

			// Second row, with the same layout settings as the first. Only the names passed to
			// getOutlet differ.
			lv.items.Add( new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Orientation= CMSStackOrientation.Horizontal,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    Spacing= 5,
                    HeightRequest= size + labelHeight + 5,
                    TPadding = new CMSThickness { Left=5, Top = 5, Right=5, Bottom=0}
                },
                items = {
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","周一鸣",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","孙文静",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","吴小飞",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people2.png","郑雨欣","")
                }
            });
			// Third row, same layout again, using a different image file for all four outlets.
			lv.items.Add( new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Orientation= CMSStackOrientation.Horizontal,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    Spacing= 5,
                    HeightRequest= size + labelHeight + 5,
                    TPadding = new CMSThickness { Left=5, Top = 5, Right=5, Bottom=0}
                },
                items = {
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people.png","鲜果水果城",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people.png","赵先生",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people.png","一流火锅",""),
                    getOutlet(boundHeight, boundWidth, "http://www.demo-shop.example/app/test/images/people.png","诚信旅游","")
                }
            });


            // The list view is added to the page directly, with no root stack around it.
            displayObj.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static CMSeCommMainPageItem getColumnTitle()
        {
            // Builds the 30-high grey header for the hierarchy list. The first label has
            // HorizontalOptions Start and the second has EndAndExpend, which pushes the second
            // label to the right edge of the horizontal stack. TPadding keeps 10 on each side.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    HeightRequest = 30,
                    BackgroundColor = "#c0c0c0",
                    TPadding= new CMSThickness { Left=10, Right=10 },
                    Orientation= CMSStackOrientation.Horizontal
                },
                items =
                {
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                    {   FontSize = oldPriceFontSize,
                        Text = "（直接推荐人）姓名／所属子公司",
                        HorizontalOptions = enum_LayoutOptions.Start,
                        VerticalOptions= enum_LayoutOptions.CenterAndExpend
                    }
                    },
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                    {
                        FontSize = oldPriceFontSize,
                        Text = "总下线人数",
                        HorizontalOptions = enum_LayoutOptions.EndAndExpend,
                        VerticalOptions= enum_LayoutOptions.CenterAndExpend,
                    }
                    },
                }
            };
        }
        public static CMSeCommMainPageItem getSummary()
        {
            // Builds a 100-high summary block holding one centred formatted label. Its two lines
            // each consist of a caption span at size 14, a bold count span in priceFontSize and a
            // red colour, and a unit span that ends with a newline.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    HeightRequest= 100
                },
                items =
                {
                    new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                    {
                        FormattedText = new CMSFormattedText {
                            Spans = {
      									new CMSSpan { Text = "直接推荐人数 ", FontSize = 14, ForegroundColor= "#404040" },
      									new CMSSpan { Text = "132", FontSize = priceFontSize, ForegroundColor = "#DC143C", FontAttributes = CMSFontAttributes.Bold },
      									new CMSSpan { Text = " 人\n", FontSize = 14, ForegroundColor = "#404040" },
      									new CMSSpan { Text = "间接推荐人数 ", FontSize = 14 , ForegroundColor = "#404040" },
      									new CMSSpan { Text = "618", FontSize = priceFontSize , ForegroundColor = "#DC143C", FontAttributes = CMSFontAttributes.Bold},
      									new CMSSpan { Text = " 人\n", FontSize = 14, ForegroundColor = "#404040" }
                            }
                        },
                        HorizontalOptions = enum_LayoutOptions.CenterAndExpend,
                        VerticalOptions = enum_LayoutOptions.CenterAndExpend
                    }
                    }
                }
            };
        }

        public static CMSeCommMainPageItem getRecord()
        {
            // Builds one record row, 50 high with a light background. On the left is a two-span
            // label: a bold name, a newline, then a grey company name. On the right, pushed over
            // by EndAndExpend, is a red count followed by a small grey unit.
            CMSeCommMainPageItem row = new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    BackgroundColor = "#fefefe",
                    HeightRequest=50,
                    TPadding = new CMSThickness { Left=10, Right=10 },
                    Orientation = CMSStackOrientation.Horizontal},
                    items =
                    {
                        new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                        {
                            FormattedText = new CMSFormattedText {
                                Spans = {
      									new CMSSpan { Text = "王丽娟\n", FontSize = oldPriceFontSize, FontAttributes = CMSFontAttributes.Bold, ForegroundColor = "#FF6347" },
      									new CMSSpan { Text = "示例网络科技有限公司", FontSize = oldPriceFontSize, ForegroundColor = "#c0c0c0" },
                                }
                        },
                        HorizontalOptions = enum_LayoutOptions.Start,
      					VerticalOptions = enum_LayoutOptions.CenterAndExpend
                                }
                        },
                        new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel
                        {
                            FormattedText = new CMSFormattedText {
                                Spans = {
      									new CMSSpan { Text = "23", FontSize = descFontSize ,ForegroundColor = "#DC143C"},
      									new CMSSpan { Text = " 人", FontSize = oldPriceFontSize, ForegroundColor = "#c0c0c0" },
                                }
                        },
                        HorizontalOptions = enum_LayoutOptions.EndAndExpend,
                        VerticalOptions = enum_LayoutOptions.CenterAndExpend
                    }
                        }
                    }
            };

            // The row is wrapped in a grey stack 50.5 high, so 0.5 units of height are left beyond
            // the row's own 50. In that space the outer grey background can show, giving a thin
            // divider below each record.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    HeightRequest = 50.5,
                    BackgroundColor = "#c0c0c0"
                }, items = { row }
            };
        }
        public static eCommMainPage getHeirarchyReport(double boundHeight, double boundWidth)
        {

            // Builds the hierarchy page with the header shown: a list view with a search bar, then
            // one summary, one column header and three sample records.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "我的关系图";
            displayObj.hideHeader = false;

            CMSeCommMainPageItem lv = new CMSeCommMainPageItem();
            lv.itemType = enum_itemType.listview;
            lv.listview = new CMSListView();
            lv.listview.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            lv.listview.footerLoadingText = "用力加载中。。。";
            lv.listview.HasUnevenRows = true;
            lv.listview.IsPullToRefreshEnabled = true;
            lv.listview.SeparatorVisibility = 1;
            lv.listview.BackgroundColor = "#fefefe";
            lv.listview.FirstPageUrl = "";
            lv.listview.NextPageUrl = "";
            // The search bar setup matches the outlet listing page except for the placeholder
            // text.
            lv.listview.SearchBarEnabled = true;

            lv.searchbar = new CMSSearchBar
            {
                Placeholder = "搜索", vTextColor = descColor, searchUrl = ""
            };

            // Rows appear in the order they are added: the summary first, then the column titles,
            // then the records. Each getRecord call returns its own instances.
            lv.items.Add(getSummary());
            lv.items.Add(getColumnTitle());
            lv.items.Add(getRecord());
            lv.items.Add(getRecord());
            lv.items.Add(getRecord());

            displayObj.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }



        public static eCommMainPage StartUpSPImgSlider(double boundHeight, double boundWidth)
        {

            // Builds a start-up page with the header hidden: one image slider in a full-size root
            // stack. Each of its four pages opens a web page command.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "ImageSlider Test";
            displayObj.hideHeader = true;

            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            displayObj.items.Add(stackLayout);


            CMSeCommMainPageItem image = new CMSeCommMainPageItem();
            image.itemType = enum_itemType.imageslider;
            image.imageslider = new CMSImageSlider();



                // dItemPadding 8 and dContentPadding 50 are the same values the product details
                // slider uses.
                image.imageslider.dItemPadding = 8;
                image.imageslider.dContentPadding = 50;
                // autoSwitchSec is set to 3 seconds. No other slider in this class sets it, so
                // this is the only auto-advancing slider here.
                image.imageslider.autoSwitchSec = 3f;
                // The slider is half of boundHeight tall and the full width. For example, 360 by
                // 640 gives a 360 by 320 slider. pcHeight is 18.
                image.imageslider.dHeight = (float)boundHeight/2;
                image.imageslider.dWidth = (float)boundWidth;
                image.imageslider.pcHeight = 18;
                    // Each page's command passes its target address as a percent-encoded query
                    // value, so characters such as ':' and '/' inside it do not split the command.
                    image.imageslider.Pages.Add(new CMSImageSliderPage 
                    { imageUrl = "http://www.demo-shop.example/app/test/images/p1.jpg", OnUrlComm = "mbzmod:webpage?url=http%3A%2F%2Fwww.baidu.com" }
                    );
                    image.imageslider.Pages.Add(new CMSImageSliderPage
                    { imageUrl = "http://www.demo-shop.example/app/test/images/p2.jpg", OnUrlComm = "mbzmod:webpage?url=http%3A%2F%2Fapp.demo-shop.example%2Fen%2Fmenu%2Findex%2F59" }
                    );
                    image.imageslider.Pages.Add(new CMSImageSliderPage
                    { imageUrl = "http://www.demo-shop.example/app/test/images/p3.jpg", OnUrlComm = "mbzmod:webpage?url=http%3A%2F%2Fwww.demo-shop.example" }
                    );
                    image.imageslider.Pages.Add(new CMSImageSliderPage
                    { imageUrl = "http://www.demo-shop.example/app/test/images/p4.jpg", OnUrlComm = "mbzmod:webpage?url=http%3A%2F%2Fwww.demo-shop.example" }
                    );

            // The slider is attached to the root stack, which is already in the page, before the
            // round trip runs.
            stackLayout.items.Add(image);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static eCommMainPage getLvWithTab(double boundHeight, double boundWidth)
        {

            // Builds a template page whose list view has a tab strip with only one tab and no
            // rows.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "［模版］";
            displayObj.hideHeader = false;

            // Need this to atleast have one child to wrap the rest of the container
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            displayObj.items.Add(stackLayout);

            // The list view and its tabs are set with one object initializer. The tab strip is 50
            // high and the full width. Its single tab sets no IsSelected and no TabHeight, so
            // those keep whatever defaults CMSTab has.
            CMSeCommMainPageItem lv = new CMSeCommMainPageItem
            {
                itemType = enum_itemType.listview,
                listview = new CMSListView
                {
                    VerticalOptions = enum_LayoutOptions.FillAndExpend,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    footerLoadingText = "用力加载中。。。",
                    HasUnevenRows = true,
                    IsPullToRefreshEnabled = true,
                    SeparatorVisibility = 1,
                    BackgroundColor = "#f4f4f4",
                    TabsEnabled = true
                },
                tabs = new CMSMainTab
                {
                    BackgroundColor = "#fefefe",
                    dHeight = 50,
                    dWidth = (float)boundWidth,
                    Tabs = { new CMSTab {FontSize=14, SelectedFontSize=14, SelectedLineColor = "#FA8080", SelectedTextColor = "#FA8080"
                                    , SelectedFontAttributes = CMSFontAttributes.Bold, Text = "总销售额", TextColor = "#404040", FontAttributes=CMSFontAttributes.Bold } }
                }
            };

            // The list is added to the root stack. Its rows collection stays empty.
            stackLayout.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        static CMSeCommMainPageItem getSingleItem(double boundWidth, double boundHeight, string prodImg, string strPrice, string strDiscountedPrice, string strDesc)
        {
            // Two cards share a row. 15 equals the row's left and right padding of 5 each plus one
            // 5-unit gap. Note that this helper and the two row builders take boundWidth before
            // boundHeight, the reverse of the page builders. For example, boundWidth 360 gives
            // (360 − 15) / 2 = 172.5.
            double size = (boundWidth - 15) / 2;
            // The image is 1.3 times as tall as it is wide. For example, 172.5 gives 224.25.
            double imageHeight = size * 1.3;
            // The text area is 30 percent of the image height. For example, 224.25 gives 67.275.
            double textHeight = imageHeight * 0.3;
            // The card's total height is the image plus the text area. For example, 224.25 +
            // 67.275 = 291.525. This is requested on the outer stack, so the text must fit in the
            // remaining space.
            double totalH = imageHeight + textHeight;
            // The card is a vertical stack with no padding or spacing: the image on top, then a
            // padded text panel. The labels in the panel are size − 10 wide, matching the panel's
            // padding of 5 on each side. The first label joins a currency sign, the discounted
            // price and the struck former price. The second starts with a red tag span before the
            // description.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Orientation = CMSStackOrientation.Vertical,
                    HeightRequest = totalH,
                    WidthRequest = size,
                    Padding = 0,
                    Spacing = 0,
                },
                items =
                {
                    new CMSeCommMainPageItem
                    {
                        // AspectFill fills the size by imageHeight frame while keeping the
                        // picture's proportions, so pictures with a different shape are cropped
                        // rather than stretched.
                        itemType = enum_itemType.image,
                        image = new CMSImage
                        {
                            Source = prodImg, Aspect = CMSImageAspect.AspectFill, WidthRequest = size, HeightRequest = imageHeight
                        }
                    },
                    new CMSeCommMainPageItem { itemType = enum_itemType.stacklayout, slayout = new CMSStackLayout
                    {   Padding = 5, BackgroundColor = "#fefefe", VerticalOptions= enum_LayoutOptions.FillAndExpend, HorizontalOptions= enum_LayoutOptions.FillAndExpend},
                        items = {
                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { WidthRequest=size-10, FormattedText = new CMSFormattedText { Spans= {
                                                    new CMSSpan { Text="¥", FontSize=oldPriceFontSize },
                                                    new CMSSpan { Text=strDiscountedPrice+" ", FontSize=descFontSize },
                                                    new CMSSpan { Text="¥" + strPrice, FontSize=oldPriceFontSize , ForegroundColor=oldPriceColor, IsStrikeThrough=true }
                                            }}
                                        }},

                            new CMSeCommMainPageItem { itemType = enum_itemType.label, label = new CMSLabel { VerticalOptions= enum_LayoutOptions.CenterAndExpend, WidthRequest=size-10, FormattedText = new CMSFormattedText { Spans= {
                                                    new CMSSpan { Text="促销", FontSize=11, BackgroundColor="#F02020", ForegroundColor="#fefefe"},
                                                    new CMSSpan { Text=" "+strDesc, FontSize=oldPriceFontSize, ForegroundColor="#606060"}
                                                }}
                                            }}
                        }}

                }
            };

        }
        /// <summary>
        /// Puts two cards in a horizontal row with TPadding of 5 on the left, top and right and
        /// spacing 5. These are the values that getSingleItem subtracts as 15. The arguments must
        /// be passed as boundWidth, boundHeight, then four values for each card.
        /// </summary>
        public static CMSeCommMainPageItem get2ItemsPerRow( double boundWidth, double boundHeight, string prodImg1, string strPrice1, string strDiscountedPrice1, string strDesc1
                                , string prodImg2, string strPrice2, string strDiscountedPrice2, string strDesc2)
        {
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    TPadding= new CMSThickness { Left=5, Top=5, Right=5, Bottom=0},
                    Spacing = 5,
                    BackgroundColor= "#f4f4f4",
                    Orientation= CMSStackOrientation.Horizontal
                },
                items =
                {
                 getSingleItem(boundWidth, boundHeight, prodImg1, strPrice1, strDiscountedPrice1, strDesc1),
                 getSingleItem(boundWidth, boundHeight, prodImg2, strPrice2, strDiscountedPrice2, strDesc2)
                }

            };
        }

        /// <summary>
        /// Uses the same row settings as get2ItemsPerRow but with one card. The card keeps the half
        /// width computed in getSingleItem, so it fills one column and the rest of the row is left
        /// empty.
        /// </summary>
        public static CMSeCommMainPageItem get1ItemPerRow( double boundWidth, double boundHeight, string prodImg1, string strPrice1, string strDiscountedPrice1, string strDesc1)
        {
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    TPadding= new CMSThickness { Left=5, Top=5, Right=5, Bottom=0},
                    Spacing = 5,
                    BackgroundColor= "#f4f4f4",
                    Orientation= CMSStackOrientation.Horizontal
                },
                items =
                {
                 getSingleItem(boundWidth, boundHeight, prodImg1, strPrice1, strDiscountedPrice1, strDesc1)
                }

            };
        }


        public static eCommMainPage getProductListing(double boundHeight, double boundWidth)
        {

            // Builds the product listing page: a root stack holding a list view with two rows of
            // two cards and a final row of one card.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "［模版］";
            displayObj.hideHeader = false;

            // Need this to atleast have one child to wrap the rest of the container
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            displayObj.items.Add(stackLayout);

            CMSeCommMainPageItem lv = new CMSeCommMainPageItem
            {
                itemType = enum_itemType.listview,
                listview = new CMSListView
                {
                    VerticalOptions = enum_LayoutOptions.FillAndExpend,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    footerLoadingText = "用力加载中。。。",
                    HasUnevenRows = true,
                    IsPullToRefreshEnabled = true,
                    SeparatorVisibility = 1,
                    BackgroundColor = "#f4f4f4",
                }
            };

            // single item 
            string prodImgSource = "http://www.demo-shop.example/app/test/images/p1.jpg";
            // Prices are passed as strings and placed into the card text as they are, with no
            // number formatting. getSingleItem adds the currency sign in front.
            string prodPrice = "319";
            string prodDiscountedPrice = "159";
            string prodDesc = "美特使榜尾｜黑色印图帅气圆领长袖卫衣";

            string prodImgSource2 = "http://www.demo-shop.example/app/test/images/p3.jpg";
            string prodPrice2 = "169";
            string prodDiscountedPrice2 = "85";
            string prodDesc2 = "美特使榜尾｜黑色印图帅气圆领长袖卫衣";

            // Both calls pass width first, matching the parameter order of get2ItemsPerRow.
            // Swapping them would size the cards from the height.
            lv.items.Add(get2ItemsPerRow(boundWidth, boundHeight, 
                    prodImgSource, prodPrice, prodDiscountedPrice, prodDesc, 
                    prodImgSource2, prodPrice2, prodDiscountedPrice2, prodDesc2));
            lv.items.Add(get2ItemsPerRow(boundWidth, boundHeight,
                    prodImgSource, prodPrice, prodDiscountedPrice, prodDesc,
                    prodImgSource2, prodPrice2, prodDiscountedPrice2, prodDesc2));

            // The last row holds a single card built from the first product's values.
            lv.items.Add(get1ItemPerRow(boundWidth, boundHeight,
                    prodImgSource, prodPrice, prodDiscountedPrice, prodDesc));

            stackLayout.items.Add(lv);

            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

        public static CMSeCommMainPageItem getMenu(string strTitle, string strOnUrlComm)
        {
            // Builds one menu entry: a stack with padding 14 holding a bold label at size 18. The
            // same command is set on both the stack and the label, so the two must be kept the
            // same when changing one of them.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 14,
                    OnUrlComm = strOnUrlComm
                },
                items =
                    {
                        new CMSeCommMainPageItem
                        {
                            itemType = enum_itemType.label,
                            label = new CMSLabel
                            {   Text = strTitle,
                                TextColor = "#fefefe",
                                FontSize = 18,
                                FontAttributes = CMSFontAttributes.Bold,
                                OnUrlComm = strOnUrlComm
                            }
                        }
                    }

            };
        }
        public static CMSeCommMainPageItem getMenuWithIcon(string strTitle, string strOnUrlComm, string strIcon)
        {
            // Like getMenu but horizontal, with spacing 10 and a 20 by 20 icon before the label.
            // The command is set on the stack and the label but not on the icon.
            return new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 14,
                    Spacing = 10,
                    OnUrlComm = strOnUrlComm,
                    Orientation = CMSStackOrientation.Horizontal
                },
                items =
                    {
                        new CMSeCommMainPageItem
                        {
                            // The icon uses AspectFit inside a fixed 20 by 20 square and is
                            // centred vertically against the larger text.
                            itemType = enum_itemType.image,
                            image = new CMSImage
                            {
                                WidthRequest=20,  HeightRequest=20,
                                Source = strIcon, Aspect= CMSImageAspect.AspectFit,
                                VerticalOptions= enum_LayoutOptions.Center
                            }
                        },
                        new CMSeCommMainPageItem
                        {
                            itemType = enum_itemType.label,
                            label = new CMSLabel
                            {   Text = strTitle,
                                TextColor = "#fefefe",
                                FontSize = 18,
                                FontAttributes = CMSFontAttributes.Bold,
                                OnUrlComm = strOnUrlComm
                            }
                        }
                    }

            };
        }




        public static eCommMainPage getMainMenu(double boundHeight, double boundWidth)
        {
            // Builds the side menu page: a root stack holding a dark list view of menu entries.
            // hideHeader is not set, so it keeps its default value.
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            displayObj.headerText = "Menu";

            // Need this to atleast have one child to wrap the rest of the container
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            displayObj.items.Add(stackLayout);

            // SeparatorVisibility is 0 here, unlike the value 1 used by the content lists,
            // together with a dark background.
            CMSeCommMainPageItem lv = new CMSeCommMainPageItem
            {
                itemType = enum_itemType.listview,
                listview = new CMSListView
                {
                    VerticalOptions = enum_LayoutOptions.FillAndExpend,
                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    footerLoadingText = "用力加载中。。。",
                    HasUnevenRows = true,
                    IsPullToRefreshEnabled = true,
                    SeparatorVisibility = 0,
                    BackgroundColor = "#404040",
                }
            };
            // The first row wraps an 80-high spacer and the first menu entry in one stack. This
            // pushes the first entry down while keeping it in a single list row.
            lv.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    Padding = 0,
                    Spacing = 0
                },
                items =
                {
                    new CMSeCommMainPageItem
                    {
                        itemType = enum_itemType.stacklayout,
                        slayout = new CMSStackLayout
                        {   HeightRequest = 80
                        }
                    },
                    getMenu("关于我们", "mbzmod:973")
                }
            });


            // Each remaining entry is its own list row built by getMenu. The order of these calls
            // is the order of the menu.
            lv.items.Add(getMenu("联络我们", "mbzmod:976"));

			lv.items.Add(getMenu("提交审核表", "mbzmod:1411"));

            lv.items.Add(getMenu("注册会员", "mbzmod:917"));
            lv.items.Add(getMenu("My Wallet", "mbzmod:823"));

			lv.items.Add(getMenu("视频", "mbzmod:977"));
			lv.items.Add(getMenu("相架", "mbzmod:974"));
			lv.items.Add(getMenu("信息", "mbzmod:975"));

            stackLayout.items.Add(lv);
            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }



        public static eCommMainPage getHome(double boundHeight, double boundWidth)
        {
            CMSeCommMainPage displayObj = new CMSeCommMainPage();
            // Builds the home page: a 20-high coloured strip above a slider that fills the rest of
            // the bound height.
            displayObj.headerText = "示例管理";

            // Need this to atleast have one child to wrap the rest of the container
            CMSeCommMainPageItem stackLayout = new CMSeCommMainPageItem();
            stackLayout.itemType = enum_itemType.stacklayout;
            stackLayout.slayout = new CMSStackLayout();
            stackLayout.slayout.Padding = 0;
            stackLayout.slayout.Spacing = 0;
            stackLayout.slayout.VerticalOptions = enum_LayoutOptions.FillAndExpend;
            stackLayout.slayout.HorizontalOptions = enum_LayoutOptions.FillAndExpend;
            displayObj.items.Add(stackLayout);
            // The strip is an empty stack coloured only by its background.
            stackLayout.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.stacklayout,
                slayout = new CMSStackLayout
                {
                    HeightRequest = 20,
                    BackgroundColor= "#bc2424"
                }
            });
            // The slider height is boundHeight minus 20, so the strip and the slider together fill
            // the bound height. For example, 640 gives 620. pcHeight is 0, and all three pages
            // show the same image with the same command.
            stackLayout.items.Add(new CMSeCommMainPageItem
            {
                itemType = enum_itemType.imageslider,
                imageslider = new CMSImageSlider
                {
                    dHeight = ((float)boundHeight-20), dWidth = (float)boundWidth, pcHeight = 0,

						Pages =
						{
							new CMSImageSliderPage() { imageUrl = "http://demo-shop.example/app/test/images/homebg.png", OnUrlComm="mbzmod:mmauto" },
							new CMSImageSliderPage() { imageUrl = "http://demo-shop.example/app/test/images/homebg.png", OnUrlComm="mbzmod:mmauto" },
							new CMSImageSliderPage() { imageUrl = "http://demo-shop.example/app/test/images/homebg.png", OnUrlComm="mbzmod:mmauto" }
                    }
                }
            });
            // Same round trip as the other page builders. The result is a new eCommMainPage with
            // the strip and the slider.
            string strJSon = JsonConvert.SerializeObject(displayObj);
            return JsonConvert.DeserializeObject<eCommMainPage>(strJSon);
        }

	}
}
