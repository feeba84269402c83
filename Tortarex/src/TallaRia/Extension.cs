/*
 * t() translates interface text by looking up the lowercased string in GlobalVar.language, so
 * "Cart" uses the key "cart". A null entry or any exception returns the input unchanged.
 */
using Tortarex;
using System;

namespace TallaRia
{
    public static class Extension
    {
        public static string t(this string inputString)
        {
            try
            {              

                if (GlobalVar.language[inputString.ToLower()] != null)
                    return GlobalVar.language[inputString.ToLower()].ToString();
                else
                    return inputString;
            }
            catch
            {
                return inputString;      
            }
        }
    }
}
