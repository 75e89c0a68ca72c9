/*
 * Data contracts for credential connections: each CredentialConnectionKeyInfo carries a name, a
 * vault type, a list of object names and a comment, and KeyInfo wraps a list of these entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Constructs.CredentialsConnections
{
    [DataContract]
    public class CredentialConnectionKeyInfo
    {
        [DataMember(Order = 0)]
        public string CCName { get; set; }

        [DataMember(Order = 1)]
        public VaultType Type { get; set; }

        [DataMember(Order = 2)]
        public List<String> Objects { get; set; }

        [DataMember(Order = 3)]
        public string Comment { get; set; }
    }

    /// <summary>
    /// KnownType registers the element type so the data contract serializer accepts it inside
    /// KeyInfos.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CredentialConnectionKeyInfo))]
    public class KeyInfo
    {
        [DataMember(Order = 0)]
        public List<CredentialConnectionKeyInfo> KeyInfos { get; set; }
    }
}
