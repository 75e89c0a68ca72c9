using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace AutoMate.Utilities.v11
{
	/// <summary>
	/// Encrypts the secrets the constructs store (passwords, connection strings, constant values)
	/// with AES-256 in CBC mode and an HMAC-SHA256 tag. Encrypted text is a marker followed by the
	/// Base64 of IV, cipher text and tag, so the IsStringEncrypted checks can tell it from plain
	/// text. The MostAdvanced methods use one fixed key; the methods that take an object ID put it
	/// into the key as well, so text encrypted for one ID does not decrypt with another.
	/// </summary>
	public class StringManager
	{
		/// <summary>
		/// Object IDs whose names the runtime transport methods pass as the key of a field.
		/// </summary>
		public enum uniqueObjectID
		{
			SoftwareSASGeneration,
			PoliciesSystem,
			TaskServicePreferences
		}

		private const string MostAdvancedMarker = "ENC2:";
		private const string ObjectIDMarker = "ENC1:";
		private const string KeySeed = "Constructs.v11 field encryption";
		private const int IVLength = 16;
		private const int TagLength = 32;

		#region Static Methods

		/// <summary>
		/// A null value stays null; any other value, the empty string included, is encrypted.
		/// </summary>
		public static string EncryptWithMostAdvanced(string value)
		{
			return value == null ? null : Encrypt(value, MostAdvancedMarker, string.Empty);
		}

		/// <summary>
		/// Text without the marker is returned unchanged. Marked text that does not decrypt throws
		/// a CryptographicException.
		/// </summary>
		public static string DecryptWithMostAdvanced(string value)
		{
			return DecryptOrThrow(value, MostAdvancedMarker, string.Empty);
		}

		public static bool IsStringEncryptedWithMostAdvanced(string value)
		{
			return value != null && value.StartsWith(MostAdvancedMarker, StringComparison.Ordinal);
		}

		public static bool IsStringEncryptedWithAny(string value)
		{
			return IsStringEncryptedWithMostAdvanced(value) || (value != null && value.StartsWith(ObjectIDMarker, StringComparison.Ordinal));
		}

		public static string EncryptAutoMateString(string value, string objectID)
		{
			return value == null ? null : Encrypt(value, ObjectIDMarker, objectID);
		}

		/// <summary>
		/// Same rules as DecryptWithMostAdvanced, for text encrypted with this object ID. Text
		/// encrypted with the most advanced scheme is decrypted with that scheme.
		/// </summary>
		public static string DecryptAutoMateString(string value, string objectID)
		{
			if (IsStringEncryptedWithMostAdvanced(value))
				return DecryptWithMostAdvanced(value);
			return DecryptOrThrow(value, ObjectIDMarker, objectID);
		}

		/// <summary>
		/// Writes the characters that have a meaning in markup as HTML entities.
		/// </summary>
		public static string ConvertEscToHTML(string value)
		{
			return WebUtility.HtmlEncode(value);
		}

		/// <summary>
		/// Turns the HTML entities of ConvertEscToHTML back into the characters they stand for.
		/// </summary>
		public static string ConvertHTMLToEsc(string value)
		{
			return WebUtility.HtmlDecode(value);
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Returns false for a null value and leaves result as it was.
		/// </summary>
		public bool EncryptAutoMateString(string value, string objectID, ref string result)
		{
			if (value == null)
				return false;
			result = Encrypt(value, ObjectIDMarker, objectID);
			return true;
		}

		/// <summary>
		/// Returns false, and leaves result as it was, when the value is not encrypted, does not
		/// decrypt with this object ID, or decrypts to the empty string while allowEmptyResult is
		/// false.
		/// </summary>
		public bool DecryptAutoMateString(string value, string objectID, bool allowEmptyResult, ref string result)
		{
			string clearText;
			if (!TryDecrypt(value, ObjectIDMarker, objectID, out clearText) || (clearText.Length == 0 && !allowEmptyResult))
				return false;
			result = clearText;
			return true;
		}

		#endregion

		#region Private Methods

		private static string Encrypt(string value, string marker, string objectID)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = DeriveKey("cipher", marker, objectID);
				aes.GenerateIV();
				byte[] clearBytes = Encoding.UTF8.GetBytes(value);
				byte[] cipherBytes;
				using (ICryptoTransform encryptor = aes.CreateEncryptor())
					cipherBytes = encryptor.TransformFinalBlock(clearBytes, 0, clearBytes.Length);

				byte[] data = new byte[IVLength + cipherBytes.Length + TagLength];
				Buffer.BlockCopy(aes.IV, 0, data, 0, IVLength);
				Buffer.BlockCopy(cipherBytes, 0, data, IVLength, cipherBytes.Length);
				byte[] tag = ComputeTag(data, IVLength + cipherBytes.Length, marker, objectID);
				Buffer.BlockCopy(tag, 0, data, IVLength + cipherBytes.Length, TagLength);
				return marker + Convert.ToBase64String(data);
			}
		}

		private static bool TryDecrypt(string value, string marker, string objectID, out string clearText)
		{
			clearText = null;
			if (value == null || !value.StartsWith(marker, StringComparison.Ordinal))
				return false;

			byte[] data;
			try
			{
				data = Convert.FromBase64String(value.Substring(marker.Length));
			}
			catch (FormatException)
			{
				return false;
			}
			int bodyLength = data.Length - TagLength;
			if (bodyLength < IVLength + 16)
				return false;

			// The tag is checked first, so a wrong object ID or changed text never reaches the
			// cipher.
			byte[] tag = ComputeTag(data, bodyLength, marker, objectID);
			for (int i = 0; i < TagLength; i++)
			{
				if (tag[i] != data[bodyLength + i])
					return false;
			}

			using (Aes aes = Aes.Create())
			{
				aes.Key = DeriveKey("cipher", marker, objectID);
				byte[] iv = new byte[IVLength];
				Buffer.BlockCopy(data, 0, iv, 0, IVLength);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
					clearText = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, IVLength, bodyLength - IVLength));
			}
			return true;
		}

		private static string DecryptOrThrow(string value, string marker, string objectID)
		{
			if (value == null || !value.StartsWith(marker, StringComparison.Ordinal))
				return value;
			string clearText;
			if (!TryDecrypt(value, marker, objectID, out clearText))
				throw new CryptographicException("The encrypted text is damaged or was encrypted with another key.");
			return clearText;
		}

		private static byte[] ComputeTag(byte[] data, int length, string marker, string objectID)
		{
			using (HMACSHA256 hmac = new HMACSHA256(DeriveKey("tag", marker, objectID)))
				return hmac.ComputeHash(data, 0, length);
		}

		private static byte[] DeriveKey(string purpose, string marker, string objectID)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + "|" + marker + "|" + objectID + "|" + KeySeed));
		}

		#endregion
	}
}
