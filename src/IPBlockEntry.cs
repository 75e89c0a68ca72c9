using System.Net;
using System.Xml.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// Contains an IP Address and Subnet to block.
	/// </summary>
	public class IPBlockEntry
	{
		/// <summary>
		/// The address and mask are null until they are set, parsed or resolved. The string
		/// properties and IsSingleMachineSubnet throw while they are null.
		/// </summary>
		private IPAddress m_IPAddress;
		private IPAddress m_IPSubnet;
        private string m_Hostname;
        private BlockTypeEnum m_BlockType;

        public enum BlockTypeEnum {
            Grant, 
            Deny
        }

		/// <summary>
		/// This value indiciates that the IPSubnet is 
		/// only for a single network computer.
		/// </summary>
		[XmlIgnore()]
		public bool IsSingleMachineSubnet
		{
			get 
			{
                IPAddress specialMask = IPAddress.Parse("255.255.255.255");
				if(specialMask.ToString() == m_IPSubnet.ToString())
					return true;
				else
					return false;
			}
		}

        /// <summary>
        /// BlockType is stored but plays no part in the list's match logic.
        /// </summary>
        public BlockTypeEnum BlockType {
            get { return m_BlockType; }
            set { m_BlockType = value; }
        }

		/// <summary>
		/// The IPAddress that needs to be blocked.
		/// </summary>
		[XmlIgnore()]
		public IPAddress FilterIPAddress
		{
			get { return m_IPAddress;}
			set { m_IPAddress = value;}
		}

		/// <summary>
		/// The subnet of the IP Address to block.
		/// </summary>
		[XmlIgnore()]
		public IPAddress FilterIPSubnet
		{
			get { return m_IPSubnet;}
			set { m_IPSubnet = value;}
		}

		/// <summary>
		/// The string version of the IP Address that needs to be blocked.
		/// </summary>
		public string IPAddressString
		{
			get 
			{
				return m_IPAddress.ToString();
			}
			set 
			{
				// Parse throws on invalid text, so bad XML data fails during deserialisation.
				m_IPAddress = IPAddress.Parse(value);
			}
		}

		/// <summary>
		/// The string version of the subnet of the IP Address to block.
		/// </summary>
		public string IPSubnetString
		{
			get 
			{
				return m_IPSubnet.ToString();
			}
			set 
			{
				m_IPSubnet = IPAddress.Parse(value);
			}
		}

        public string Hostname {
            get { return m_Hostname; }
            set { m_Hostname = value; }
        }

		/// <summary>
		/// The constructor operation.
		/// </summary>
		public IPBlockEntry()
		{}

		/// <summary>
		/// The constructor operation.
		/// </summary>
		public IPBlockEntry(IPAddress NewIPAddress,IPAddress NewIPSubnet)
		{
			m_IPAddress = NewIPAddress;
			m_IPSubnet = NewIPSubnet;
		}
        
        public IPBlockEntry(string NewHostname) {
            m_Hostname = NewHostname;
        }

        public bool ResolveHostname() {
            bool RetVal = false;

            if(!string.IsNullOrEmpty(m_Hostname)) {
                try {
                    IPHostEntry NameCollection = System.Net.Dns.GetHostEntry(m_Hostname);

                    if(NameCollection.AddressList.Length > 0) {
                        // Only the first resolved address is used, and it is treated as a single
                        // host.
                        m_IPAddress = NameCollection.AddressList[0];
                        m_IPSubnet = IPAddress.Parse("255.255.255.255");
                        RetVal = true;
                    }
                }
                catch {
                }
            }

            // Returns true only when at least one address was resolved; DNS errors give false.
            return RetVal;
        }
	}
}
