// The Android side of AlipayLib's order signing: signs the order text with the merchant's RSA
// private key (base64 PKCS#8), SHA1 with RSA, and hands back the base64 signature.
using System;
using System.Security.Cryptography;
using System.Text;
using Xamarin.Forms;

[assembly: Dependency(typeof(AlipayLib.Droid.RSACryptoServiceDroid))]
namespace AlipayLib.Droid
{
    public class RSACryptoServiceDroid : IRSACryptoService
    {
        public string Sign(string content, string privateKey)
        {
            using (var rsa = RSA.Create())
            {
                rsa.ImportPkcs8PrivateKey(Convert.FromBase64String(privateKey), out _);
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(content), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
            }
        }
    }
}
