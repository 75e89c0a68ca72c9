/*
 * Describes one running instance of a workflow item for reporting, linking it to its transaction,
 * workflow, construct, agent and user, along with status, start and end times, notes and
 * variables. Every field starts at a neutral default, so an instance built with the empty
 * constructor is valid before any property is set.
 */
using System;
using System.Collections.Generic;
using AutoMate.Constructs;
using AutoMate.Constructs.v11;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// Each property maps one-to-one to its field, with no validation or derived values.
    /// </summary>
    public class RunningWorkflowItemInstanceInfo
    {
        // Fields (20) 

        private string m_TransactionID = String.Empty;
        private string m_WorkflowID = String.Empty;
        private string m_WorkflowName = String.Empty;
        /// <summary>
        /// The workflow and item instance identifiers are kept apart from the definition
        /// identifiers, so one item definition can have many running instances.
        /// </summary>
        private string m_WorkflowInstanceID = String.Empty;
        private string m_WorkflowInstanceName = String.Empty;
        private string m_WorkflowItemID = String.Empty;
        private string m_WorkflowItemInstanceID = String.Empty;
        private string m_ConstructID = String.Empty;
        private string m_ConstructName = String.Empty;
        /// <summary>
        /// Undefined is the default until a caller sets the construct type.
        /// </summary>
        private ConstructType m_ConstructType = ConstructType.Undefined;
        private string m_AgentID = String.Empty;
        private string m_AgentName = String.Empty;
        private string m_UserID = String.Empty;
        private string m_UserName = String.Empty;
        /// <summary>
        /// The status starts as NotSupported, not as a running state, until a caller assigns one.
        /// </summary>
        private WorkFlowItemExecutionStatus m_Status = WorkFlowItemExecutionStatus.NotSupported;
        /// <summary>
        /// DateTime.MinValue in StartedAt or EndedAt marks a time that was never assigned, since no
        /// real run falls on that date.
        /// </summary>
        private DateTime m_StartedAt = DateTime.MinValue;
        private DateTime m_EndedAt = DateTime.MinValue;
        private string m_Notes = String.Empty;

        /// <summary>
        /// Starts as an empty list so callers can add variables without a null check; assigning
        /// null through the setter removes that guarantee.
        /// </summary>
        private List<string> m_ItemVariables = new List<string>();
        /// <summary>
        /// Stored apart from ItemVariables; nothing in this class keeps the two in step.
        /// </summary>
        private string m_SerializedVariables = string.Empty;

        public string TransactionID
        {
            get { return m_TransactionID; }
            set { m_TransactionID = value; }
        }

        public string WorkflowID
        {
            get { return m_WorkflowID; }
            set { m_WorkflowID = value; }
        }

        public string WorkflowName
        {
            get { return m_WorkflowName; }
            set { m_WorkflowName = value; }
        }


        public string WorkflowInstanceID
        {
            get { return m_WorkflowInstanceID; }
            set { m_WorkflowInstanceID = value; }
        }

        public string WorkflowInstanceName
        {
            get { return m_WorkflowInstanceName; }
            set { m_WorkflowInstanceName = value; }
        }

        public string WorkflowItemID
        {
            get { return m_WorkflowItemID; }
            set { m_WorkflowItemID = value; }
        }

        public string WorkflowItemInstanceID
        {
            get { return m_WorkflowItemInstanceID; }
            set { m_WorkflowItemInstanceID = value; }
        }

        public string ConstructID
        {
            get { return m_ConstructID; }
            set { m_ConstructID = value; }
        }

        public string ConstructName
        {
            get { return m_ConstructName; }
            set { m_ConstructName = value; }
        }

        public ConstructType ConstructType
        {
            get { return m_ConstructType; }
            set { m_ConstructType = value; }
        }

        public string AgentID
        {
            get { return m_AgentID; }
            set { m_AgentID = value; }
        }

        public string AgentName
        {
            get { return m_AgentName; }
            set { m_AgentName = value; }
        }

        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        public WorkFlowItemExecutionStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public DateTime StartedAt
        {
            get { return m_StartedAt; }
            set { m_StartedAt = value; }
        }

        public DateTime EndedAt
        {
            get { return m_EndedAt; }
            set { m_EndedAt = value; }
        }


        public string Notes
        {
            get { return m_Notes; }
            set { m_Notes = value; }
        }

        public List<string> ItemVariables
        {
            get { return m_ItemVariables; }
            set { m_ItemVariables = value; }
        }

        public string SerializedVariables
        {
            get { return m_SerializedVariables; }
            set { m_SerializedVariables = value; }
        }

        /// <summary>
        /// Leaves every field at its initializer, so an instance can be filled property by
        /// property.
        /// </summary>
        public RunningWorkflowItemInstanceInfo()
        { }
    }
}
