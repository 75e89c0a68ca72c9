using System;
using System.Net;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// Contains a collection of IP Block Entries.
	/// If a match is found, the connection will be denied / blocked.
	/// </summary>
	[ComVisible(false)]
	public class IPBlocksList : Collection<IPBlockEntry>
	{
		// Holds the block list type default.
        public IPFilterType BlockListType = IPFilterType.Deny;

		/// <summary>
		/// The constructor operation.
		/// </summary>
		public IPBlocksList(): base()
		{
		}

		/// <summary>
		/// Ensures a single IP is not blocked, via loopback.
		/// </summary>
		public bool IPShouldBeBlocked(IPAddress IPToCheck)
		{
			// The flag indicates whether or not
			// we should block the IP.
			bool MatchFound = false;
			// Anything that skips the check, such as loopback, returns false, meaning it is not
			// blocked.
			bool RetVal = false;

			// Done to prevent local machine checking it.
			if (IPToCheck.ToString() != "127.0.0.1")
			{
                // The entries are matched in order and the first match wins; with no entries, the
                // result depends only on BlockListType.
                foreach(IPBlockEntry CurrentBlockEntry in this)
				{
					// An entry whose hostname was never resolved has no address and matches nothing.
					if (CurrentBlockEntry.FilterIPAddress == null)
						continue;
					// The bytes are read as a 32-bit integer, so only IPv4 works; IPv6 addresses
					// only use their first 4 bytes.
					Int32 IntegerToCheckAgainst = BitConverter.ToInt32(IPToCheck.GetAddressBytes(),0);          
					Int32 IntegerBlockIP = BitConverter.ToInt32(CurrentBlockEntry.FilterIPAddress.GetAddressBytes(),0);          
					Int32 IntegerBlockSubnet = BitConverter.ToInt32(CurrentBlockEntry.FilterIPSubnet.GetAddressBytes(),0);          

					if((IntegerToCheckAgainst & IntegerBlockSubnet) == (IntegerBlockIP & IntegerBlockSubnet))
					{
						MatchFound = true;
                        break;
					}
				}

                // Deny lists block on a match. Allow lists block when nothing matches.
                RetVal = ((MatchFound == true) && (this.BlockListType == IPFilterType.Deny)) ||
                         ((MatchFound == false) && (this.BlockListType == IPFilterType.Allow)) ? true : false;
			}

			return RetVal;
		}

		/// <summary>
		/// The Add function to add a new
		/// IP Address and Subnet to the IPBlocksList.
		/// </summary>
		public void Add(IPAddress NewIPAddressBlock,IPAddress NewIPAddressSubnet)
		{
			// Creates a new blocklist entry.
			IPBlockEntry NewBlockEntry = new IPBlockEntry(NewIPAddressBlock,NewIPAddressSubnet);
			
			// Adds to the itselfs in Collection List
			base.Add(NewBlockEntry);
		}

        /// <summary>
        /// Hostname entries have no address until ResolveHostnames is run.
        /// </summary>
        public void Add(string NewHostname) {
            // Create the new block list entry
            IPBlockEntry NewBlockEntry = new IPBlockEntry(NewHostname);

            // Add to the collection
            base.Add(NewBlockEntry);
        }

        /// <summary>
        /// Resolution failures are ignored per entry, and such entries keep whatever address they
        /// had before.
        /// </summary>
        public void ResolveHostnames() {
            foreach(IPBlockEntry CurrentEntry in this) {
                CurrentEntry.ResolveHostname();
            }
        }

		/// <summary>
		/// The find operation to locate a particular 
		/// IPAddress that exists.
		/// </summary>
		public int Find(IPAddress IPAddressToFind)
		{
			// With no subnet given, the lookup uses the single-host mask.
			IPAddress IPSubnetToFind = IPAddress.Parse("255.255.255.255");
			return Find(IPAddressToFind,IPSubnetToFind);
		}

		/// <summary>
		/// The find operation to locate a particular 
		/// IPAddress as long as it exists and it's subnet.
		/// </summary>
		public int Find(IPAddress IPAddressToFind,IPAddress IPSubnetToFind)
		{
			// The return value, if not found...is -1
			int ReturnValue = -1;

			// Go through the whole collection.
			for(int Index = 0;Index < this.Count; Index++)
			{
				IPBlockEntry CurrentBlockEntry = this[Index];
				// The match is on both address and mask, so the same address with a different mask
				// counts as a separate entry.
				// The static Equals lets an unresolved entry, whose address is null, simply not match.
				if(IPAddress.Equals(CurrentBlockEntry.FilterIPAddress, IPAddressToFind)
					&& IPAddress.Equals(CurrentBlockEntry.FilterIPSubnet, IPSubnetToFind))
				{
					// Found IP Address...return Index # and break out of loop.
					ReturnValue = Index;
					break;
				}
			}

			// Return and capture our return value.
			return ReturnValue;
		}

		/// <summary>
		/// The find operation for strings....
		/// Only works with valid IPAddresses as strings:
		/// "127.0.0.1"
		/// </summary>
		public int Find(string IPAddressStringToFind)
		{
			string IPSubnetStringToFind = "255.255.255.255";
			return Find(IPAddressStringToFind,IPSubnetStringToFind);
		}

		/// <summary>
		/// The find operation for strings....
		/// Only works with valid IPAddresses as strings:
		/// "127.0.0.1"
		/// "255.255.255.255"
		/// </summary>
		public int Find(string IPAddressStringToFind,string IPSubnetStringToFind)
		{
			// The return value, if not found...is -1
			int ReturnValue = -1;

			// A string that cannot be parsed gives -1 rather than throwing, the same result as
			// "not found".
			try
			{
				// Convert both strings to IPAddresses.
				IPAddress IPAddressToFind = IPAddress.Parse(IPAddressStringToFind);
				IPAddress IPSubnetToFind = IPAddress.Parse(IPSubnetStringToFind);

				// Go through the whole collection.
				for(int Index = 0;Index < this.Count; Index++)
				{
					IPBlockEntry CurrentBlockEntry = this[Index];
					if(IPAddress.Equals(CurrentBlockEntry.FilterIPAddress, IPAddressToFind)
						&& IPAddress.Equals(CurrentBlockEntry.FilterIPSubnet, IPSubnetToFind))
					{
						// Found IP Address...return Index # and break out of loop.
						ReturnValue = Index;
						break;
					}
				}
			} // end of try
			catch {};

			// Return and capture our return value.
			return ReturnValue;
		}
	}
}
