using AutoMate.Utilities.v11;

namespace AutoMate.Constructs.v11.Constructs.General
{
	/// <summary>
	/// The StringManager checks written as extension methods on string.
	/// </summary>
	public static class StringExtensions
	{
		public static bool IsStringEncryptedWithMostAdvanced(this string value)
		{
			return StringManager.IsStringEncryptedWithMostAdvanced(value);
		}

		public static string DecryptWithMostAdvanced(this string value)
		{
			return StringManager.DecryptWithMostAdvanced(value);
		}
	}
}
