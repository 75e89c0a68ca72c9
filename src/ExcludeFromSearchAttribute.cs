/*
 * Marker attribute that holds no data; ToString gives a fixed display label.
 */
using System;

namespace AutoMate.Constructs.v11
{
	public class ExcludeFromSearchAttribute : Attribute
	{
		public override string ToString()
		{
			return "Exclude from Search";
		}
	}
}
