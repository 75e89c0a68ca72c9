/*
 * Holds constant entries in an untyped list and renders them as a block of quoted key lines, each
 * ending in CRLF. Both text methods walk the list in order and skip any item whose runtime type is
 * not exactly ConstantConstruct. The two methods write the same lines except that the
 * connection-string form writes no ENCRYPTED line.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// XmlInclude and KnownType let the XML and data-contract serializers accept ConstantConstruct
    /// items inside the untyped ArrayList.
    /// </summary>
    [XmlInclude(typeof(ConstantConstruct))]
    [KnownType(typeof(ConstantConstruct))]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("82C8703E-BD36-4C8E-B4FF-3308367F72F7")]
	public class ConstantsArrayList : ArrayList
	{
		public string ConstantsAsText()
		{
			System.Text.StringBuilder script = new System.Text.StringBuilder();
			foreach(object o in this)
			{
				// The exact type comparison also skips subclasses of ConstantConstruct. For
				// example, one enabled, unencrypted entry yields five lines: NAME, VALUE, COMMENT,
				// ENABLED=1 and ENCRYPTED=0.
				if(o.GetType() == typeof(ConstantConstruct))
				{
					ConstantConstruct cc = (ConstantConstruct)o;
					//NAME="value1"
					script.AppendFormat("NAME=\"{0}\"\r\n", cc.Name);
					//VALUE="value1"
					script.AppendFormat("VALUE=\"{0}\"\r\n", cc.Value);

					script.AppendFormat("COMMENT=\"{0}\"\r\n", cc.Comment);

					if(cc.Enabled)
						script.AppendFormat("ENABLED=1\r\n");
					else
						script.AppendFormat("ENABLED=0\r\n");

					if(cc.Encrypted)
						script.AppendFormat("ENCRYPTED=1\r\n");
					else
						script.AppendFormat("ENCRYPTED=0\r\n");


				}
			}
			return script.ToString();
		}

		public string ConnectionStringsAsText()
		{
            System.Text.StringBuilder script = new System.Text.StringBuilder();
            foreach (object o in this)
            {
                if (o.GetType() == typeof(ConstantConstruct))
                {
                    ConstantConstruct cc = (ConstantConstruct)o;
					//NAME="value1"
					script.AppendFormat("NAME=\"{0}\"\r\n", cc.Name);
					//VALUE="value1"
					script.AppendFormat("VALUE=\"{0}\"\r\n", cc.Value);

					script.AppendFormat("COMMENT=\"{0}\"\r\n", cc.Comment);

					if(cc.Enabled)
						script.AppendFormat("ENABLED=1\r\n");
					else
						script.AppendFormat("ENABLED=0\r\n");
                }
            }


			return script.ToString();
		}
	}
}
