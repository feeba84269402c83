/*
 * Builds a contact page whose list rows come from ContactUsData.GetData for the menu item's url,
 * and each row is drawn by ContactUsListViewCell bound to one ContactUsListViewItem. The cell
 * binds its visible image, title and description, and also binds hidden labels that hold the call,
 * SMS and email values. The tap handlers read those values back when an icon is touched. Call and
 * SMS taps ask for confirmation on the app's main page and then open a tel: or sms: URI. An email
 * tap builds an Android send intent and shows a chooser. Binding paths are plain strings, so
 * renaming an item property silently breaks its binding.
 */
using Xamarin.Forms;
using System;
using System.Linq.Expressions;

namespace Tortarex
{
    public class page_ContactUs : page_Master
    {
        public page_ContactUs(MenuDataItem mnuItem, bool renewApp)
          : base(mnuItem, renewApp)
        {
            // Clears the page padding so the layout's background and list reach the page edges.
            // The base page_Master constructor has already run with the same arguments.
            Padding = new Thickness(0);
            Content = getLayout(mnuItem, renewApp);
        }

        /// <summary>
        /// Builds a fresh layout from the menu item alone and reads no page state; renewApp is
        /// accepted but not used here.
        /// </summary>
        public static Layout getLayout(MenuDataItem mnuItem, bool renewApp)
        {
            // HasUnevenRows lets each row take its own height, which changes with the bound image
            // sizes and with whether the description is shown. The template creates a
            // ContactUsListViewCell for each row and binds it to one item from ItemsSource.
            var m_lstView = new ListView
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(ContactUsListViewCell)),
                ItemsSource = ContactUsData.GetData(mnuItem.url),
                SeparatorColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.lstViewSepColor),
                BackgroundColor = Color.Transparent
            };

            // The wrapping stack supplies the configured background colour, since the list itself
            // is transparent.
            return new StackLayout
            {
                BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                Children = { m_lstView }
            };
        }
    }

    public class ContactUsListViewCell : ViewCell
    {
        /// <summary>
        /// These hidden labels act as per-row storage: their Text follows the bound item, so the
        /// tap handlers always act on the row that was tapped.
        /// </summary>
        private Label m_CallNumber;
        private Label m_CallName;
        private Label m_SMSNumber;
        private Label m_SMSName;
        private Label m_ReceiverEmail;
        private Label m_Subject;
        private Label m_EmailBody;
        private Label m_IsEmailHTML;
        /// <summary>
        /// Resolved on every access, so dialogs appear on whatever page is the main page at tap
        /// time.
        /// </summary>
        private Page pg => Application.Current.MainPage;

        public ContactUsListViewCell()
        {
            m_CallNumber = new Label
            {
                IsVisible = false
            };
            m_CallNumber.SetBinding(Label.TextProperty, "CallNumber");

            m_CallName = new Label
            {
                IsVisible = false
            };
            m_CallName.SetBinding(Label.TextProperty, "CallName");

            m_SMSNumber = new Label
            {
                IsVisible = false
            };
            m_SMSNumber.SetBinding(Label.TextProperty, "SMSNumber");

            m_SMSName = new Label
            {
                IsVisible = false
            };
            m_SMSName.SetBinding(Label.TextProperty, "SMSName");

            m_ReceiverEmail = new Label
            {
                IsVisible = false
            };
            m_ReceiverEmail.SetBinding(Label.TextProperty, "ReceiverEmail");

            m_Subject = new Label
            {
                IsVisible = false
            };
            m_Subject.SetBinding(Label.TextProperty, "Subject");

            m_EmailBody = new Label
            {
                IsVisible = false
            };
            m_EmailBody.SetBinding(Label.TextProperty, "EmailBody");

            m_IsEmailHTML = new Label
            {
                IsVisible = false
            };
            m_IsEmailHTML.SetBinding(Label.TextProperty, "IsEmailHTML");

            // The 40×40 size applies only until ImageHeight and ImageWidth are bound, and the
            // bound values then replace it.
            var imgNew = new Image
            {
                HeightRequest = 40,
                WidthRequest = 40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            imgNew.SetBinding(Image.SourceProperty, "ImageSource");
            imgNew.SetBinding(Image.IsVisibleProperty, "ShowImage");
            imgNew.SetBinding(Image.HeightRequestProperty, "ImageHeight");
            imgNew.SetBinding(Image.WidthRequestProperty, "ImageWidth");

            var lblTitle = new Label();
            lblTitle.SetBinding(Label.TextProperty, "Title");
            lblTitle.SetBinding(Label.FontFamilyProperty, "TitleFont");
            lblTitle.SetBinding(Label.FontSizeProperty, "TitleSize");
            lblTitle.SetBinding(Label.TextColorProperty, "TitleColor");

            var lblDesc = new Label();
            lblDesc.SetBinding(Label.TextProperty, "Desc");
            lblDesc.SetBinding(Label.FontFamilyProperty, "DescFont");
            lblDesc.SetBinding(Label.FontSizeProperty, "DescSize");
            lblDesc.SetBinding(Label.TextColorProperty, "DescColor");
            lblDesc.SetBinding(Label.IsVisibleProperty, "ShowDesc");

            // The hidden labels are added as children so they inherit the cell's binding context.
            // Outside the view tree they would never receive the row's item.
            var stkText = new StackLayout
            {
                Padding = new Thickness(10, 0, 0, 0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { lblTitle, lblDesc, m_CallNumber, m_SMSNumber, m_ReceiverEmail, m_EmailBody, m_Subject, m_IsEmailHTML, m_CallName, m_SMSName }
            };

            TapGestureRecognizer callgestureRecognizer = new TapGestureRecognizer();
            callgestureRecognizer.Tapped += async (s, e) =>
            {
                // The dialog title is the contact name and its message is the number. The call
                // returns true only when "Call Now" is chosen.
                bool Is_YES = await pg.DisplayAlert(m_CallName.Text, m_CallNumber.Text, "Call Now", "Cancel");

                if (Is_YES == true)
                {
                    // The number is appended unchanged, so CallNumber "5551234" yields the URI
                    // "tel:5551234".
                    Device.OpenUri(new Uri("tel:" + m_CallNumber.Text));
                }
            };

            var imgCall = new Image
            {
                HeightRequest = 40,
                WidthRequest = 40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            imgCall.SetBinding(Image.SourceProperty, "CallImage");
            imgCall.SetBinding(Image.IsVisibleProperty, "ShowCall");
            imgCall.SetBinding(Image.HeightRequestProperty, "CallImageHeight");
            imgCall.SetBinding(Image.WidthRequestProperty, "CallImageWidth");
            imgCall.GestureRecognizers.Add(callgestureRecognizer);

            TapGestureRecognizer smsgestureRecognizer = new TapGestureRecognizer();
            smsgestureRecognizer.Tapped += async (s, e) =>
            {
                // Same confirm-then-open flow as the call icon, using the SMS name and number.
                bool Is_YES = await pg.DisplayAlert(m_SMSName.Text, m_SMSNumber.Text, "Send SMS", "Cancel");
                if (Is_YES == true)
                {
                    Device.OpenUri(new Uri("sms:" + m_SMSNumber.Text));
                }
            };

            var imgSMS = new Image
            {
                HeightRequest = 40,
                WidthRequest = 40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            imgSMS.SetBinding(Image.SourceProperty, "SMSImage");
            imgSMS.SetBinding(Image.IsVisibleProperty, "ShowSMS");
            imgSMS.SetBinding(Image.HeightRequestProperty, "SMSImageHeight");
            imgSMS.SetBinding(Image.WidthRequestProperty, "SMSImageWidth");
            imgSMS.GestureRecognizers.Add(smsgestureRecognizer);

            TapGestureRecognizer emailgestureRecognizer = new TapGestureRecognizer();
            // This handler uses Android intent types directly, so it depends on running on
            // Android.
            emailgestureRecognizer.Tapped += (s, e) =>
            {
                try
                {
                    Android.Content.Intent email = new Android.Content.Intent(Android.Content.Intent.ActionSend);
                    // The message/rfc822 type limits the chooser to apps that handle email
                    // messages.
                    email.SetType("message/rfc822");
                    // ExtraEmail takes an array of recipients; here it holds the single bound
                    // address.
                    email.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { m_ReceiverEmail.Text });

                    email.PutExtra(Android.Content.Intent.ExtraSubject, m_Subject.Text);

                    // IsEmailHTML is a bool shown through a Label, so its Text is the bool's
                    // string form. For example, true becomes "True", which lowers to "true" and
                    // selects the HTML extra.
                    if (m_IsEmailHTML.Text.ToLower() == "true")
                    {
                        email.PutExtra(Android.Content.Intent.ExtraHtmlText, m_EmailBody.Text);
                    }
                    else
                    {
                        // The email body for a simple text message
                        email.PutExtra(Android.Content.Intent.ExtraText, m_EmailBody.Text);
                    }

                    // CreateChooser shows an app picker titled "Send email" on every tap instead
                    // of using a default app.
                    Xamarin.Forms.Forms.Context.StartActivity(Android.Content.Intent.CreateChooser(email, "Send email"));
                }
                catch (Exception ex)
                {
                    // Any exception raised while building or starting the intent is shown to the
                    // user instead of escaping the tap handler.
                    GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
                }
            };

            // The email icon starts at 50×50, unlike the 40×40 of the other icons, until
            // EmailImageHeight and EmailImageWidth are bound.
            var imgEmail = new Image
            {
                HeightRequest = 50,
                WidthRequest = 50,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            imgEmail.SetBinding(Image.SourceProperty, "EmailImage");
            imgEmail.SetBinding(Image.IsVisibleProperty, "ShowEmail");
            imgEmail.SetBinding(Image.HeightRequestProperty, "EmailImageHeight");
            imgEmail.SetBinding(Image.WidthRequestProperty, "EmailImageWidth");
            imgEmail.GestureRecognizers.Add(emailgestureRecognizer);

            // The row is laid out left to right: optional picture, the text block that expands to
            // fill the space, then the call, SMS and email icons. Each icon hides itself through
            // its Show* binding.
            var stkCell = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(10, 5, 10, 5),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { imgNew, stkText, imgCall, imgSMS, imgEmail }
            };

            View = stkCell;
        }
    }

    /// <summary>
    /// Holds the data for one row. Each property name must match a binding path string in
    /// ContactUsListViewCell. These are plain auto-properties with no change notification, so edits
    /// made after binding do not reach the cell.
    /// </summary>
    public class ContactUsListViewItem
    {
        public bool ShowImage { get; set; }

        public UriImageSource ImageSource { get; set; }

        public double ImageHeight { get; set; }
        public double ImageWidth { get; set; }

        public string Title { get; set; }

        public string TitleFont { get; set; }
        public double TitleSize { get; set; }
        public Color TitleColor { get; set; }
        public bool ShowDesc { get; set; }
        public string Desc { get; set; }
        public string DescFont { get; set; }
        public double DescSize { get; set; }
        public Color DescColor { get; set; }

        public bool ShowCall { get; set; }

        public UriImageSource CallImage { get; set; }

        public double CallImageHeight { get; set; }
        public double CallImageWidth { get; set; }
        public string CallName { get; set; }
        public string CallNumber { get; set; }
        public bool ShowSMS { get; set; }

        public UriImageSource SMSImage { get; set; }

        public double SMSImageHeight { get; set; }
        public double SMSImageWidth { get; set; }
        public string SMSName { get; set; }
        public string SMSNumber { get; set; }
        public bool ShowEmail { get; set; }

        public UriImageSource EmailImage { get; set; }
        public double EmailImageHeight { get; set; }
        public double EmailImageWidth { get; set; }

        public string ReceiverEmail { get; set; }
        public string Subject { get; set; }
        public string EmailBody { get; set; }
        /// <summary>
        /// Reaches the cell as text through a hidden Label, which is where the email handler's
        /// "true" comparison comes from.
        /// </summary>
        public bool IsEmailHTML { get; set; }
    }
}
