/*
 * Holds Json.NET choices for formatting, null values, string escaping, date format and missing
 * members as plain settable properties, each starting at its enum's zero value.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
namespace AutoMate.Constructs.v11.Json
{
	public class JsonSerializerSettingsConstruct
	{

		public Formatting Formatting{set;get;}

		public NullValueHandling NullValueHandling {set;get;}

		public StringEscapeHandling StringEscapeHandling {set;get;}

		public DateFormatHandling DateFormatHandling {set;get;}

		public MissingMemberHandling MissingMemberHandling {set;get;}


	}
}
