/*
 * Holds credential entries in an untyped list, renders them as CRLF-separated key lines, and
 * filters them by a comma-separated list of user IDs. The text method follows the constants format
 * but adds an AllowedUsers line and writes no ENCRYPTED line. Both filters keep only items whose
 * type is exactly CredentialConstruct and apply the same rule to each entry. An entry is kept if
 * the caller list holds one fixed ID, if the entry's own AllowedUsers holds a second fixed ID, or
 * if the two lists share any ID. The filters differ only in the collection type they return.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace AutoMate.Constructs.v11
{
    [XmlInclude(typeof(CredentialConstruct))]
    [KnownType(typeof(CredentialConstruct))]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("2ECB0934-DB25-468A-86E8-74080D5B46F3")]
	public class CredentialsArrayList : ArrayList
	{
		public string CredentialsAsText()
		{
			System.Text.StringBuilder script = new System.Text.StringBuilder();
			foreach(object o in this)
			{
				if(o.GetType() == typeof(CredentialConstruct))
				{
					CredentialConstruct cc = (CredentialConstruct)o;
					//NAME="value1"
					script.AppendFormat("NAME=\"{0}\"\r\n", cc.Name);
					//VALUE="value1"
					script.AppendFormat("VALUE=\"{0}\"\r\n", cc.Value);

					script.AppendFormat("COMMENT=\"{0}\"\r\n", cc.Comment);

                    script.AppendFormat("AllowedUsers=\"{0}\"\r\n", cc.AllowedUsers);

                    if (cc.Enabled)
						script.AppendFormat("ENABLED=1\r\n");
					else
						script.AppendFormat("ENABLED=0\r\n");
				}
			}

			return script.ToString();
		}

        /// <summary>
        /// A null usersIds becomes an empty caller list, so only entries whose AllowedUsers holds
        /// the second fixed ID are kept.
        /// </summary>
        public CredentialsArrayList GetCredentialsArrayListForAllowedUsers(string usersIds)
        {
            CredentialsArrayList arrayList = new CredentialsArrayList();
            List<string> list = usersIds?.Split(',').ToList<string>() ?? new List<string>();
            foreach (var item in this)
            {
                if (item.GetType() == typeof(CredentialConstruct))
                {
                    var cc = (CredentialConstruct)item;
                    // This check does not depend on the entry, so when it matches, every
                    // exactly-typed entry is added.
                    if (list.Contains("{6AD627E8-373B-4104-81B7-9670A9D2F430}"))
                    {
                        arrayList.Add(cc);
                    }
                    else
                    {
                        // Matching compares whole strings exactly and case-sensitively after
                        // splitting on commas, so spaces stay part of each ID. For example, caller
                        // "a,b" and AllowedUsers "b,c" match through "b", but caller "a, b" yields
                        // " b", which does not match "b".
                        List<string> stringList = cc.AllowedUsers.Split(',').ToList<string>();
                        if (stringList.Contains("{CF0A8EFD-08A7-47b1-9A2A-335B743D284A}"))
                        {
                            arrayList.Add(cc);
                        }
                        else
                        {
                            foreach (var userId in list)
                            {
                                if (stringList.Contains(userId))
                                {
                                    arrayList.Add(cc);
                                    // Stopping at the first shared ID adds each entry at most
                                    // once, even when several IDs overlap.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Returns a typed generic list that holds the same entries the ArrayList variant selects
        /// for a non-null usersIds.
        /// </summary>
        public List<CredentialConstruct> GetCredentialListForAllowedUsers(string usersIds)
        {
            var credentialList = new List<CredentialConstruct>();
            List<string> usersIdStringList = usersIds.Split(',').ToList();
            foreach (var item in this)
            {
                if (item.GetType() == typeof(CredentialConstruct))
                {
                    var cc = (CredentialConstruct)item;
                    if (usersIdStringList.Contains("{6AD627E8-373B-4104-81B7-9670A9D2F430}"))
                    {
                        credentialList.Add(cc);
                    }
                    else
                    {
                        List<string> stringList = cc.AllowedUsers.Split(',').ToList();
                        if (stringList.Contains("{CF0A8EFD-08A7-47b1-9A2A-335B743D284A}"))
                        {
                            credentialList.Add(cc);
                        }
                        else
                        {
                            foreach (var userId in usersIdStringList)
                            {
                                if (stringList.Contains(userId))
                                {
                                    credentialList.Add(cc);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return credentialList;
        }
    }
}
