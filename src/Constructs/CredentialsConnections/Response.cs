/*
 * Generic reply envelope that pairs a CredentialRequestStatus and info text with a typed payload,
 * serialized in Result, Info, Data order.
 */
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Constructs.CredentialsConnections
{
    [DataContract]
    public class Response<T>
    {
        [DataMember(Order = 0)]
        public CredentialRequestStatus Result { get; set; }
        [DataMember(Order = 1)]
        public string Info { get; set; }
        [DataMember(Order = 2)]
        public T Data { get; set; }
    }
}
