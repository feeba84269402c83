/*
 * The app's text cipher, used for its server messages, its downloaded content and the files it
 * keeps (the one-time GUID). AES-256 in CBC mode; the key is derived from the passphrase with
 * PBKDF2 (SHA-256) and a random salt, so an empty passphrase works too. The text form is base64 of
 * salt, IV and cipher bytes, so it travels in URLs, JSON strings and plain text files.
 * The one-argument Decrypt is the content key, the empty passphrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace myEncryption
{
	public static class StringCipher
	{
		private const int SaltSize = 16;
		private const int IvSize = 16;
		private const int KeySize = 32;
		private const int Iterations = 1000;

		public static string Encrypt(string plainText, string passPhrase)
		{
			byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
			using (Aes aes = Aes.Create())
			{
				aes.Key = DeriveKey(passPhrase, salt);
				byte[] iv = RandomNumberGenerator.GetBytes(IvSize);
				byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), iv);
				byte[] all = new byte[SaltSize + IvSize + cipher.Length];
				Buffer.BlockCopy(salt, 0, all, 0, SaltSize);
				Buffer.BlockCopy(iv, 0, all, SaltSize, IvSize);
				Buffer.BlockCopy(cipher, 0, all, SaltSize + IvSize, cipher.Length);
				return Convert.ToBase64String(all);
			}
		}

		public static string Decrypt(string cipherText)
		{
			return Decrypt(cipherText, "");
		}

		public static string Decrypt(string cipherText, string passPhrase)
		{
			byte[] all = Convert.FromBase64String(cipherText.Trim());
			if (all.Length < SaltSize + IvSize + 16)
				throw new CryptographicException("The text is too short to be a cipher text.");
			byte[] salt = new byte[SaltSize];
			byte[] iv = new byte[IvSize];
			Buffer.BlockCopy(all, 0, salt, 0, SaltSize);
			Buffer.BlockCopy(all, SaltSize, iv, 0, IvSize);
			using (Aes aes = Aes.Create())
			{
				aes.Key = DeriveKey(passPhrase, salt);
				byte[] plain = aes.DecryptCbc(new ReadOnlySpan<byte>(all, SaltSize + IvSize, all.Length - SaltSize - IvSize), iv);
				return Encoding.UTF8.GetString(plain);
			}
		}

		private static byte[] DeriveKey(string passPhrase, byte[] salt)
		{
			return Rfc2898DeriveBytes.Pbkdf2(passPhrase ?? "", salt, Iterations, HashAlgorithmName.SHA256, KeySize);
		}
	}
}
