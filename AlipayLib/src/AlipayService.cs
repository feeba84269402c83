/*
 * Base class for platform payment services: PayAsync signs the order with the private key, then
 * passes the signed string and URL scheme to the subclass's PayInternalAsync.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AlipayLib
{
    public abstract class AlipayService : IAlipayService
    {
        /// <summary>
        /// Resolved once, when the type is first used.
        /// </summary>
        private static IAlipayService _instance = DependencyService.Get<IAlipayService>();

        public static IAlipayService Instance => _instance;

        public async Task<string> PayAsync(AlipayOrder order, string privateKey, string urlScheme)
        {
            var orderInfo = order.ToString(privateKey);
            return await PayInternalAsync(orderInfo, urlScheme);
        }

        protected abstract Task<string> PayInternalAsync(string orderInfo, string urlScheme);
    }
}
