/*
 * Encrypts and decrypts strings with AES in CBC mode. The subclass's public key serves as the AES
 * key and the first 16 bytes of its private key as the IV. Text uses the platform default
 * encoding, and ciphertext travels as Base64.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Common.Utils.Encryption {
	public abstract class AESEncryptionService : IAESEncryptionService {
		public abstract byte[] GetPublicKey();

        protected abstract byte[] GetPrivateKey();

        public string EncryptString(string plainText) {
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Key = GetPublicKey();
			// AES takes a 16-byte IV; Take(16) trims a longer private key, while a shorter one
			// fails on assignment.
			aes.IV = GetPrivateKey().Take(16).ToArray();
			MemoryStream memoryStream = new MemoryStream();
			ICryptoTransform iCryptoTransform = aes.CreateEncryptor();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, iCryptoTransform, CryptoStreamMode.Write);
			byte[] plainTextBytes = System.Text.Encoding.Default.GetBytes(plainText);
			cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
			// Writes the final padded block, without which the last partial block never reaches
			// the memory stream.
			cryptoStream.FlushFinalBlock();
			byte[] encryptedTextBytes = memoryStream.ToArray();
			memoryStream.Close();
			cryptoStream.Close();
			return Convert.ToBase64String(encryptedTextBytes, 0, encryptedTextBytes.Length);
		}

		public string DecryptString(string cipherText) {
			try {
				Aes aes = Aes.Create();
				aes.Mode = CipherMode.CBC;
				aes.Key = GetPublicKey();
				aes.IV = GetPrivateKey().Take(16).ToArray();
				MemoryStream memoryStream = new MemoryStream();
				ICryptoTransform iCryptoTransform = aes.CreateDecryptor();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, iCryptoTransform, CryptoStreamMode.Write);
				string plainText = string.Empty;
				try {
					byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
					cryptoStream.Write(cipherTextBytes, 0, cipherTextBytes.Length);
					cryptoStream.FlushFinalBlock();
					byte[] plainTextBytes = memoryStream.ToArray();
					plainText = System.Text.Encoding.Default.GetString(plainTextBytes, 0, plainTextBytes.Length);
				} finally {
					memoryStream.Close();
					cryptoStream.Close();
				}
				return plainText;
			} catch (Exception) {
				return string.Empty;
			}
		}
	}
}
