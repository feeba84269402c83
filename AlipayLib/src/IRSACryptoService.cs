/*
 * Platform hook that returns an RSA signature of the content, made with the given private key.
 */
namespace AlipayLib
{
    public interface IRSACryptoService
    {
        string Sign(string content, string privateKey);
    }
}
