/*
 * A pass-through encryption service: both methods return their input unchanged.
 */
using UnityEngine;

namespace Common.Utils.Encryption {
	public class NoEncryptionService : IEncryptionService {
		public NoEncryptionService() {
		}

		public string EncryptString(string plainText) {
			return plainText;
		}

		public string DecryptString(string cipherText) {
			return cipherText;
		}
	}
}
