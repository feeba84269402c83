/*
 * Adapts an image view so its size and alignment can be set with the program's own
 * enum_LayoutOptions values, and with size requests that ignore non-positive numbers. Each of the
 * four properties hides the base member of the same name and keeps its own backing field. Each
 * setter passes a converted or filtered value on to the base, and each getter returns the backing
 * field rather than the base value, so the two can differ. Because these members hide the base
 * ones rather than override them, code that holds the object as a phImage reaches the base
 * properties directly and skips this mapping.
 */
using System;
using Xamarin.Forms;

namespace Tortarex
{
    public class ecImage : phImage
    {
        public string OnUrlComm = null;
        /// <summary>
        /// Zero and negative values are stored but never reach the base: after setting 120 and then
        /// -1, the getter returns -1 while the base request stays 120.
        /// </summary>
        private Double m_WidthRequest = 0;
        public Double WidthRequest
        {
            set
            {
                m_WidthRequest = value;
                if (m_WidthRequest > 0)
                {
                    base.WidthRequest = m_WidthRequest;
                }
            }
            get
            {
                return m_WidthRequest;
            }
        }
        /// <summary>
        /// Same rule as the width: only a value above 0 is passed on to the base HeightRequest.
        /// </summary>
        private Double m_HeightRequest = 0;
        public Double HeightRequest
        {
            set
            {
                m_HeightRequest = value;
                if (m_HeightRequest > 0)
                {
                    base.HeightRequest = m_HeightRequest;
                }
            }
            get
            {
                return m_HeightRequest;
            }
        }
        /// <summary>
        /// Starts as Start, but the base alignment only changes once the setter runs, so until then
        /// the getter may not match the base.
        /// </summary>
        private enum_LayoutOptions m_VerticalOptions = enum_LayoutOptions.Start;
        public enum_LayoutOptions VerticalOptions
        {
            set
            {
                // The value is stored before it is mapped, so a value outside the eight handled
                // members is kept here while the base alignment stays as it was.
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
            get
            {
                return m_VerticalOptions;
            }
        }
        private enum_LayoutOptions m_HorizontalOptions = enum_LayoutOptions.Start;
        public enum_LayoutOptions HorizontalOptions
        {
            set
            {
                // Maps case for case like the vertical setter, with each Expend member becoming
                // the matching Xamarin.Forms Expand option.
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
            get
            {
                return m_HorizontalOptions;
            }
        }
    }
}
