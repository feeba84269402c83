/*
 * Extends ecImage with on and off image names, two string keys, and a status starting at Off.
 */
using Xamarin.Forms;

namespace Tortarex
{
    public class ecOnOffButton : ecImage
    {
        public string OnImage = null;
        public string OffImage = null;
        public string sKey = null;
        public string sProdID = null;
        public enum_CMSOnOff status = enum_CMSOnOff.Off;
    }
}
