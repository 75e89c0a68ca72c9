/*
 * Trigger settings for window events: a WindowAction value, a delay, title and class strings, a
 * handle, several behaviour flags and a list of WindowControl entries. The constructor sets the
 * trigger type to Window and creates an empty control list. Two methods rewrite the title, the
 * class, and each control's class, name, type and value in place through StringManager, one in
 * each direction. Four check-and-parameter properties are kept out of XML, so they travel only
 * through data-contract serialization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// WindowControl is registered because the controls list is an untyped ArrayList, and without
    /// this neither serializer can map its elements to a type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("6B04B015-6288-4E53-B785-90EE96BA2079")]
    [System.Xml.Serialization.XmlInclude(typeof(WindowControl))]
    [System.Runtime.Serialization.KnownType(typeof(WindowControl))]
    [System.Runtime.Serialization.DataContract]
	public class WindowTriggerConstruct : TriggerConstruct
    {
        #region fields

        private WindowAction m_Action = WindowAction.Open;
        private int m_Delay = 1000;
        /// <summary>
        /// Title and Class both start as "*", and they are the two top-level strings that the
        /// conversion methods rewrite.
        /// </summary>
        private string m_Title = "*";
        private string m_Class = "*";
        private int m_Handle = 0;
        private bool m_HoldFocus = true;
        private bool m_TriggerOnce = false;
        private bool m_ChildWindow = false;
        private bool m_ContainsControls = false;

        /// <summary>
        /// These four fields sit behind XmlIgnore properties, so after an XML round trip they are
        /// back at these initial values, including the prompt text in m_WindowParams.
        /// </summary>
        private bool m_CheckTitle = false;
        private bool m_CheckClass = false;
        private bool m_CheckHandle = false;
        private string m_WindowParams = "Please select a window first.";

        /// <summary>
        /// Must be non-null and hold only WindowControl items before either conversion method runs,
        /// because the foreach casts each element and throws on any other type.
        /// </summary>
        private ArrayList m_WindowControl;
        #endregion

        public WindowTriggerConstruct()
            : base()
        {
            m_TriggerType = TriggerType.Window;
            // Assigned through the property; starting non-null keeps the conversion loops from
            // throwing on a freshly built instance.
            this.WindowControl = new ArrayList();
        }

        /// <summary>
        /// Fixed label that replaces the base class's empty result.
        /// </summary>
        public override string GetDescription()
        {
            return "Window Trigger";
        }

        #region properties

        [System.Runtime.Serialization.DataMember]
        public WindowAction Action
        {
            get { return m_Action; }
            set { m_Action = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string Class
        {
            get { return m_Class; }
            set { m_Class = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int Handle
        {
            get { return m_Handle; }
            set { m_Handle = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool HoldFocus
        {
            get { return m_HoldFocus; }
            set { m_HoldFocus = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool TriggerOnce
        {
            get { return m_TriggerOnce; }
            set { m_TriggerOnce = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool ChildWindow
        {
            get { return m_ChildWindow; }
            set { m_ChildWindow = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool ContainsControls
        {
            get { return m_ContainsControls; }
            set { m_ContainsControls = value; }
        }

        /// <summary>
        /// The setter accepts any ArrayList, including null, with no check on element types.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ArrayList WindowControl
        {
            get
            {
                return m_WindowControl;
            }
            set
            {
                m_WindowControl = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CheckTitle
        {
            get
            {
                return m_CheckTitle;
            }
            set
            {
                m_CheckTitle = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CheckClass
        {
            get
            {
                return m_CheckClass;
            }
            set
            {
                m_CheckClass = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CheckHandle
        {
            get
            {
                return m_CheckHandle;
            }
            set
            {
                m_CheckHandle = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string WindowParams
        {
            get
            {
                return m_WindowParams;
            }
            set { m_WindowParams = value; }
        }
        #endregion

        /// <summary>
        /// Rewrites six strings in place: the title, the class, and each control's four fields.
        /// Calling it again runs the conversion again on already converted text.
        /// </summary>
        public void ConvertEscToHTML()
        {
            m_Title = AutoMate.Utilities.v11.StringManager.ConvertEscToHTML(m_Title);
            m_Class = AutoMate.Utilities.v11.StringManager.ConvertEscToHTML(m_Class);
            foreach (WindowControl wc in m_WindowControl)
            {
                wc.Class = AutoMate.Utilities.v11.StringManager.ConvertEscToHTML(wc.Class);
                wc.Name = AutoMate.Utilities.v11.StringManager.ConvertEscToHTML(wc.Name);
                wc.Type = AutoMate.Utilities.v11.StringManager.ConvertEscToHTML(wc.Type);
                wc.Value = AutoMate.Utilities.v11.StringManager.ConvertEscToHTML(wc.Value);
            }
        }

        /// <summary>
        /// Mirrors ConvertEscToHTML field for field, so a field added to one method must be added
        /// to the other to keep the pair matched.
        /// </summary>
        public void ConvertHTMLToEsc()
        {
            m_Title = AutoMate.Utilities.v11.StringManager.ConvertHTMLToEsc(m_Title);
            m_Class = AutoMate.Utilities.v11.StringManager.ConvertHTMLToEsc(m_Class);
            foreach (WindowControl wc in m_WindowControl)
            {
                wc.Class = AutoMate.Utilities.v11.StringManager.ConvertHTMLToEsc(wc.Class);
                wc.Name = AutoMate.Utilities.v11.StringManager.ConvertHTMLToEsc(wc.Name);
                wc.Type = AutoMate.Utilities.v11.StringManager.ConvertHTMLToEsc(wc.Type);
                wc.Value = AutoMate.Utilities.v11.StringManager.ConvertHTMLToEsc(wc.Value);
            }
        }
    }
}
