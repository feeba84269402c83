/*
 * Contract for starting a payment from an order, a signing key and a URL scheme.
 */
using System.Threading.Tasks;

namespace AlipayLib
{
    public interface IAlipayService
    {
        Task<string> PayAsync(AlipayOrder order, string privateKey, string urlScheme);
    }
}
