/*
 * Builds a scrollable strip of CategoryTabView tabs from an ecMainTab model, framed by top and
 * bottom separator lines. A click on a tab's button sets SelectedCategory to that tab's model
 * entry. The property's change callback then clears Selected on the old tab, sets it on the new
 * one and scrolls the new tab into view. _tabs links each tab view to its model entry and is the
 * only state shared between building, clicking and scrolling. A model with no tabs yields empty
 * content and no scroll view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Tortarex;
using Exx.Services.CustomControls;

namespace ShopExample
{
    public class CMSCategoryView : ContentView
    {
        public static readonly BindableProperty LowerBackgroundColorProperty =
                        BindableProperty.Create("LowerBackgroundColor", typeof(Color), typeof(CMSCategoryView), default(Color), defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Tabs are matched by reference against the old and new values. A new value that is absent
        /// from _tabs, or null, only clears the old tab. If one model entry backs several tabs,
        /// only the first matching tab is selected.
        /// </summary>
        public static readonly BindableProperty SelectedCategoryProperty =
                       BindableProperty.Create("SelectedCategory", typeof(ecTab), typeof(CMSCategoryView), null, propertyChanged: (bindable, oldValue, newValue) =>
                        {
                            var view = (CMSCategoryView)bindable;
                            var oldTab = view._tabs.Where(kvp => kvp.Value == oldValue);
                            var newTab = view._tabs.Where(kvp => kvp.Value == newValue);
                            if (oldTab.Any())
                            {
                                oldTab.First().Key.Selected = false;
                            }
                            if (newTab.Any())
                            {
                                newTab.First().Key.Selected = true;
                                // Scrolling happens only when the new value matched a tab, and
                                // only after Selected is set, because ScrollToSelectedTab finds
                                // its target through SelectedTab.
                                view.ScrollToSelectedTab();
                            }
                        }, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Chosen per view at construction. Horizontal gives a row with underlines and thin
        /// dividers; Vertical gives a column with side bars and separator gaps.
        /// </summary>
        public enum enum_Orientation
        {
            Horizontal = 0,
            Vertical = 1
        }
                        
        /// <summary>
        /// The key is the tab view and the value is the model entry it shows; the map is filled
        /// while the button stacks are built.
        /// </summary>
        readonly Dictionary<CategoryTabView, ecTab> _tabs;
        readonly ecMainTab _model;        
        readonly ScrollView _scrollView;
        CMSCategoryView.enum_Orientation _TabsOrientation;

        public CMSCategoryView(ecMainTab model, CMSCategoryView.enum_Orientation tabsOrientation)
        {
            _tabs = new Dictionary<CategoryTabView,ecTab>();
            _TabsOrientation = tabsOrientation;

            // With no tabs the view stops here, leaving _model and _scrollView null. _tabs stays
            // empty, so selection changes do nothing.
            if (!model.Tabs.Any())
            {
                Content = new ContentView();
                return;
            }

            // This must be set before the stacks are built, because GetButtonsVerticalStack reads
            // the separator color and thickness from _model.
            _model = model;

            // Heights and colors come from the model; these two lines frame the scrolling strip
            // above and below.
            BoxView _TopSeperator=new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = model.TopLineThickness,
                BackgroundColor = GlobalFunc.HexColorCode2Color(model.TopLineColor)
            };
            BoxView _BottomSeperator = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = model.BottomLineThickness,
                BackgroundColor = GlobalFunc.HexColorCode2Color(model.BottomLineColor)
            };
            // Only the vertical scroll view sets its own background; both take their size from the
            // model's dWidth and dHeight.
            if (_TabsOrientation == enum_Orientation.Horizontal)
            {
                _scrollView = new Tortarex.ecScrollView
                {

                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    Orientation = ScrollOrientation.Horizontal,
                    WidthRequest = model.dWidth,
                    HeightRequest = model.dHeight,
                    Content = GetButtonsHorizontalStack(model.Tabs)
                };
            } else
            {
                _scrollView = new Tortarex.ecScrollView
                {

                    HorizontalOptions = enum_LayoutOptions.FillAndExpend,
                    Orientation = ScrollOrientation.Vertical,
                    BackgroundColor = model.BackgroundColor,
                    WidthRequest = model.dWidth,
                    HeightRequest = model.dHeight,
                    Content = GetButtonsVerticalStack(model.Tabs)
                };
            }

            var stackLayout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                BackgroundColor = GlobalFunc.HexColorCode2Color(model.BackgroundColor),
                Children = { _TopSeperator, _scrollView, _BottomSeperator }

            };


            Content = stackLayout;
        }

        /// <summary>
        /// The layout's background is the separator color, and its spacing and bottom padding equal
        /// the separator thickness, so the gaps show as lines. With thickness 1 and three tabs,
        /// there are two 1-unit lines between tabs and one below the last.
        /// </summary>
        StackLayout GetButtonsVerticalStack(List<ecTab> pages)
        {
            var buttonsLayout = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = GlobalFunc.HexColorCode2Color(_model.SeparatorColor),
                Padding = new Thickness(0, 0, 0, _model.SeparatorThickness),
                Spacing = _model.SeparatorThickness
            };

            foreach (var t in pages)
            {
                var tab = new CategoryTabView(_TabsOrientation)
                {
                    Text = t.Text, HeightRequest = t.TabHeight
                };


                // Each style is copied only when the model supplies it: a non-blank color string,
                // a positive size, or an attribute other than None. Otherwise the tab keeps its
                // field's default.
                if (!string.IsNullOrWhiteSpace(t.BgColor))
                {
                    tab.BgColor = GlobalFunc.HexColorCode2Color(t.BgColor);
                }
                if (!string.IsNullOrWhiteSpace(t.SelectedBgColor))
                {
                    tab.SelectedBgColor = GlobalFunc.HexColorCode2Color(t.SelectedBgColor);
                }
                if (!string.IsNullOrWhiteSpace(t.LineColor))
                {
                    tab.LineColor = GlobalFunc.HexColorCode2Color(t.LineColor);
                }
                if (!string.IsNullOrWhiteSpace(t.SelectedTextColor))
                {
                    tab.SelectedTextColor = GlobalFunc.HexColorCode2Color(t.SelectedTextColor);
                }
                if (!string.IsNullOrWhiteSpace(t.SelectedLineColor))
                {
                    tab.SelectedLineColor = GlobalFunc.HexColorCode2Color(t.SelectedLineColor);
                }
                if (t.SelectedFontSize > 0)
                {
                    tab.SelectedFontSize = t.SelectedFontSize;
                }
                // Only Bold and Italic are mapped; any other value that is not None leaves
                // SelectedFontAttributes unchanged.
                if ( t.SelectedFontAttributes != CMSFontAttributes.None)
                {
                    if (t.SelectedFontAttributes == CMSFontAttributes.Bold)
                    {
                        tab.SelectedFontAttributes = FontAttributes.Bold;
                    } else if (t.SelectedFontAttributes== CMSFontAttributes.Italic)
                    {
                        tab.SelectedFontAttributes = FontAttributes.Italic;
                    } else if (t.SelectedFontAttributes== CMSFontAttributes.None)
                    {
                        tab.SelectedFontAttributes = FontAttributes.None;
                    }
                }

                if (t.FontSize > 0)
                {
                    tab.FontSize = t.FontSize;
                }
                if (!string.IsNullOrWhiteSpace(t.TextColor))
                {
                    tab.TextColor = GlobalFunc.HexColorCode2Color(t.TextColor);
                }
                if (t.FontAttributes != CMSFontAttributes.None)
                {
                    if (t.FontAttributes == CMSFontAttributes.Bold)
                    {
                        tab.FontAttributes = FontAttributes.Bold;
                    }
                    else if (t.FontAttributes == CMSFontAttributes.Italic)
                    {
                        tab.FontAttributes = FontAttributes.Italic;
                    }
                    else if (t.FontAttributes == CMSFontAttributes.None)
                    {
                        tab.FontAttributes = FontAttributes.None;
                    }
                }


                // The handler looks up the model entry at click time, so registering it before the
                // _tabs entry is added works. Each iteration captures its own tab.
                tab.Button.Clicked += (sender, e) => SelectedCategory = _tabs[tab];
                _tabs[tab] = t;
                buttonsLayout.Children.Add(tab);
            }

            return buttonsLayout;
        }

        /// <summary>
        /// Builds the row with 8 units of side padding. Unlike the vertical builder, it copies no
        /// background color and no unselected line color, so those stay at the tab's defaults.
        /// </summary>
        StackLayout GetButtonsHorizontalStack(List<ecTab> pages)
        {
            var buttonsLayout = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(8,0,8,0),
            };

            foreach (var t in pages)
            {

                var tab = new CategoryTabView(_TabsOrientation)
                {
                    Text = t.Text, HeightRequest = t.TabHeight
                };

                if (!string.IsNullOrWhiteSpace(t.SelectedTextColor))
                {
                    tab.SelectedTextColor = GlobalFunc.HexColorCode2Color(t.SelectedTextColor);
                }
                if (!string.IsNullOrWhiteSpace(t.SelectedLineColor))
                {
                    tab.SelectedLineColor = GlobalFunc.HexColorCode2Color(t.SelectedLineColor);
                }
                if (t.SelectedFontSize > 0)
                {
                    tab.SelectedFontSize = t.SelectedFontSize;
                }
                if ( t.SelectedFontAttributes != CMSFontAttributes.None)
                {
                    if (t.SelectedFontAttributes == CMSFontAttributes.Bold)
                    {
                        tab.SelectedFontAttributes = FontAttributes.Bold;
                    }
                    else if (t.SelectedFontAttributes == CMSFontAttributes.Italic)
                    {
                        tab.SelectedFontAttributes = FontAttributes.Italic;
                    }
                    else if (t.SelectedFontAttributes == CMSFontAttributes.None)
                    {
                        tab.SelectedFontAttributes = FontAttributes.None;
                    }
                }

                if (t.FontSize > 0)
                {
                    tab.FontSize = t.FontSize;
                }
                if (!string.IsNullOrWhiteSpace(t.TextColor))
                {
                    tab.TextColor = GlobalFunc.HexColorCode2Color(t.TextColor);
                }
                if (t.FontAttributes != CMSFontAttributes.None)
                {
                    if (t.FontAttributes == CMSFontAttributes.Bold)
                    {
                        tab.FontAttributes = FontAttributes.Bold;
                    }
                    else if (t.FontAttributes == CMSFontAttributes.Italic)
                    {
                        tab.FontAttributes = FontAttributes.Italic;
                    }
                    else if (t.FontAttributes == CMSFontAttributes.None)
                    {
                        tab.FontAttributes = FontAttributes.None;
                    }
                }
                tab.Button.Clicked += (sender, e) => SelectedCategory = _tabs[tab];
                _tabs[tab] = t;
                buttonsLayout.Children.Add(tab);

               

                // A 0.5-wide divider in this tab's line color, inset 7 units at the top and
                // bottom, so it is 14 units shorter than the row.
                ContentView _Spacer = new ContentView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    WidthRequest=0.5,
                    Padding=new Thickness(0,7,0,7),
                    Content=new BoxView
                    {
                        VerticalOptions=LayoutOptions.FillAndExpand,
                        HorizontalOptions=LayoutOptions.FillAndExpand,
                        BackgroundColor= GlobalFunc.HexColorCode2Color(t.LineColor)
                    }
                    
                };

                // Dividers go only between tabs, checked by reference against the last entry:
                // three tabs give two dividers. An entry that also appears last gets no divider
                // after any of its occurrences.
                if (pages.LastOrDefault() != t)
                {
                    buttonsLayout.Children.Add(_Spacer);
                }
            }

            return buttonsLayout;
        }

        /// <summary>
        /// The first tab with Selected true, or null when no tab is selected.
        /// </summary>
        CategoryTabView SelectedTab => _tabs.Keys.FirstOrDefault(t => t.Selected);

        /// <summary>
        /// Centers the selected tab horizontally by computing the scroll offset itself, keeping the
        /// current ScrollY.
        /// </summary>
        async void ScrollToSelectedTabOniOS()
        {
            var tab = SelectedTab;
            double svWidth = _scrollView.Width;

            // A width of -1 means the scroll view has not been laid out yet, so there is nothing
            // to scroll.
            if (svWidth == -1)
            {
                // May crash otherwise.
                return;
            }

            double tabCenter = tab.X + tab.Width / 2;

            double oldScrollX = _scrollView.ScrollX;

            // This simplifies to tabCenter - svWidth / 2. With a 300-wide view and a tab spanning
            // 500 to 600, the target is 550 - 150 = 400.
            double targetX = oldScrollX - (svWidth / 2 - (tabCenter - oldScrollX));

            // A target left of the content start is pulled back to 0.
            if (targetX < 0)
            {
                targetX = 0;
            }
            // With content 600 wide, 400 + 300 exceeds it, so the target becomes 600 - 300 = 300.
            if (targetX + svWidth > _scrollView.ContentSize.Width)
            {
                targetX = _scrollView.ContentSize.Width - svWidth;
            }

            await _scrollView.ScrollToAsync(targetX, _scrollView.ScrollY, true);
        }

        /// <summary>
        /// On Android the scroll view centers the element itself, along whichever axis it scrolls.
        /// </summary>
        async void ScrollToSelectedTabOnAndroid()
        {
            await _scrollView.ScrollToAsync(SelectedTab, ScrollToPosition.Center, true);
        }

        /// <summary>
        /// Does nothing when no tab is selected, which also guards the iOS routine that reads
        /// SelectedTab without a null check.
        /// </summary>
        async void ScrollToSelectedTab()
        {
            if (SelectedTab == null)
            {
                return;
            }
            // Runs the iOS routine on iOS and the Android routine on Android; no action is given
            // for other platforms.
            Device.OnPlatform(ScrollToSelectedTabOniOS, ScrollToSelectedTabOnAndroid, null, null);
        }

        public Color LowerBackgroundColor
        {
            get { return (Color)GetValue(LowerBackgroundColorProperty); }
            set { SetValue(LowerBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Setting this, from a click or from a binding, runs the selection callback above;
        /// assigning the current value again changes nothing.
        /// </summary>
        public ecTab SelectedCategory
        {
            get { return (ecTab)GetValue(SelectedCategoryProperty); }
            set { SetValue(SelectedCategoryProperty, value); }
        }
    }
}
