/*
 * Wraps the Xamarin.Forms Button so that size, border width, layout options and colours can be set
 * with plain numbers, the project's enum_LayoutOptions and colour strings. Each property hides the
 * inherited one with `new`, keeps the raw value in its own backing field, and forwards a converted
 * value to the base Button only when it is usable: a positive number, a non-blank string, or one
 * of the eight recognised enum members. The getters return the stored raw value, not the value the
 * base control is using.
 */
using Xamarin.Forms;

namespace Tortarex
{
    /// <summary>
    /// The properties use `new` rather than override, so they take effect only when the object is
    /// referenced as ecButton. Code that holds it as Button or View sets the base property
    /// directly, and the getters here then return the last value stored through this class.
    /// </summary>
    public class ecButton : Button
    {
        public string OnUrlComm;

        private double m_WidthRequest;
        /// <summary>
        /// A value of zero or below is stored but not forwarded, so the base keeps its previous
        /// request. For example, setting 150 and then 0 makes the getter return 0 while
        /// base.WidthRequest stays 150.
        /// </summary>
        public new double WidthRequest
        {
            get { return m_WidthRequest; }
            set
            {
                m_WidthRequest = value;
                if (m_WidthRequest > 0)
                {
                    base.WidthRequest = m_WidthRequest;
                }
            }
        }

        private double m_HeightRequest;
        /// <summary>
        /// Same rule as WidthRequest: only positive heights reach the base Button.
        /// </summary>
        public new double HeightRequest
        {
            get { return m_HeightRequest; }
            set
            {
                m_HeightRequest = value;
                if (m_HeightRequest > 0)
                {
                    base.HeightRequest = m_HeightRequest;
                }
            }
        }

        private double m_BorderWidth;
        /// <summary>
        /// Zero is stored but not passed on, so once a positive width has been applied, this
        /// property cannot set the width back to zero.
        /// </summary>
        public new double BorderWidth
        {
            get { return m_BorderWidth; }
            set
            {
                m_BorderWidth = value;
                if (m_BorderWidth > 0)
                {
                    base.BorderWidth = m_BorderWidth;
                }
            }
        }

        private enum_LayoutOptions m_VerticalOptions;
        /// <summary>
        /// Maps each enum_LayoutOptions member to the Xamarin.Forms LayoutOptions of the same name;
        /// the ...Expend members map to the ...AndExpand variants. A value that matches none of the
        /// eight members leaves base.VerticalOptions unchanged, but the getter still returns it.
        /// </summary>
        public new enum_LayoutOptions VerticalOptions
        {
            get { return m_VerticalOptions; }
            set
            {
                m_VerticalOptions = value;
                if (value == enum_LayoutOptions.Start)
                {
                    base.VerticalOptions = LayoutOptions.Start;
                }
                else if (value == enum_LayoutOptions.StartAndExpend)
                {
                    base.VerticalOptions = LayoutOptions.StartAndExpand;
                }
                else if (value == enum_LayoutOptions.Center)
                {
                    base.VerticalOptions = LayoutOptions.Center;
                }
                else if (value == enum_LayoutOptions.CenterAndExpend)
                {
                    base.VerticalOptions = LayoutOptions.CenterAndExpand;
                }
                else if (value == enum_LayoutOptions.End)
                {
                    base.VerticalOptions = LayoutOptions.End;
                }
                else if (value == enum_LayoutOptions.EndAndExpend)
                {
                    base.VerticalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
                }
                else if (value == enum_LayoutOptions.Fill)
                {
                    base.VerticalOptions = LayoutOptions.Fill;
                }
                else if (value == enum_LayoutOptions.FillAndExpend)
                {
                    base.VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
                }
            }
        }

        private enum_LayoutOptions m_HorizontalOptions;
        /// <summary>
        /// Uses the same eight-way mapping and the same fallthrough as VerticalOptions, applied to
        /// the horizontal axis.
        /// </summary>
        public new enum_LayoutOptions HorizontalOptions
        {
            get { return m_HorizontalOptions; }
            set
            {
                m_HorizontalOptions = value;
                if (value == enum_LayoutOptions.Start)
                {
                    base.HorizontalOptions = LayoutOptions.Start;
                }
                else if (value == enum_LayoutOptions.StartAndExpend)
                {
                    base.HorizontalOptions = LayoutOptions.StartAndExpand;
                }
                else if (value == enum_LayoutOptions.Center)
                {
                    base.HorizontalOptions = LayoutOptions.Center;
                }
                else if (value == enum_LayoutOptions.CenterAndExpend)
                {
                    base.HorizontalOptions = LayoutOptions.CenterAndExpand;
                }
                else if (value == enum_LayoutOptions.End)
                {
                    base.HorizontalOptions = LayoutOptions.End;
                }
                else if (value == enum_LayoutOptions.EndAndExpend)
                {
                    base.HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand;
                }
                else if (value == enum_LayoutOptions.Fill)
                {
                    base.HorizontalOptions = LayoutOptions.Fill;
                }
                else if (value == enum_LayoutOptions.FillAndExpend)
                {
                    base.HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;
                }
            }
        }

        private string m_BackgroundColor;
        /// <summary>
        /// A null, empty or whitespace string is stored but ignored. Any other string is converted
        /// by GlobalFunc.HexColorCode2Color each time it is set.
        /// </summary>
        public new string BackgroundColor
        {
            get { return m_BackgroundColor; }
            set
            {
                m_BackgroundColor = value;
                if (!string.IsNullOrWhiteSpace(m_BackgroundColor))
                {
                    base.BackgroundColor = GlobalFunc.HexColorCode2Color(m_BackgroundColor);
                }
            }
        }

        private string m_BorderColor2;
        /// <summary>
        /// This property takes a new name instead of hiding BorderColor, so the inherited
        /// Color-typed BorderColor stays reachable alongside it. The blank-string rule is the same
        /// as for BackgroundColor.
        /// </summary>
        public string BorderColor2
        {
            get { return m_BorderColor2; }
            set
            {
                m_BorderColor2 = value;
                if (!string.IsNullOrWhiteSpace(m_BorderColor2))
                {
                    base.BorderColor = GlobalFunc.HexColorCode2Color(m_BorderColor2);
                }
            }
        }

        private string m_TextColor2;
        /// <summary>
        /// Uses a separate name so the inherited Color-typed TextColor is not hidden. Blank strings
        /// are stored but leave the current text colour as it is.
        /// </summary>
        public string TextColor2
        {
            get { return m_TextColor2; }
            set
            {
                m_TextColor2 = value;
                if (!string.IsNullOrWhiteSpace(m_TextColor2))
                {
                    base.TextColor = GlobalFunc.HexColorCode2Color(m_TextColor2);
                }
            }
        }
    }
}
