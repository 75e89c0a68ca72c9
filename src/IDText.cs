/*
 * Pairs an identifier with a text value and exposes the class to COM.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// AutoDual exposes the members through a dual interface, and the fixed GUID keeps the class
    /// identity stable for COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("5A421DCD-0BC8-4F64-AA50-FAF7EA3CDEAD")]
    public class IDText
    {
        private string m_ID = String.Empty;
        private string m_Text = String.Empty;

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }
}
