/*
 * Two families of models describe a shop page sent from a server. The CMS* classes only hold
 * values, while several ec* classes also derive from Xamarin.Forms views. A page (eCommMainPage)
 * holds arrays of eCommMainPageItem; each item carries an itemType, one field per control kind,
 * grid or absolute placement, and nested items for containers. CMSeCommMainPageItem mirrors that
 * shape with a List and CMS* types. ecSearchBar, ecScrollView and ecBoxView declare properties
 * with the same names as their base properties; each setter stores the raw value and passes it to
 * the base control only when it is usable. These hiding properties are not virtual, so the
 * conversion runs only when the object is used through its own type; through a Xamarin.Forms
 * reference, the base property is set directly.
 */
using System;
using System.Collections.Generic;

namespace Tortarex
{
	/// <summary>
	/// A page as a server builds it: the same shape as eCommMainPage, with Lists of CMS items that
	/// start empty, so that it serialises into the JSON an eCommMainPage is read from.
	/// </summary>
	public class CMSeCommMainPage
	{
		public String headerText;
		public bool hideHeader;
		public List<CMSeCommMainPageItem> items = new List<CMSeCommMainPageItem>();
		public List<CMSeCommMainPageItem> AbsoluteItems = new List<CMSeCommMainPageItem>();
		public List<CMSToolbarButton> toolbars = new List<CMSToolbarButton>();
	}

	/// <summary>
	/// One node of a page tree. itemType is an enum_itemType, and the fields below each describe
	/// one kind of control. items starts as an empty list, so a node with no children can be
	/// iterated without a null check unless null is assigned to it.
	/// </summary>
	public class CMSeCommMainPageItem
	{
		public String ControlID;
		public enum_itemType itemType;
		public CMSLabel label;
		public CMSImage image;
		public CMSCartImage cartImage;
		public CMSSearchBar searchbar;
		public CMSStackLayout slayout;
		public CMSScrollView scrollview;
		public CMSButton button;
		public CMSImageSlider imageslider;
		public CMSProdInfo prodinfo;
		public CMSEntry entry;
		public CMSMap map;
		public CMSWebView webview;
		public CMSProdCategory prodcat;
		public CMSGridLayout gridlayout;
		public CMSListView listview;
		public CMSMainTab tabs;
		public CMSOnOffButton onoffbutton;
		public CMSGroupButton groupbutton;
		public CMSAddCartImage addcartimage;
		public CMSBoxView boxview;

		/// <summary>
		/// Grid cell and span values are plain ints, so all four read as 0 when the server leaves
		/// them out.
		/// </summary>
		public int gridLeft;
		public int gridTop;
		public int gridLeftSpan;
		public int gridTopSpan;
		public string OnUrlComm;
		public string Guid;
		/// <summary>
		/// Uses the CMSAbsoluteLayoutFlags type, whereas eCommMainPageItem.abFlag holds
		/// Xamarin.Forms.AbsoluteLayoutFlags directly.
		/// </summary>
		public CMSAbsoluteLayoutFlags abFlag;
		public List<CMSeCommMainPageItem> items = new List<CMSeCommMainPageItem>();
	}
	/// <summary>
	/// SelectedValue is kept as a plain string next to the option list, and nothing here ties it to
	/// any entry in Buttons. Buttons starts empty.
	/// </summary>
	public class CMSGroupButton
	{
		public List<CMSOptionButton> Buttons = new List<CMSOptionButton>();
		public double Spacing;
		public String SelectedValue;
	}
	/// <summary>
	/// Text and Value are separate strings, and the size and colour are set per option;
	/// BackgroundColor is a hex string like the other colours in this file.
	/// </summary>
	public class CMSOptionButton
	{
		public String Text;
		public String Value;
		public double dWidth;
		public double dHeight;
		public string BackgroundColor;
		public string ToolTipText;
	}

	/// <summary>
	/// The outer strip of a tab bar: float sizes, top and bottom line thickness and colour, and
	/// separators between tabs. Tabs starts as an empty list.
	/// </summary>
	public class CMSMainTab
	{
		public float dWidth { get; set; }
		public float dHeight { get; set; }
		public string BackgroundColor { get; set; }
		public float TopLineThickness { get; set; }
		public float BottomLineThickness { get; set; }
		public string TopLineColor { get; set; }
		public string BottomLineColor { get; set; }
		public float SeparatorThickness { get; set; }
		public string SeparatorColor { get; set; }

		public List<CMSTab> Tabs { get; set; } = new List<CMSTab>();
	}
	/// <summary>
	/// Every appearance value has a Selected counterpart, and IsSelected is a plain flag on each
	/// tab. FontAttributes is a field while the rest are auto-properties.
	/// </summary>
	public class CMSTab
	{
		public String Text { get; set; }
		public string TextColor { get; set; }
		public double FontSize { get; set; }
		public CMSFontAttributes FontAttributes;
		public String LineColor { get; set; }
		public String SelectedTextColor { get; set; }
		public String SelectedLineColor { get; set; }
		public String SelectedBgColor { get; set; }
		public String BgColor { get; set; }
		public double SelectedFontSize { get; set; }
		public CMSFontAttributes SelectedFontAttributes { get; set; }
		public string OnUrlComm { get; set; }
		public double TabHeight { get; set; }
		public bool IsSelected { get; set; }
	}

	/// <summary>
	/// DASIfInt starts true and every numeric value starts at 0, so a slider with no settings has
	/// zero size and a zero autoSwitchSec. Pages starts empty.
	/// </summary>
	public class CMSImageSlider
	{
		public float dContentPadding { get; set; }
		public float dItemPadding { get; set; }
		public float dWidth;
		public float autoSwitchSec;
		public float dHeight;
		public float pcHeight;
		public bool DASIfInt = true;
		public List<CMSImageSliderPage> Pages = new List<CMSImageSliderPage>();
	}
	public class CMSImageSliderPage
	{
		public string imageUrl { get; set; }
		public string OnUrlComm { get; set; }
		/// <summary>
		/// Besides the OnUrlComm string, a page can carry a delegate of type
		/// ShopExample.myCMSImageSliderPage_OnClicked; this field is a delegate value, not a URL.
		/// </summary>
		public ShopExample.myCMSImageSliderPage_OnClicked dgOnClicked { get; set; }
	}

	/// <summary>
	/// price is a double and strPrice a separate string; the two are not kept in step here. The
	/// option and image lists start empty.
	/// </summary>
	public class CMSProdInfo
	{
		public long prodId;
		public double price;
		public int qty;
		public string strPrice;
		public List<CMSProdOption> prodOption = new List<CMSProdOption>();
		public bool hideAddToCart;
		public string CartId;
		public List<CMSProdInfoImage> Images = new List<CMSProdInfoImage>();
	}
	public class CMSProdOption
	{
		public string Key;
		public string Value;
		/// <summary>
		/// Builds the text as {Key:Value}; for example, Key "Size" with Value "L" gives {Size:L}.
		/// Because string concatenation treats null as empty, a null Key gives {:L}.
		/// </summary>
		public override String ToString()
		{
			return "{" + Key + ":" + Value + "}";
		}
	}

	public class CMSProdInfoImage
	{
		public String imgUrl;
		public String OriginalImgUrl;
		public string OnUrlComm;
	}

	/// <summary>
	/// A titled block of category images. Colours are hex strings and sizes are ints. HeightRequest
	/// defaults to 0.
	/// </summary>
	public class CMSProdCategory
	{
		public String title;
		public String titleColor;
		public int titleSize;
		public String bgColor;
		public List<CMSProdCategoryImage> Images = new List<CMSProdCategoryImage>();
		public int HeightRequest;
	}
	/// <summary>
	/// Each image has its own title and description, each with its own colour and int size, and an
	/// OnUrlComm string.
	/// </summary>
	public class CMSProdCategoryImage
	{
		public String imgUrl;
		public String title;
		public String titleColor;
		public int titleSize;
		public String description;
		public String descriptionColor;
		public int descriptionSize;
		public string OnUrlComm;
	}

	/// <summary>
	/// Text and FormattedText are both present and nothing here picks one. FormattedText is null
	/// unless it is assigned.
	/// </summary>
	public class CMSLabel
	{
		public double WidthRequest;
		public double HeightRequest;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;

		public string Text;
		public string OnUrlComm;
		public string DisplayFormat; //To support Label with datetime and price etc
		public string BackgroundColor;
		public String TextColor;
		public String FontFamily;
		public CMSFontAttributes FontAttributes;
		public double FontSize;
		public CMSTextAlignment HorizontalTextAlignment;
		public CMSFormattedText FormattedText;
		public CMSLineBreakMode LineBreakMode;
		public string CartId;
	}
	/// <summary>
	/// Spans starts empty, so a formatted text with no spans enumerates as empty.
	/// </summary>
	public class CMSFormattedText
	{
		public List<CMSSpan> Spans = new List<CMSSpan>();
	}
	/// <summary>
	/// One styled run of text. IsStrikeThrough is the only flag, and the colours are hex strings.
	/// </summary>
	public class CMSSpan
	{
		public string Text;
		public string ForegroundColor;
		public double FontSize;
		public string FontFamily;
		public CMSFontAttributes FontAttributes;
		public string BackgroundColor;
		public bool IsStrikeThrough;
	}
	/// <summary>
	/// Source is a plain string; sizes default to 0.
	/// </summary>
	public class CMSWebView
	{
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public double WidthRequest;
		public double HeightRequest;
		public String Source;
	}
	/// <summary>
	/// annos starts as an empty list of DataStruc_MapAnno.
	/// </summary>
	public class CMSMap
	{
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public double WidthRequest;
		public double HeightRequest;
		public bool IsShowingUser;
		public System.Collections.Generic.List<DataStruc_MapAnno> annos = new System.Collections.Generic.List<DataStruc_MapAnno>();
	}

	/// <summary>
	/// Inherits Source, size, Aspect and an Opacity of 1 from CMSImage, and adds two image strings,
	/// sKey, sProdID and an enum_CMSOnOff status.
	/// </summary>
	public class CMSOnOffButton : CMSImage
	{
		public string OnImage;
		public string OffImage;
		public string sKey;
		public string sProdID;
		public enum_CMSOnOff status;
	}
	/// <summary>
	/// Opacity defaults to 1 so that an image with no setting is drawn fully opaque; every other
	/// numeric value defaults to 0.
	/// </summary>
	public class CMSImage
	{
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public string Source;
		public string OnUrlComm;
		public double WidthRequest;
		public double HeightRequest;
		public CMSImageAspect Aspect;
		public double Opacity = 1;
	}
	/// <summary>
	/// Adds CartId and PostHeader to the inherited image values.
	/// </summary>
	public class CMSCartImage : CMSImage
	{
		public string CartId;
		public string PostHeader;
	}
	/// <summary>
	/// SeparatorVisibility is an int here rather than an enum, so its meaning rests on whatever
	/// reads it. FirstPageUrl and NextPageUrl are separate strings.
	/// </summary>
	public class CMSListView
	{
		public String FirstPageUrl;
		public String NextPageUrl;
		public bool IsPullToRefreshEnabled;
		public int SeparatorVisibility;
		public bool HasUnevenRows;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public double WidthRequest;
		public double HeightRequest;
		public string BackgroundColor;
		public string SeparatorColor;
		public bool SearchBarEnabled;
		public bool TabsEnabled;
		public enum_CMSTabsType TabsType;
		public bool AllowsSelection;
		public String footerLoadingText;
	}
	/// <summary>
	/// vTextColor defaults to "#000000" and vPlaceholderColor to "#ececec"; vCancelButtonColor and
	/// BackgroundColor stay null unless they are set. These names match the properties on
	/// ecSearchBar.
	/// </summary>
	public class CMSSearchBar
	{
		public String Placeholder;
		public string searchUrl;
		public string vCancelButtonColor;
		public string vTextColor = "#000000";
		public string vPlaceholderColor = "#ececec";
		public string BackgroundColor;
		public CMSFontAttributes FontAttributes;
		public double FontSize;
		public CMSTextAlignment HorizontalTextAlignment;
	}
	/// <summary>
	/// Text and border colours are hex strings named TextColor2 and BorderColor2. BorderRadius is
	/// an int while BorderWidth is a double.
	/// </summary>
	public class CMSButton
	{
		public String Text;
		public String TextColor2;
		public String OnUrlComm;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public string BackgroundColor;
		public int BorderRadius;
		public double BorderWidth;
		public String BorderColor2;
		public double HeightRequest;
		public double WidthRequest;
	}
	public class CMSEntry
	{
		public String Placeholder;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public string BackgroundColor;
	}
	/// <summary>
	/// Padding is one double, and TPadding holds per-side values that may be null.
	/// </summary>
	public class CMSStackLayout
	{
		public string OnUrlComm;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public CMSStackOrientation Orientation;
		public double Spacing;
		public double Padding;
		public CMSThickness TPadding;
		public string BackgroundColor;
		public double HeightRequest;
		public double WidthRequest;
	}
	/// <summary>
	/// The fields are declared Bottom, Left, Right, Top; ecScrollView.TPadding reorders them into
	/// Thickness(Left, Top, Right, Bottom).
	/// </summary>
	public class CMSThickness
	{
		public double Bottom;
		public double Left;
		public double Right;
		public double Top;
	}
	/// <summary>
	/// Same layout values as CMSStackLayout plus column and row spacing; ColumnWidth is a string,
	/// not a number.
	/// </summary>
	public class CMSGridLayout
	{
		public string OnUrlComm;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public CMSStackOrientation Orientation;
		public double Spacing;
		public double Padding;
		public CMSThickness TPadding;
		public string BackgroundColor;
		public double HeightRequest;
		public double WidthRequest;
		public double ColumnSpacing;
		public double RowSpacing;
		public String ColumnWidth;
	}
	public class CMSScrollView
	{
		public bool ShowsVerticalScrollIndicator;
		public bool ShowsHorizontalScrollIndicator;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public CMSScrollViewOrientation Orientation;
		public double Padding;
		public CMSThickness TPadding;
		public string BackgroundColor;
		public double HeightRequest;
		public double WidthRequest;
	}
	/// <summary>
	/// Extends CMSImage with cart values. mustSelectOption, OpCtrlID and ErrMsg_NoOption are held
	/// side by side.
	/// </summary>
	public class CMSAddCartImage : CMSImage
	{
		public string cartId;
		public long prodId;
		public double price;
		public int qty;
		public bool mustSelectOption;
		public string OpCtrlID;
		public string ErrMsg_NoOption;
	}
	public class CMSBoxView
	{
		public string OnUrlComm;
		public enum_LayoutOptions HorizontalOptions;
		public enum_LayoutOptions VerticalOptions;
		public string BackgroundColor;
		public double HeightRequest;
		public double WidthRequest;
	}

	/// Class to for Main Page of eCommComm
	public class eCommMainPage
	{
		public string startupUrlComm;
		public String headerText;
		public bool hideHeader;
		/// <summary>
		/// items and AbsoluteItems are arrays with no initialiser, so both are null until they are
		/// assigned.
		/// </summary>
		public eCommMainPageItem[] items;
		public String BackgroundImage;
		public eCommMainPageItem[] AbsoluteItems;
		/// <summary>
		/// toolbars also has no initialiser and is null until set.
		/// </summary>
		public System.Collections.Generic.List<CMSToolbarButton> toolbars;
	}

	/// Class to for item in eCommMainPage
	public class eCommMainPageItem
	{
		public String ControlID;
		/// <summary>
		/// Unlike CMSeCommMainPageItem.items, this is an array with no initialiser, so a leaf item
		/// holds null here rather than an empty collection.
		/// </summary>
		public eCommMainPageItem[] items;
		public enum_itemType itemType;
		public ecLabel label;
		public ecImage image;
		public ecCartImage cartImage;
		public ecSearchBar searchbar;
		public ecStackLayout slayout;
		public ecScrollView scrollview;
		public ecButton button;
		/// <summary>
		/// The image slider and group button reuse the CMS types directly, while the other control
		/// fields use ec* types.
		/// </summary>
		public CMSImageSlider imageslider;
		public ecProdInfo prodinfo;
		public ecEntry entry;
		public ecMap map;
		public ecWebView webview;
		public ecProdCategory prodcat;
		public ecGridLayout gridlayout;
		public ecListView listview;
		public ecMainTab tabs;
		public ecOnOffButton onoffbutton;
		public CMSGroupButton groupbutton;
		public ecAddCartImage addcartimage;
		public ecBoxView boxview;

		public int gridLeft;
		public int gridTop;
		public int gridLeftSpan;
		public int gridTopSpan;
		public string OnUrlComm;
		public string Guid;
		public Xamarin.Forms.AbsoluteLayoutFlags abFlag;
	}

	/// <summary>
	/// Holds the same values as CMSMainTab but with a list of ecTab; Tabs starts empty.
	/// </summary>
	public class ecMainTab
	{
		public float dWidth { get; set; }
		public float dHeight { get; set; }
		public string BackgroundColor { get; set; }
		public float TopLineThickness { get; set; }
		public float BottomLineThickness { get; set; }
		public string TopLineColor { get; set; }
		public string BottomLineColor { get; set; }
		public float SeparatorThickness { get; set; }
		public string SeparatorColor { get; set; }

		public System.Collections.Generic.List<ecTab> Tabs { get; set; } = new System.Collections.Generic.List<ecTab>();
	}
	/// <summary>
	/// Same fields as CMSTab, with FontAttributes again a field among properties.
	/// </summary>
	public class ecTab
	{
		public String Text { get; set; }
		public string TextColor { get; set; }
		public double FontSize { get; set; }
		public CMSFontAttributes FontAttributes;
		public String LineColor { get; set; }
		public String SelectedTextColor { get; set; }
		public String SelectedLineColor { get; set; }
		public String SelectedBgColor { get; set; }
		public String BgColor { get; set; }
		public double SelectedFontSize { get; set; }
		public CMSFontAttributes SelectedFontAttributes { get; set; }
		public string OnUrlComm { get; set; }
		public double TabHeight { get; set; }
		public bool IsSelected { get; set; }
	}

	/// <summary>
	/// Differs from CMSProdInfo by adding strPriceColor, which defaults to "#000000", and by having
	/// no qty field. Both lists start empty.
	/// </summary>
	public class ecProdInfo
	{
		public long prodId;
		public double price;
		public string strPrice;
		public string strPriceColor = "#000000";
		public System.Collections.Generic.List<CMSProdOption> prodOption = new System.Collections.Generic.List<CMSProdOption>();
		public bool hideAddToCart;
		public string CartId;
		public System.Collections.Generic.List<ecProdInfoImage> Images = new System.Collections.Generic.List<ecProdInfoImage>();
	}
	public class ecProdInfoImage
	{
		public String imgUrl;
		public String OriginalImgUrl;
		public string OnUrlComm;
	}

	/// <summary>
	/// Adds the same cart fields as CMSAddCartImage on top of ecImage.
	/// </summary>
	public class ecAddCartImage : ecImage
	{
		public string cartId;
		public long prodId;
		public double price;
		public int qty;
		public bool mustSelectOption;
		public string OpCtrlID;
		public string ErrMsg_NoOption;
	}
	/// <summary>
	/// A Xamarin.Forms SearchBar that takes colours as hex strings and layout as
	/// enum_LayoutOptions. Each setter keeps the raw value in its m_ field for the getter and
	/// writes to base only when the value passes its check.
	/// </summary>
	public class ecSearchBar : Xamarin.Forms.SearchBar
	{
		private string m_CancelButtonColor;
		private string m_PlaceholderColor;
		private string m_TextColor;
		private string m_BackgroundColor;
		private enum_LayoutOptions m_VerticalOptions;
		private enum_LayoutOptions m_HorizontalOptions;
		/// <summary>
		/// Starts at 12.0, but base.FontSize is untouched until the setter runs, so the getter can
		/// report 12 while the control still uses its own default size.
		/// </summary>
		private double m_FontSize = 12.0;
		public string searchUrl;

		/// <summary>
		/// A value of 0 or less is stored but not applied; for example, setting 14 and then 0
		/// leaves the control at 14 while this getter returns 0.
		/// </summary>
		public double FontSize
		{
			get
			{
				return m_FontSize;
			}
			set
			{
				m_FontSize = value;
				if (m_FontSize > 0)
				{
					base.FontSize = m_FontSize;
				}
			}
		}

		/// <summary>
		/// A null or blank string is stored but does not reach base, so the previous cancel button
		/// colour remains.
		/// </summary>
		public string vCancelButtonColor
		{
			get
			{
				return m_CancelButtonColor;
			}
			set
			{
				m_CancelButtonColor = value;
				if (!String.IsNullOrWhiteSpace(m_CancelButtonColor))
				{
					base.CancelButtonColor = GlobalFunc.HexColorCode2Color(m_CancelButtonColor);
				}
			}
		}
		/// <summary>
		/// Same rule as the cancel colour: a blank string leaves base.PlaceholderColor unchanged.
		/// </summary>
		public string vPlaceholderColor
		{
			get
			{
				return m_PlaceholderColor;
			}
			set
			{
				m_PlaceholderColor = value;
				if (!String.IsNullOrWhiteSpace(m_PlaceholderColor))
				{
					base.PlaceholderColor = GlobalFunc.HexColorCode2Color(m_PlaceholderColor);
				}
			}
		}
		/// <summary>
		/// A blank string leaves the base text colour unchanged.
		/// </summary>
		public string vTextColor
		{
			get
			{
				return m_TextColor;
			}
			set
			{
				m_TextColor = value;
				if (!String.IsNullOrWhiteSpace(m_TextColor))
				{
					base.TextColor = GlobalFunc.HexColorCode2Color(m_TextColor);
				}
			}
		}
		/// <summary>
		/// Hides the base Color property with a string of the same name, so the getter returns the
		/// hex text last assigned, not the colour in use.
		/// </summary>
		public string BackgroundColor
		{
			get
			{
				return m_BackgroundColor;
			}
			set
			{
				m_BackgroundColor = value;
				if (!String.IsNullOrWhiteSpace(m_BackgroundColor))
				{
					base.BackgroundColor = GlobalFunc.HexColorCode2Color(m_BackgroundColor);
				}
			}
		}

		/// <summary>
		/// Maps each enum value to the LayoutOptions of matching name (the enum spells Expand as
		/// Expend). A value outside these eight is stored, but base.VerticalOptions stays as it
		/// was.
		/// </summary>
		public enum_LayoutOptions VerticalOptions
		{
			get
			{
				return m_VerticalOptions;
			}
			set
			{
				m_VerticalOptions = value;
				if (value == enum_LayoutOptions.Start)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Start;
				}
				else if (value == enum_LayoutOptions.StartAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
				}
				else if (value == enum_LayoutOptions.Center)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
				}
				else if (value == enum_LayoutOptions.CenterAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
				}
				else if (value == enum_LayoutOptions.End)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.End;
				}
				else if (value == enum_LayoutOptions.EndAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
				}
				else if (value == enum_LayoutOptions.Fill)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Fill;
				}
				else if (value == enum_LayoutOptions.FillAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
				}
			}
		}
		/// <summary>
		/// Same mapping as VerticalOptions, applied to base.HorizontalOptions.
		/// </summary>
		public enum_LayoutOptions HorizontalOptions
		{
			get
			{
				return m_HorizontalOptions;
			}
			set
			{
				m_HorizontalOptions = value;
				if (value == enum_LayoutOptions.Start)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
				}
				else if (value == enum_LayoutOptions.StartAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
				}
				else if (value == enum_LayoutOptions.Center)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;
				}
				else if (value == enum_LayoutOptions.CenterAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
				}
				else if (value == enum_LayoutOptions.End)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
				}
				else if (value == enum_LayoutOptions.EndAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
				}
				else if (value == enum_LayoutOptions.Fill)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill;
				}
				else if (value == enum_LayoutOptions.FillAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
				}
			}
		}
	}

	/// <summary>
	/// A ScrollView that takes sizes, a hex background colour, enum layout options and per-side
	/// padding. The values are converted only when they are valid, as in ecSearchBar.
	/// </summary>
	public class ecScrollView : Xamarin.Forms.ScrollView
	{
		private double m_WidthRequest;
		private double m_HeightRequest;
		private string m_BackgroundColor;
		private enum_LayoutOptions m_VerticalOptions;
		private enum_LayoutOptions m_HorizontalOptions;
		/// <summary>
		/// The two indicator flags are plain fields and are never passed to the base ScrollView
		/// here.
		/// </summary>
		public bool ShowsVerticalScrollIndicator;
		public bool ShowsHorizontalScrollIndicator;
		/// <summary>
		/// This backing field is public, so assigning m_TPadding directly skips the padding update
		/// done by the TPadding setter.
		/// </summary>
		public CMSThickness m_TPadding;

		/// <summary>
		/// A null value is stored but base.Padding keeps its previous value.
		/// </summary>
		public CMSThickness TPadding
		{
			get
			{
				return m_TPadding;
			}
			set
			{
				m_TPadding = value;
				if (m_TPadding != null)
				{
					// The order follows the Thickness constructor; for example, Left 10 and Top 5
					// give Thickness(10, 5, Right, Bottom).
					base.Padding = new Xamarin.Forms.Thickness(m_TPadding.Left, m_TPadding.Top, m_TPadding.Right, m_TPadding.Bottom);
				}
			}
		}
		/// <summary>
		/// Only positive widths reach base; 0, which is also the default of a field from the
		/// server, leaves the base request as it was.
		/// </summary>
		public double WidthRequest
		{
			get
			{
				return m_WidthRequest;
			}
			set
			{
				m_WidthRequest = value;
				if (m_WidthRequest > 0)
				{
					base.WidthRequest = m_WidthRequest;
				}
			}
		}
		/// <summary>
		/// As with width, a height of 0 or less is recorded but not applied.
		/// </summary>
		public double HeightRequest
		{
			get
			{
				return m_HeightRequest;
			}
			set
			{
				m_HeightRequest = value;
				if (m_HeightRequest > 0)
				{
					base.HeightRequest = m_HeightRequest;
				}
			}
		}
		/// <summary>
		/// A blank string keeps the existing base background colour.
		/// </summary>
		public string BackgroundColor
		{
			get
			{
				return m_BackgroundColor;
			}
			set
			{
				m_BackgroundColor = value;
				if (!String.IsNullOrWhiteSpace(m_BackgroundColor))
				{
					base.BackgroundColor = GlobalFunc.HexColorCode2Color(m_BackgroundColor);
				}
			}
		}
		/// <summary>
		/// Maps to the LayoutOptions of matching name; unrecognised values change only the stored
		/// enum.
		/// </summary>
		public enum_LayoutOptions VerticalOptions
		{
			get
			{
				return m_VerticalOptions;
			}
			set
			{
				m_VerticalOptions = value;
				if (value == enum_LayoutOptions.Start)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Start;
				}
				else if (value == enum_LayoutOptions.StartAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
				}
				else if (value == enum_LayoutOptions.Center)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
				}
				else if (value == enum_LayoutOptions.CenterAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
				}
				else if (value == enum_LayoutOptions.End)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.End;
				}
				else if (value == enum_LayoutOptions.EndAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
				}
				else if (value == enum_LayoutOptions.Fill)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Fill;
				}
				else if (value == enum_LayoutOptions.FillAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
				}
			}
		}
		/// <summary>
		/// Same mapping as VerticalOptions, applied to the horizontal axis.
		/// </summary>
		public enum_LayoutOptions HorizontalOptions
		{
			get
			{
				return m_HorizontalOptions;
			}
			set
			{
				m_HorizontalOptions = value;
				if (value == enum_LayoutOptions.Start)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
				}
				else if (value == enum_LayoutOptions.StartAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
				}
				else if (value == enum_LayoutOptions.Center)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;
				}
				else if (value == enum_LayoutOptions.CenterAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
				}
				else if (value == enum_LayoutOptions.End)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
				}
				else if (value == enum_LayoutOptions.EndAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
				}
				else if (value == enum_LayoutOptions.Fill)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill;
				}
				else if (value == enum_LayoutOptions.FillAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
				}
			}
		}
	}

	/// <summary>
	/// A BoxView with OnUrlComm and the same guarded setters for layout, size and hex background
	/// colour as ecScrollView.
	/// </summary>
	public class ecBoxView : Xamarin.Forms.BoxView
	{
		/// <summary>
		/// A plain string field that the setters below never read.
		/// </summary>
		public string OnUrlComm;
		private enum_LayoutOptions m_VerticalOptions;
		private enum_LayoutOptions m_HorizontalOptions;
		private double m_WidthRequest;
		private double m_HeightRequest;
		private string m_BackgroundColor;

		/// <summary>
		/// Each of the eight enum values picks the LayoutOptions of matching name; any other value
		/// leaves base.VerticalOptions unchanged.
		/// </summary>
		public enum_LayoutOptions VerticalOptions
		{
			get
			{
				return m_VerticalOptions;
			}
			set
			{
				m_VerticalOptions = value;
				if (value == enum_LayoutOptions.Start)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Start;
				}
				else if (value == enum_LayoutOptions.StartAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
				}
				else if (value == enum_LayoutOptions.Center)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
				}
				else if (value == enum_LayoutOptions.CenterAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
				}
				else if (value == enum_LayoutOptions.End)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.End;
				}
				else if (value == enum_LayoutOptions.EndAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
				}
				else if (value == enum_LayoutOptions.Fill)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.Fill;
				}
				else if (value == enum_LayoutOptions.FillAndExpend)
				{
					base.VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
				}
			}
		}
		/// <summary>
		/// Horizontal counterpart of the mapping above.
		/// </summary>
		public enum_LayoutOptions HorizontalOptions
		{
			get
			{
				return m_HorizontalOptions;
			}
			set
			{
				m_HorizontalOptions = value;
				if (value == enum_LayoutOptions.Start)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
				}
				else if (value == enum_LayoutOptions.StartAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
				}
				else if (value == enum_LayoutOptions.Center)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;
				}
				else if (value == enum_LayoutOptions.CenterAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
				}
				else if (value == enum_LayoutOptions.End)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
				}
				else if (value == enum_LayoutOptions.EndAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
				}
				else if (value == enum_LayoutOptions.Fill)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill;
				}
				else if (value == enum_LayoutOptions.FillAndExpend)
				{
					base.HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
				}
			}
		}
		/// <summary>
		/// Positive values only: for example, 40 sets base.WidthRequest to 40, while -1 is stored
		/// and ignored.
		/// </summary>
		public double WidthRequest
		{
			get
			{
				return m_WidthRequest;
			}
			set
			{
				m_WidthRequest = value;
				if (m_WidthRequest > 0)
				{
					base.WidthRequest = m_WidthRequest;
				}
			}
		}
		/// <summary>
		/// Zero or negative heights are stored but not applied.
		/// </summary>
		public double HeightRequest
		{
			get
			{
				return m_HeightRequest;
			}
			set
			{
				m_HeightRequest = value;
				if (m_HeightRequest > 0)
				{
					base.HeightRequest = m_HeightRequest;
				}
			}
		}
		/// <summary>
		/// The string passes through GlobalFunc.HexColorCode2Color only when it is not blank.
		/// </summary>
		public string BackgroundColor
		{
			get
			{
				return m_BackgroundColor;
			}
			set
			{
				m_BackgroundColor = value;
				if (!String.IsNullOrWhiteSpace(m_BackgroundColor))
				{
					base.BackgroundColor = GlobalFunc.HexColorCode2Color(m_BackgroundColor);
				}
			}
		}
	}
}
