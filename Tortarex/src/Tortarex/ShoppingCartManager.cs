/*
 * Keeps shopping carts in memory, each found by a case-insensitive cart id, and mirrors them to a
 * JSON file under GlobalVar.documentsPath. The constructor loads the file once. addItem and both
 * removeItem overloads change m_Carts, raise their own event and then a total-price event, and
 * rewrite the whole file; clearCart does the same, but raises its events only when the cart
 * exists. Cart lines are matched on the product id, ignoring case, and also on optionKey when
 * options are given. Several lookups add an empty cart for an unknown id, and lines brought down
 * to quantity 0 stay in the list.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Xamarin.Forms;
using System.Timers;
using Newtonsoft.Json;

namespace Tortarex
{
    public class clsShoppingCartManager
    {
        /// <summary>
        /// Each event is raised synchronously inside the mutating method, before the file is saved,
        /// so handlers see the already-updated cart.
        /// </summary>
        public event cartItemAdded OnCartItemAdded;
        public event cartCleared OnCartCleared;
        public event cartItemremoved OnCartItemRemoved;
        public event cartTotalPriceUpdated OnCartTotalPriceUpdated;
        /// <summary>
        /// Recomputed from GlobalVar.documentsPath at the start of every restore and save.
        /// </summary>
        public string dataFilePath;
        /// <summary>
        /// All carts, serialized as one JSON array; restoreCartData replaces this list wholesale,
        /// and it stays empty when no file exists.
        /// </summary>
        List<clsCart> m_Carts = new List<clsCart>();
        public clsShoppingCartManager()
        {
            // Loading here means GlobalVar.documentsPath must already be set before the first
            // manager is created.
            restoreCartData();
    }

        /// <summary>
        /// Replaces m_Carts with the file's contents; a missing file leaves the list untouched, and
        /// a read or parse error is shown to the user and also leaves the list as it was.
        /// </summary>
        public void restoreCartData()
        {
            dataFilePath = System.IO.Path.Combine(GlobalVar.documentsPath, "CartData.txt");
            if (!File.Exists(dataFilePath))
            {
                return;
            }
            try
            {
                using (var stream = new FileStream(dataFilePath, FileMode.OpenOrCreate))
                {
                    using (var sr = new StreamReader(stream))
                    {
                        string inputString = sr.ReadToEnd();

                        m_Carts = JsonConvert.DeserializeObject<List<clsCart>>(inputString);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
            }
        }

        /// <summary>
        /// Writes all carts as one JSON array in place of the previous file. A failed delete is
        /// ignored because FileMode.Create below truncates or creates the file anyway; a failed
        /// write is reported with DisplayMessage and not rethrown.
        /// </summary>
        public void saveCartData()
        {
            dataFilePath = System.IO.Path.Combine(GlobalVar.documentsPath, "CartData.txt");
            if (File.Exists(dataFilePath))
            {
                try
                {
                    File.Delete(dataFilePath);
                }
                catch { }
            }
            try
            {
                using (var stream = new FileStream(dataFilePath, FileMode.Create))
                {
                    using (var sw = new StreamWriter(stream))
                    {
                        string outputString = JsonConvert.SerializeObject(m_Carts);
                        sw.Write(outputString);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
            }
        }

        // The options as compared: none (null) and an empty list are the same.
        static string optionKey(List<CMSProdOption> prodOption)
        {
            // Example: null and an empty list both map to "[]". A non-empty list is serialized and
            // lower-cased, so option lists differing only in letter case compare equal, while the
            // same options in a different order do not.
            return (prodOption == null || prodOption.Count == 0) ? "[]" : JsonConvert.SerializeObject(prodOption).ToLower();
        }

        /// <summary>
        /// Adds qty of a product, creating the cart if needed, and returns the line's resulting
        /// quantity. Example: an existing line with Qty 2 plus qty 3 returns 5; with no matching
        /// line a new clsItem is appended at dUnitPrice and qty itself is returned. A merged line
        /// keeps its original unit price.
        /// </summary>
        public long addItem(string cartId, string prodId, List<CMSProdOption> prodOption, long qty, double dUnitPrice)
        {
            if(string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if(cart == null)
            {
                cart = new clsCart(cartId);
                m_Carts.Add(cart);
            }

            long rtnQty = 0;

            bool boo = false;
            foreach (clsItem item in cart.Items)
            {
                // With no options supplied, the first line with the same product id matches,
                // whatever options it carries.
                if (prodOption == null)
                {
                    if (item.ProdId.ToLower() == prodId.ToLower())
                    {
                        boo = true;
                        item.Qty = item.Qty + qty;
                    }
                }
                else
                {
                    if (item.ProdId.ToLower() == prodId.ToLower() && optionKey(item.ProdOption) == optionKey(prodOption))
                    {
                        boo = true;
                        item.Qty = item.Qty + qty;
                    }
                }

                // Stops at the first match so only one line is increased and rtnQty holds just
                // that line's quantity.
                if (boo)
                {
                    rtnQty = rtnQty + item.Qty; 
                    break;
                }
            }
            if (!boo)
            {
                cart.Items.Add(new clsItem(prodId, qty, dUnitPrice, prodOption));
                rtnQty = rtnQty + qty;
            }

            // The events and the save run whether a line was merged or appended.
            if(OnCartItemAdded != null)
            {
                OnCartItemAdded(cartId, prodId, prodOption);
            }

            if(OnCartTotalPriceUpdated != null)
            {
                OnCartTotalPriceUpdated(cartId, getTotalPriceInCart(cartId));
            }

            saveCartData();

            return rtnQty;
        }

        /// <summary>
        /// Empties the cart's lines but keeps the cart itself; the file is rewritten even when the
        /// cart does not exist.
        /// </summary>
        public void clearCart(string cartId)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if (cart != null)
            {
                cart.Clear();
                if(OnCartCleared != null)
                {
                    OnCartCleared(cartId);
                }

                if (OnCartTotalPriceUpdated != null)
                {
                    OnCartTotalPriceUpdated(cartId, 0);
                }
            }

            saveCartData();
        }

        /// <summary>
        /// Subtracts qty from the first matching line and returns what remains, clamped at zero:
        /// Qty 2 minus 5 leaves 0. With no match nothing changes and 0 is returned, yet both events
        /// still fire and the file is saved.
        /// </summary>
        public long removeItem(string cartId, string prodId, List<CMSProdOption> prodOption, long qty)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            long curQty = 0;

            clsCart cart = searchCart(cartId);
            if (cart == null)
            {
                cart = new clsCart(cartId);
                m_Carts.Add(cart);
            }
            foreach (clsItem item in cart.Items)
            {
                if (prodOption == null)
                {
                    if (item.ProdId.ToLower() == prodId.ToLower())
                    {
                        item.Qty = item.Qty - qty;
                        if (item.Qty < 0)
                        {
                            item.Qty = 0;
                        }
                        curQty = item.Qty;
                        break;
                    }
                }
                else
                {
                    if (item.ProdId.ToLower() == prodId.ToLower() && optionKey(item.ProdOption) == optionKey(prodOption))
                    {
                        item.Qty = item.Qty - qty;
                        if (item.Qty < 0)
                        {
                            item.Qty = 0;
                        }
                        curQty = item.Qty;
                        break;
                    }
                }
            }
            if (OnCartItemRemoved != null)
            {
                OnCartItemRemoved(cartId, prodId, prodOption);
            }

            if (OnCartTotalPriceUpdated != null)
            {
                OnCartTotalPriceUpdated(cartId, getTotalPriceInCart(cartId));
            }

            saveCartData();

            return curQty;
        }

        /// <summary>
        /// Sets the first matching line's quantity to 0 instead of taking it out of Items, and
        /// returns 0 whether or not a line matched.
        /// </summary>
        public long removeItem(string cartId, string prodId, List<CMSProdOption> prodOption = null)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if (cart == null)
            {
                cart = new clsCart(cartId);
                m_Carts.Add(cart);
            }
            foreach (clsItem item in cart.Items)
            {
                if (prodOption == null)
                {
                    if (item.ProdId.ToLower() == prodId.ToLower())
                    {
                        item.Qty = 0;
                        break;
                    }
                }
                else
                {
                    if (item.ProdId.ToLower() == prodId.ToLower() && optionKey(item.ProdOption) == optionKey(prodOption))
                    {
                        item.Qty = 0;
                        break;
                    }
                }
            }

            if (OnCartItemRemoved != null)
            {
                OnCartItemRemoved(cartId, prodId, prodOption);
            }

            if (OnCartTotalPriceUpdated != null)
            {
                OnCartTotalPriceUpdated(cartId, getTotalPriceInCart(cartId));
            }

            saveCartData();

            return 0;
        }

        public double getTotalPriceInCart(string cartId)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if (cart == null)
            {
                cart = new clsCart(cartId);
                m_Carts.Add(cart);
            }

            double total = 0;
            foreach (clsItem item in cart.Items)
            {
                total = total + (item.UnitPrice * item.Qty);
            }

            return total;
        }

        /// <summary>
        /// Returns the quantity of the first line matching the product and options, or 0 when none
        /// matches.
        /// </summary>
        public long getQtyInCart(string cartId, string prodId, List<CMSProdOption> prodOption = null)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if (cart == null)
            {
                cart = new clsCart(cartId);
                m_Carts.Add(cart);
            }
            foreach (clsItem item in cart.Items)
            {
                if (prodOption == null)
                {
                    if (item.ProdId.ToLower() == prodId.ToLower())
                    {
                        return item.Qty;
                    }
                }
                else
                {
                    if (item.ProdId.ToLower() == prodId.ToLower() && optionKey(item.ProdOption) == optionKey(prodOption))
                    {
                        return item.Qty;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Total units across all lines of the cart; zero-quantity lines add nothing.
        /// </summary>
        public long getQtyInCart(string cartId)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if (cart == null)
            {
                cart = new clsCart(cartId);
                m_Carts.Add(cart);
            }
            long qty = 0;
            foreach (clsItem item in cart.Items)
            {
                qty = qty + item.Qty;
            }
            return qty;
        }

        /// <summary>
        /// Linear search ignoring case; null or whitespace ids become "" so they find the cart
        /// stored under the empty id.
        /// </summary>
        private clsCart searchCart(string cartId)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            foreach (clsCart cart in m_Carts)
            {
                if (cart.CartId.ToLower() == cartId.ToLower())
                {
                    return cart;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the list of lines with quantity above 0, and returns null rather than an empty
        /// list when the cart does not exist. ProdId must parse as a long or long.Parse throws; the
        /// quantity is narrowed to int.
        /// </summary>
        public List<CMSProdInfo> getCMSProdInfoList(string cartId)
        {
            if (string.IsNullOrWhiteSpace(cartId))
            {
                cartId = "";
            }
            clsCart cart = searchCart(cartId);
            if(cart == null)
            {
                return null;
            }

            List<CMSProdInfo> rtn = new List<CMSProdInfo>();

            foreach(clsItem item in cart.Items)
            {
                if(item.Qty > 0)
                {
                    rtn.Add(new CMSProdInfo
                    {
                        prodId = long.Parse(item.ProdId),
                        prodOption = item.ProdOption,
                        qty = (int)item.Qty
                    });
                }
            }

            return rtn;
        }
    }

    /// <summary>
    /// A single cart; its public fields are what Json.NET writes to and reads from CartData.txt.
    /// </summary>
    public class clsCart
    {
        public string CartId;
        public List<clsItem> Items = new List<clsItem>();
        public clsCart(string strCartId)
        {
            CartId = strCartId;
        }
        public void Clear()
        {
            Items.Clear();
        }
    }
}

namespace Tortarex
{
    /// <summary>
    /// Handler signatures for the manager's events; cartTotalPriceUpdated carries the
    /// getTotalPriceInCart result, or 0 after clearCart.
    /// </summary>
    public delegate void cartItemAdded(string cartId, string prodId, List<CMSProdOption> prodOption);
    public delegate void cartCleared(string cartId);
    public delegate void cartItemremoved(string cartId, string prodId, List<CMSProdOption> prodOption);
    public delegate void cartTotalPriceUpdated(string cartId, double total);
}
