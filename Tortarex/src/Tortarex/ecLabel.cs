/*
 * Wraps the Xamarin.Forms Label so that its text styling, size, colours and layout options can be
 * described with project types. A rich-text description is held in ecFormattedText as a list of
 * ecSpan records. When that description is assigned to ecLabel.FormattedText, it is converted span
 * by span into a new Xamarin.Forms FormattedString, which replaces the label's base FormattedText.
 * The other properties follow the pattern of the other ec controls: store the raw value, and
 * forward it only when it is positive, non-blank or a recognised enum member.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Tortarex
{
    /// <summary>
    /// The public Spans field hides the inherited FormattedString.Spans, so code holding the object
    /// as ecFormattedText reads the ecSpan list. Code holding it as FormattedString sees the base
    /// collection instead.
    /// </summary>
    public class ecFormattedText : FormattedString
    {
        /// <summary>
        /// Starts as an empty list, so a freshly created ecFormattedText never yields a null Spans
        /// list.
        /// </summary>
        public List<ecSpan> Spans = new List<ecSpan>();
    }

    /// <summary>
    /// Plain data for one run of text. Colours stay as strings and are converted only when
    /// ecLabel.FormattedText is assigned. Zero for FontSize, and blank strings for colours and
    /// FontFamily, mean "leave the Xamarin default".
    /// </summary>
    public class ecSpan
    {
        public string Text;
        public string ForegroundColor;
        public double FontSize;
        public string FontFamily;
        public CMSFontAttributes FontAttributes;
        public string BackgroundColor;
        public bool IsStrikeThrough;
    }

    public class ecLabel : Label
    {
        public string CartId;
        public string OnUrlComm;
        public string DisplayFormat;

        private ecFormattedText m_FormattedText;
        /// <summary>
        /// The conversion happens only inside this setter. Adding to or editing
        /// m_FormattedText.Spans afterwards does not change the displayed text until the property
        /// is assigned again.
        /// </summary>
        public ecFormattedText FormattedText
        {
            get { return m_FormattedText; }
            set
            {
                m_FormattedText = value;
                // Null is stored but keeps the label's previous formatted text.
                if (m_FormattedText != null)
                {
                    // A fresh FormattedString is built on every assignment, so spans never
                    // accumulate across assignments. An empty Spans list produces an empty string,
                    // which clears any earlier rich text.
                    FormattedString __FormattedText = new FormattedString();
                    // Spans are appended in list order, so the first ecSpan is displayed first.
                    foreach (ecSpan span in m_FormattedText.Spans)
                    {
                        Span __Span = new Span();
                        // Each colour is converted separately and only when its string is not
                        // blank, so a span can set just its foreground colour and inherit
                        // everything else.
                        if (!string.IsNullOrWhiteSpace(span.BackgroundColor))
                        {
                            __Span.BackgroundColor = GlobalFunc.HexColorCode2Color(span.BackgroundColor);
                        }
                        if (!string.IsNullOrWhiteSpace(span.ForegroundColor))
                        {
                            __Span.ForegroundColor = GlobalFunc.HexColorCode2Color(span.ForegroundColor);
                        }
                        if (!string.IsNullOrWhiteSpace(span.FontFamily))
                        {
                            __Span.FontFamily = span.FontFamily;
                        }
                        // Only Bold and Italic change the span. Simple, and any other
                        // CMSFontAttributes value, leave the span's attributes unset.
                        if (span.FontAttributes != CMSFontAttributes.Simple)
                        {
                            if (span.FontAttributes == CMSFontAttributes.Bold)
                            {
                                __Span.FontAttributes = FontAttributes.Bold;
                            }
                            else if (span.FontAttributes == CMSFontAttributes.Italic)
                            {
                                __Span.FontAttributes = FontAttributes.Italic;
                            }
                            else if (span.FontAttributes == CMSFontAttributes.Simple)
                            {
                                __Span.FontAttributes = FontAttributes.None;
                            }
                        }
                        // A zero or negative size leaves the span at its default size, which lets
                        // runs with no size of their own follow the label's settings.
                        if (span.FontSize > 0)
                        {
                            __Span.FontSize = span.FontSize;
                        }
                        // Text is assigned unconditionally, so a span with null text is still
                        // added as an empty run.
                        __Span.Text = span.Text;
                        __FormattedText.Spans.Add(__Span);
                    }
                    // Replaces the whole base FormattedText in one assignment instead of editing
                    // the existing one.
                    base.FormattedText = __FormattedText;
                }
            }
        }
        private double m_WidthRequest;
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

        private double m_FontSize;
        /// <summary>
        /// Values of zero or below are stored but keep the label's current font size. For example,
        /// 14 and then 0 leaves the label rendering at 14.
        /// </summary>
        public new double FontSize
        {
            get { return m_FontSize; }
            set
            {
                m_FontSize = value;
                if (m_FontSize > 0)
                {
                    base.FontSize = m_FontSize;
                }
            }
        }

        private double m_HeightRequest;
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

        private string m_BackgroundColor;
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

        private string m_TextColor;
        /// <summary>
        /// Hides the Color-typed Label.TextColor with a string version. Blank values are ignored,
        /// and other values pass through GlobalFunc.HexColorCode2Color.
        /// </summary>
        public new string TextColor
        {
            get { return m_TextColor; }
            set
            {
                m_TextColor = value;
                if (!string.IsNullOrWhiteSpace(m_TextColor))
                {
                    base.TextColor = GlobalFunc.HexColorCode2Color(m_TextColor);
                }
            }
        }

        private enum_LayoutOptions m_VerticalOptions;
        /// <summary>
        /// Eight members map to the same-named LayoutOptions, with ...Expend mapping to
        /// ...AndExpand. Anything else is only stored.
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
        /// Same mapping and fallthrough as VerticalOptions, for the horizontal axis.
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
    }
}
