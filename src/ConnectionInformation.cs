/*
 * Carries descriptive details of one connected agent, such as its identifier, name, address,
 * system name and version, as plain auto-properties.
 */
using System;
using AutoMate.Constructs;
using AutoMate.Constructs.v11;

namespace AutoMate.Constructs.v11
{
    public class ConnectionInformation
    {

        public string AgentID {
            get;
            set;
        }

        public string Name {
            get;
            set;
        }

        /// <summary>
        /// Type is an int, not an enum, and defaults to 0 when never set.
        /// </summary>
        public int Type {
            get;
            set;
        }

        public string IP {
            get;
            set;
        }

        public string SystemName {
            get;
            set;
        }

        public string Version {
            get;
            set;
        }
    }
}
