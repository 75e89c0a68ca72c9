/*
 * Holds the settings and live state of one connection: an identifier, name, host, credentials, an
 * address and port, a connected flag and a reconnection count. Each property reads or writes its
 * field directly with no checks, so callers keep the values consistent.
 */
using System;

namespace AutoMate.Constructs.v11
{
    public class Connection
    {
        // Fields (11) 

        protected string m_ID = String.Empty;
        protected string m_Name = String.Empty;
        /// <summary>
        /// Host starts as "localhost" and IP starts empty, and nothing here derives one from the
        /// other, so setting one leaves the other as it was.
        /// </summary>
        protected string m_Host = "localhost";
        protected string m_Username = String.Empty;
        protected string m_Password = String.Empty;
        protected Boolean m_Connected = false;
        /// <summary>
        /// Nothing in this class increments the count; it changes only when a caller assigns it.
        /// </summary>
        protected int m_ReconnectionCount = 0;

        protected string m_IP = string.Empty;
        /// <summary>
        /// -1 is outside the 0 to 65535 TCP port range, so it can't be mistaken for a real port
        /// until a caller assigns one.
        /// </summary>
        protected int m_Port = -1;

        private DateTime m_ConnectedTime = DateTime.MinValue;
        private DateTime m_DisconnectedTime = DateTime.MinValue;
        // Constructors (1) 

        public Connection()
        {
            // Every new instance gets a fresh 38-character identifier: the 36-character hyphenated
            // GUID text wrapped in braces.
            m_ID = "{" + Guid.NewGuid().ToString() + "}";
        }

        // Properties (9) 

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Host
        {
            get { return m_Host; }
            set { m_Host = value; }
        }

        public string Username
        {
            get { return m_Username; }
            set { m_Username = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public int ReconnectionCount
        {
            get { return m_ReconnectionCount; }
            set { m_ReconnectionCount = value; }
        }

        /// <summary>
        /// Because it is virtual, a subclass can override the flag; the base version only stores
        /// it.
        /// </summary>
        public virtual Boolean Connected
        {
            get { return m_Connected; }
            set { m_Connected = value; }
        }

        public string IP {
            get { return m_IP; }
            set { m_IP = value; }
        }

        public int Port {
            get { return m_Port; }
            set { m_Port = value; }
        }
    } // end of class Connection
} // end of namespace AutoMate.Constructs.v11
