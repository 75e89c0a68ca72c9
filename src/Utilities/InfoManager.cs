using System;

namespace AutoMate.Utilities.v11
{
	/// <summary>
	/// Facts about the running program that the constructs use as defaults.
	/// </summary>
	public static class InfoManager
	{
		/// <summary>
		/// The earliest date the constructs store, the smallest date an SQL Server datetime column
		/// holds. Unset start, end and change times begin here rather than at default(DateTime).
		/// </summary>
		public static DateTime GetMinDateTime()
		{
			return new DateTime(1753, 1, 1);
		}

		/// <summary>
		/// The directory of the running program.
		/// </summary>
		public static string GetExePath()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}
	}
}
