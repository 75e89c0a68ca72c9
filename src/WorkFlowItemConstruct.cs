/*
 * Describes one node placed in a workflow: the workflow, construct and agent it refers to, the
 * kind of construct referenced, whether it is enabled, an optional label, and its position and
 * size. Four runtime members, the properties object, last status, instance IDs and retry count,
 * carry XmlIgnore and no DataMember, so neither serializer stores them. The constructor sets the
 * inherited Type to WorkflowItem. m_ConstructType instead records the kind of the referenced
 * construct, as WorkFlowTriggerConstruct shows by setting it to Trigger.
 */
using System;
using System.Collections.Generic;

namespace AutoMate.Constructs.v11
{
    [System.Runtime.Serialization.DataContract]
    public class WorkFlowItemConstruct : ObjectConstruct
    {
        #region fields
        private string m_WorkflowID = string.Empty;
        private string m_ConstructID = string.Empty;
        private string m_AgentID = string.Empty;
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until set; subclasses such as
        /// WorkFlowTriggerConstruct assign it in their constructors.
        /// </summary>
        private ConstructType m_ConstructType;
        private bool m_Enabled = true;
        private bool m_UseLabel = false;
        private string m_Label = string.Empty;
        /// <summary>
        /// Layout values are floats; a new node sits at 0,0 with a 12 by 12 size until it is moved
        /// or resized.
        /// </summary>
        private float m_X = 0;
        private float m_Y = 0;
        private float m_Width = 12;
        private float m_Height = 12;



        /// <summary>
        /// Starts null and nothing here creates one, so callers must assign it before use.
        /// </summary>
        private WorkflowItemPropertiesConstruct m_Properties = null;
        private WorkFlowItemExecutionStatus m_LastStatus = WorkFlowItemExecutionStatus.Unknown;
        /// <summary>
        /// The constructor replaces this null with an empty list. DataContractSerializer runs
        /// neither the constructor nor initializers and does not serialize this member, so on that
        /// path the list stays null.
        /// </summary>
        private List<string> m_InstanceIDs = null;
        private int m_RetryCount = 0;
        #endregion

        #region properties

        [System.Runtime.Serialization.DataMember]
        public string WorkflowID
        {
            get { return m_WorkflowID; }
            set { m_WorkflowID = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string ConstructID
        {
            get { return m_ConstructID; }
            set { m_ConstructID = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string AgentID
        {
            get { return m_AgentID; }
            set { m_AgentID = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public ConstructType ConstructType
        {
            get { return m_ConstructType; }
            set { m_ConstructType = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool UseLabel
        {
            get { return m_UseLabel; }
            set { m_UseLabel = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public float X
        {
            get { return m_X; }
            set { m_X = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public float Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public float Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public float Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public WorkflowItemPropertiesConstruct Properties
        {
            get { return m_Properties; }
            set { m_Properties = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public WorkFlowItemExecutionStatus LastStatus
        {
            get { return m_LastStatus; }
            set { m_LastStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public List<string> InstanceIDs
        {
            get { return m_InstanceIDs; }
            set { m_InstanceIDs = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int RetryCount
        {
            get { return m_RetryCount; }
            set { m_RetryCount = value; }
        }
        #endregion

        public WorkFlowItemConstruct() : base()
        {
            Type = ConstructType.WorkflowItem;
            m_InstanceIDs = new List<string>();
        }

    }
}
