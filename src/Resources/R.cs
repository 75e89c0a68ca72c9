namespace Automate.Resources.Constructs
{
	/// <summary>
	/// Display labels that enum members name through EnumMarkupAttribute.
	/// </summary>
	public static class R
	{
		public static string EnumLabelHttpProtocolHttp
		{
			get { return "HTTP"; }
		}

		public static string EnumLabelHttpProtocolHttps
		{
			get { return "HTTPS"; }
		}
	}
}
