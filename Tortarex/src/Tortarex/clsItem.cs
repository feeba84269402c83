/*
 * Holds one product entry: its id, quantity, unit price and list of CMSProdOption choices, all set
 * together by the constructor.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

using Xamarin.Forms;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;

namespace Tortarex
{
    public class clsItem
    {
        public string ProdId;
        private List<CMSProdOption> m_ProdOption = new List<CMSProdOption>();
        public long Qty;
        public double UnitPrice;

        public clsItem(string strProdId,long lQty, double dUnitPrice, List<CMSProdOption> strProdOption)
        {
            ProdId = strProdId;
            // The passed list replaces the field's initial empty list, so passing null leaves
            // ProdOption null.
            ProdOption = strProdOption;
            Qty = lQty;
            UnitPrice = dUnitPrice;
        }

        public List<CMSProdOption> ProdOption
        {
            get { return m_ProdOption; }
            set { m_ProdOption = value; }
        }
    }
}
