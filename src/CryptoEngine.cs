/*
 * Encrypts and decrypts strings with TripleDES in ECB mode with PKCS7 padding, building the key
 * from the constant text on every call. Encrypt and Decrypt must be given the same useHashing
 * flag, because each choice produces a different key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalriZo
{
	/// <summary>
	/// TripleDES (ECB, PKCS7) with the key below, or its MD5 hash when useHashing; text is
	/// UTF-8, the cipher Base64.
	/// </summary>
	public static class CryptoEngine
	{
		/// <summary>
		/// Both ways of building the key start from these UTF-8 bytes, so changing the text makes
		/// every value already encrypted unreadable.
		/// </summary>
		private const string key = "LorderoGoKey#2014$JalriZo";

		public static string Encrypt (string toEncrypt, bool useHashing)
		{
			byte[] data = Encoding.UTF8.GetBytes (toEncrypt);
			using (var tdes = Create (useHashing))
				return Convert.ToBase64String (tdes.CreateEncryptor ().TransformFinalBlock (data, 0, data.Length));
		}

		public static string Decrypt (string cipherString, bool useHashing)
		{
			byte[] data = Convert.FromBase64String (cipherString);
			using (var tdes = Create (useHashing))
				return Encoding.UTF8.GetString (tdes.CreateDecryptor ().TransformFinalBlock (data, 0, data.Length));
		}

		private static TripleDESCryptoServiceProvider Create (bool useHashing)
		{
			byte[] keyArray = Encoding.UTF8.GetBytes (key);
			if (useHashing) {
				// MD5 yields 16 bytes, which TripleDES uses as a two-part key.
				using (var md5 = new MD5CryptoServiceProvider ())
					keyArray = md5.ComputeHash (keyArray);
			} else {
				// Without hashing, the byte array is cut to exactly 24 bytes, or zero-padded up to
				// 24, giving a three-part key.
				Array.Resize (ref keyArray, 24);
			}
			return new TripleDESCryptoServiceProvider { Key = keyArray, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
		}
	}
}
