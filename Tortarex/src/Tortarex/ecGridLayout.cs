/*
 * Wraps the Xamarin.Forms Grid so that padding, size, layout options and background colour can be
 * set from project types: CMSThickness, enum_LayoutOptions and colour strings. Each setter stores
 * the raw value and updates the base Grid only when that value is usable. A null padding, a
 * non-positive size, an unmatched enum value or a blank colour leaves the base property as it was.
 * OnUrlComm and ColumnWidth are plain public fields that trigger nothing when assigned here.
 */
using Xamarin.Forms;

namespace Tortarex
{
    public class ecGridLayout : Grid
    {
        public string OnUrlComm;
        public string ColumnWidth;
        /// <summary>
        /// This field is public, but assigning it directly skips the Padding update. Set padding
        /// through TPadding so the base Grid receives it.
        /// </summary>
        public CMSThickness m_TPadding;
        /// <summary>
        /// A non-null CMSThickness is copied into a new Xamarin.Forms Thickness at the moment of
        /// assignment. Changing the CMSThickness object's sides afterwards does not move the grid's
        /// padding until TPadding is assigned again.
        /// </summary>
        public CMSThickness TPadding
        {
            get { return m_TPadding; }
            set
            {
                m_TPadding = value;
                // Null is stored but keeps the previous base padding, so null cannot be used to
                // reset the padding to zero.
                if (m_TPadding != null)
                {
                    // Thickness takes its arguments in the order left, top, right, bottom, which
                    // is why the CMSThickness sides are passed in that order.
                    base.Padding = new Thickness(m_TPadding.Left, m_TPadding.Top, m_TPadding.Right,
                                        m_TPadding.Bottom);
                }
            }
        }

        private enum_LayoutOptions m_VerticalOptions;
        /// <summary>
        /// Maps the eight enum_LayoutOptions members to the same-named LayoutOptions, with
        /// ...Expend mapping to ...AndExpand. An unmatched value changes only the stored field.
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
        /// Same mapping as VerticalOptions, applied to horizontal placement inside the parent.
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

        private double m_WidthRequest;
        /// <summary>
        /// Only positive widths reach the base Grid. Zero or negative widths are remembered in the
        /// field but not applied.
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
        /// Same positive-only rule as WidthRequest.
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

        private string m_BackgroundColor;
        /// <summary>
        /// Non-blank strings go through GlobalFunc.HexColorCode2Color; blank ones leave the grid's
        /// background unchanged.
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

        /// <summary>
        /// The constructor only calls the Grid constructor. Rows, columns and children are added by
        /// the caller.
        /// </summary>
        public ecGridLayout()
            : base()
        {
        }
    }
}
