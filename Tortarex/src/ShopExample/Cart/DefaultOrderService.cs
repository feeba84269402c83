/*
 * The item list module's order service: one cart, kept for as long as the service lives.
 */
namespace ShopExample.Cart
{
	public class DefaultOrderService : ShopExample.Items.IOrderService
	{
		public ShopExample.Items.Cart Cart { get; } = new ShopExample.Items.Cart();
	}
}
