using System;

namespace AutoMate.Utilities.UI.Attributes
{
	/// <summary>
	/// Pairs an enum member with the resource class and the name of the resource that holds its
	/// display label.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumMarkupAttribute : Attribute
	{
		public Type ResourceClass { get; set; }

		public string LabelResource { get; set; }
	}
}
