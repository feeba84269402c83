/*
 * Holds map settings as plain data: a requested size, vertical and horizontal layout options,
 * whether the user's position is shown, and a list of DataStruc_MapAnno annotations. The class
 * derives from no view, so its setters only store values and nothing here places or draws a map.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Tortarex
{
    public class ecMap 
    {
        public bool IsShowingUser = false;

        /// <summary>
        /// Zero means no size has been requested; unlike ecWebView, the value is not pushed to any
        /// view.
        /// </summary>
        private Double m_WidthRequest = 0;
        public Double WidthRequest
        {
            set
            {
                m_WidthRequest = value;
            }
            get
            {
                return m_WidthRequest;
            }
        }
        private Double m_HeightRequest = 0;
        public Double HeightRequest
        {
            set
            {
                m_HeightRequest = value;
            }
            get
            {
                return m_HeightRequest;
            }
        }
        private enum_LayoutOptions m_VerticalOptions = enum_LayoutOptions.Start;
        public enum_LayoutOptions VerticalOptions
        {
            set
            {
                m_VerticalOptions = value;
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
                m_HorizontalOptions = value;
            }
            get
            {
                return m_HorizontalOptions;
            }
        }
        /// <summary>
        /// Created empty when the object is built, so callers can add annotations directly.
        /// </summary>
        public List<DataStruc_MapAnno> annos = new List<DataStruc_MapAnno>();
    }
}
