// Stand-in for the shop server: pages computed from the product table (data/shop.json) and the
// request: a product's page, the paged list rows, search results (the %search% text), the item
// list module's rows, the favourites, the cart (the cart JSON the app sends in the `prods` header), and the checkout page
// for the `prods` form that pay-now posts, or for one product bought at once; both keep the order
// and lead to the app's `mbzmod:alipay?...` link.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;

namespace Server
{
	public class Shop
	{
		const string Base = "http://cms.example/shop/";
		readonly Data data;
		readonly string module, currency;
		readonly int pageSize;
		int lastOrder = 1000;

		public Shop(Data data)
		{
			this.data = data;
			module = (string)data.Shop["module"];
			currency = (string)data.Shop["currency"];
			pageSize = (int)data.Shop["pageSize"];
		}

		public void Map(WebApplication app)
		{
			app.MapGet("/shop/product/{id:long}", (long id) => Product(id)).RequireHost(Content.Cms);
			app.MapGet("/shop/lv", (HttpContext ctx) => ListRows(ctx)).RequireHost(Content.Cms);
			app.MapGet("/shop/search", (HttpContext ctx) => Content.Encrypted(List("Search: " + Q(ctx, "q"), Find(Q(ctx, "q"), "")))).RequireHost(Content.Cms);
			app.MapGet("/shop/items", () => Content.Encrypted(Items())).RequireHost(Content.Cms);
			app.MapGet("/shop/searchpage", (HttpContext ctx) => SearchPage(Q(ctx, "q"))).RequireHost(Content.Cms);
			app.MapGet("/shop/favourites", (HttpContext ctx) => Content.Encrypted(List("Favourites", Lines(ctx.Request.Headers["prods"]).Select(l => l.Product)))).RequireHost(Content.Cms);
			app.MapGet("/shop/cartlist", (HttpContext ctx) => CartList(Lines(ctx.Request.Headers["prods"]))).RequireHost(Content.Cms);
			app.MapGet("/shop/cart", (HttpContext ctx) => Cart(Lines(ctx.Request.Headers["prods"]))).RequireHost(Content.Cms);
			app.MapPost("/shop/checkout", async (HttpContext ctx) =>
			{
				var form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : null;
				return Checkout(Lines(form?["prods"].ToString()), Q(ctx, "modid"), Q(ctx, "guidmmss"));
			}).RequireHost(Content.Cms);
			app.MapGet("/shop/buynow", (HttpContext ctx) => BuyNow(ctx)).RequireHost(Content.Cms);
		}

		static string Q(HttpContext ctx, string name) => (string)ctx.Request.Query[name] ?? "";

		static string Json(object value) => JsonSerializer.Serialize(value, Content.JsonOptions);

		static string Enc(string url) => WebUtility.UrlEncode(url);

		string Price(double price) => currency + price.ToString("0.00", CultureInfo.InvariantCulture);

		string ProductLink(JsonObject p) => "mbzmod:cp?url=" + Enc(Base + "product/" + p["prodId"]) + "&modid=" + module;

		IEnumerable<JsonObject> Find(string text, string cat) =>
			data.Products.Select(p => (JsonObject)p).Where(p =>
				(cat == "" || (string)p["cat"] == cat) &&
				(text == "" || ((string)p["name"]).Contains(text, StringComparison.OrdinalIgnoreCase) || ((string)p["desc"]).Contains(text, StringComparison.OrdinalIgnoreCase)));

		record Line(JsonObject Product, long Qty, string Options)
		{
			public double Total => Qty * (double)Product["price"];
		}

		/// <summary>The app's cart JSON (a list of CMSProdInfo, or the word null) as priced lines.</summary>
		List<Line> Lines(string cartJson)
		{
			var lines = new List<Line>();
			JsonArray cart;
			try { cart = string.IsNullOrWhiteSpace(cartJson) ? null : JsonNode.Parse(cartJson) as JsonArray; }
			catch (JsonException) { cart = null; }
			foreach (var item in cart ?? new JsonArray())
			{
				if (!(item?["prodId"] is JsonValue id) || !id.TryGetValue(out long prodId))
					continue;
				var product = data.Product(prodId);
				long qty = item["qty"] is JsonValue q && q.TryGetValue(out long n) ? n : 1;
				if (product == null || qty <= 0)
					continue;
				var options = (item["prodOption"] as JsonArray ?? new JsonArray()).Select(o => o["Key"] + ":" + o["Value"]);
				lines.Add(new Line(product, qty, string.Join(", ", options)));
			}
			return lines;
		}

		/// <summary>A list page (the app's lstm) of products.</summary>
		string List(string title, IEnumerable<JsonObject> products) => Json(new
		{
			tt = title,
			rh = 60,
			itms = products.Select(p => new
			{
				tt = (string)p["name"], ttsize = 16, ttcolor = "#000000",
				desc = Price((double)p["price"]), descsize = 12, desccolor = "#666666",
				imgurl = (string)p["img"], iconWidth = 40, iconHeight = 40,
				urlComm = ProductLink(p)
			})
		});

		/// <summary>The rows of the app's item list module (an lstm): each product with its id and price;
		/// a row without a link opens the module's own item page.</summary>
		string Items() => Json(new
		{
			tt = "Products",
			sph = "Search products",
			ons = true,
			itms = data.Products.Select(p => (JsonObject)p).Select(p => new
			{
				Guid = p["prodId"].ToString(), Price = (double)p["price"], stap = true,
				tt = (string)p["name"], ttsize = 16, ttcolor = "#000000",
				desc = (string)p["desc"], descsize = 12, desccolor = "#666666",
				imgurl = (string)p["img"], iconWidth = 40, iconHeight = 40
			})
		});

		static object Label(string text, double size = 0, string attributes = null) =>
			new { itemType = "label", label = new { Text = text, FontSize = size, FontAttributes = attributes ?? "None" } };

		object Row(JsonObject p, string text) => new
		{
			itemType = "stacklayout",
			OnUrlComm = ProductLink(p),
			slayout = new { Orientation = "Horizontal", Padding = 5.0, Spacing = 10.0, OnUrlComm = ProductLink(p) },
			items = new object[]
			{
				new { itemType = "image", image = new { Source = (string)p["img"], WidthRequest = 50.0, HeightRequest = 50.0 } },
				Label(text)
			}
		};

		static object Toolbars(string module, string favUrl, string cartUrl) => new object[]
		{
			new { toolbarType = "Favorite", OnJsonComm = "mbzmod:lv?url=" + Enc(favUrl) },
			new { toolbarType = "Checkout", keyData = module, OnJsonComm = "mbzmod:cp?url=" + Enc(cartUrl) }
		};

		/// <summary>A product's own page: photos, price, options, cart, favourite and buy-now.</summary>
		IResult Product(long id)
		{
			var p = data.Product(id);
			if (p == null)
				return Results.NotFound();
			var sizes = (p["options"] as JsonArray ?? new JsonArray()).Select(o => (string)o).ToArray();
			var items = new List<object>
			{
				new { itemType = "prodinfo", prodinfo = new
				{
					prodId = id, price = (double)p["price"], strPrice = Price((double)p["price"]), CartId = module,
					Images = new[] { new { imgUrl = (string)p["img"], OriginalImgUrl = (string)p["img"] } }
				} },
				Label((string)p["name"], 20, "Bold"),
				Label((string)p["desc"])
			};
			string addCart = "mbzmod:addcart?cartId=" + module + "&prodId=" + id + "&price=" + ((double)p["price"]).ToString(CultureInfo.InvariantCulture) + "&qty=1";
			string buyNow = "mbzmod:buynow?url=" + Enc(Base + "buynow?prod=" + id);
			if (sizes.Length > 0)
			{
				items.Add(new { ControlID = "Size", itemType = "GroupOptionButtons", groupbutton = new
				{
					Spacing = 5.0, Buttons = sizes.Select(s => new { Text = s, Value = s, dWidth = 60.0, dHeight = 40.0, BackgroundColor = "#2E7D32", ToolTipText = "Size " + s })
				} });
				addCart += "&opctrlid=Size&mSelOp=1&errMsgNoOp=Please choose a size";
				buyNow = "mbzmod:buynow?opctrlid=Size&mSelOp=1&errMsgNoOp=Please choose a size&url=" + Enc(Base + "buynow?prod=" + id);
			}
			items.Add(new { itemType = "stacklayout", slayout = new { Orientation = "Horizontal", Spacing = 20.0 }, items = new object[]
			{
				new { itemType = "addCartImage", addcartimage = new
				{
					Source = "http://cms.example/img/cart.png", WidthRequest = 40.0, HeightRequest = 40.0, cartId = module, prodId = id,
					price = (double)p["price"], qty = 1, mustSelectOption = sizes.Length > 0, OpCtrlID = sizes.Length > 0 ? "Size" : null,
					ErrMsg_NoOption = "Please choose a size"
				} },
				new { itemType = "OnOffButton", onoffbutton = new
				{
					Source = "http://cms.example/img/off.png", OnImage = "http://cms.example/img/on.png", OffImage = "http://cms.example/img/off.png",
					sKey = "FAV" + module, sProdID = id.ToString(), status = "Off", WidthRequest = 40.0, HeightRequest = 40.0
				} },
				new { itemType = "cartMgrImage", cartImage = new
				{
					Source = "http://cms.example/img/cartmgr.png", WidthRequest = 40.0, HeightRequest = 40.0, CartId = module, PostHeader = "prods",
					OnUrlComm = "mbzmod:cp?url=" + Enc(Base + "cart") + "&modid=" + module
				} }
			} });
			items.Add(new { itemType = "button", button = new { Text = "Add to cart", OnUrlComm = addCart } });
			items.Add(new { itemType = "button", button = new { Text = "Buy now", OnUrlComm = buyNow } });
			items.Add(new { itemType = "cartTotal", label = new { CartId = module, DisplayFormat = currency + "0.00" } });
			return Content.Encrypted(Json(new
			{
				headerText = (string)p["name"],
				items,
				toolbars = Toolbars(module, Base + "favourites", Base + "cart")
			}));
		}

		/// <summary>Rows for a page's listview: one page of the products of a category or search; a
		/// search without a page, which the app loads once, gets all of its matches.</summary>
		IResult ListRows(HttpContext ctx)
		{
			int.TryParse(Q(ctx, "page"), out int page);
			bool all = page == 0 && !string.IsNullOrEmpty(Q(ctx, "q"));
			var rows = Find(Q(ctx, "q"), Q(ctx, "cat")).Skip(Math.Max(page - 1, 0) * pageSize).Take(all ? int.MaxValue : pageSize)
				.Select(p => Row(p, p["name"] + "  " + Price((double)p["price"])));
			return Content.Encrypted(Json(new { itemType = "listview", items = rows }));
		}

		IResult SearchPage(string text)
		{
			var found = Find(text, "").ToList();
			var items = new List<object> { Label(found.Count + " found for \"" + text + "\"", 16, "Bold") };
			items.AddRange(found.Select(p => Row(p, p["name"] + "  " + Price((double)p["price"]))));
			return Content.Encrypted(Json(new { headerText = "Search: " + text, items }));
		}

		IResult CartList(List<Line> lines) => Content.Encrypted(Json(new
		{
			tt = "My cart",
			rh = 60,
			itms = lines.Select(l => new
			{
				tt = l.Product["name"] + " x" + l.Qty, ttsize = 16, ttcolor = "#000000",
				desc = (l.Options == "" ? "" : l.Options + "  ") + Price(l.Total), descsize = 12, desccolor = "#666666",
				imgurl = (string)l.Product["img"], iconWidth = 40, iconHeight = 40, urlComm = ProductLink(l.Product)
			})
		}));

		/// <summary>The cart page: the lines, the total and pay now, which posts the cart to the checkout.</summary>
		IResult Cart(List<Line> lines)
		{
			var items = new List<object>();
			if (lines.Count == 0)
				items.Add(Label("Your cart is empty.", 16));
			items.AddRange(lines.Select(l => Row(l.Product, l.Product["name"] + (l.Options == "" ? "" : " (" + l.Options + ")") + " x" + l.Qty + "  " + Price(l.Total))));
			items.Add(Label("Total " + Price(lines.Sum(l => l.Total)), 18, "Bold"));
			items.Add(new { itemType = "cartTotal", label = new { CartId = module, DisplayFormat = currency + "0.00" } });
			items.Add(new { itemType = "paynowbutton", button = new { Text = "Pay now", OnUrlComm = Base + "checkout?modid=" + module } });
			items.Add(new { itemType = "button", button = new { Text = "Empty the cart", OnUrlComm = "mbzmod:clearcart?modid=" + module + ";mbzmod:back" } });
			return Content.Encrypted(Json(new { headerText = "My cart", items }));
		}

		IResult BuyNow(HttpContext ctx)
		{
			long.TryParse(Q(ctx, "prod"), out long id);
			var p = data.Product(id);
			if (p == null)
				return Content.Html("Checkout", "<p>Unknown product.</p>");
			var form = QueryHelpers.ParseQuery("?" + Q(ctx, "formdata"));
			string options = string.Join(", ", form.Select(kv => kv.Key + ":" + kv.Value));
			return Checkout(new List<Line> { new Line(p, 1, options) }, module, Q(ctx, "guidmmss"));
		}

		/// <summary>The order page: keeps the order and offers the Alipay payment of the app.</summary>
		IResult Checkout(List<Line> lines, string modid, string guid)
		{
			if (lines.Count == 0)
				return Content.Html("Checkout", "<p>Your cart is empty.</p>");
			double total = lines.Sum(l => l.Total);
			string docNo;
			lock (data.Lock)
			{
				docNo = "T" + (++lastOrder);
				data.Orders[docNo] = new JsonObject
				{
					["modid"] = modid, ["guidmmss"] = guid, ["total"] = total, ["status"] = "new",
					["lines"] = new JsonArray(lines.Select(l => (JsonNode)new JsonObject
					{
						["prodId"] = (long)l.Product["prodId"], ["qty"] = l.Qty, ["options"] = l.Options
					}).ToArray())
				};
			}
			var alipay = data.Shop["alipay"];
			string pay = "mbzmod:alipay?modid=" + modid + "&pid=" + alipay["partner"] + "&appid=" + alipay["appid"] + "&pkey=" + Enc((string)alipay["pkey"]) +
				"&docno=" + docNo + "&fees=" + total.ToString("0.00", CultureInfo.InvariantCulture) +
				"&sub=Order_" + docNo + "&body=" + lines.Sum(l => l.Qty) + "_items";
			var html = new StringBuilder("<p>Order " + docNo + "</p><table>");
			foreach (var l in lines)
				html.Append("<tr><td>" + WebUtility.HtmlEncode((string)l.Product["name"] + (l.Options == "" ? "" : " (" + l.Options + ")")) +
					"</td><td>x" + l.Qty + "</td><td>" + WebUtility.HtmlEncode(Price(l.Total)) + "</td></tr>");
			html.Append("</table><p>Total " + WebUtility.HtmlEncode(Price(total)) + "</p>");
			html.Append("<p><a id=\"pay\" href=\"" + WebUtility.HtmlEncode(pay) + "\">Pay with Alipay</a></p>");
			return Content.Html("Checkout", html.ToString());
		}
	}
}
