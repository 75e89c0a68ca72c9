/*
 * Identifies one breakpoint by its own identifier, the workflow and item it belongs to, and its
 * breakpoint type.
 */
using System;

namespace AutoMate.Constructs.v11
{
    public class WorkflowBreakpoint
    {
        /// <summary>
        /// The three identifiers start empty, so an unset one reads as an empty string, not null.
        /// </summary>
        private string m_WorkflowID = String.Empty;
        private string m_WorkflowItemID = String.Empty;
        private string m_BreakpointID = String.Empty;
        /// <summary>
        /// Has no initializer, so the type starts at the enum's zero member until set.
        /// </summary>
        private BreakpointType m_BreakpointType;

        public string WorkflowID
        {
            get { return m_WorkflowID; }
            set { m_WorkflowID = value; }
        }

        public string WorkflowItemID
        {
            get { return m_WorkflowItemID; }
            set { m_WorkflowItemID = value; }
        }

        public string BreakpointID
        {
            get { return m_BreakpointID; }
            set { m_BreakpointID = value; }
        }

        public BreakpointType BreakpointType
        {
            get { return m_BreakpointType; }
            set { m_BreakpointType = value; }
        }
    }
}
