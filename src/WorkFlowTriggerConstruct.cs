/*
 * Workflow node for a trigger: it keeps the node's own Type as WorkflowItem, marks the referenced
 * construct as a Trigger, and records which trigger kind is meant.
 */
using System;

namespace AutoMate.Constructs.v11
{
    [System.Runtime.Serialization.DataContract]
    public class WorkFlowTriggerConstruct : WorkFlowItemConstruct
    {
        private TriggerType m_TriggerType;

        [System.Runtime.Serialization.DataMember]
        public TriggerType TriggerType
        {
            get { return m_TriggerType; }
            set { m_TriggerType = value; }
        }
       
        
        public WorkFlowTriggerConstruct():base()
        {
            Type = ConstructType.WorkflowItem;
            this.ConstructType = ConstructType.Trigger;
        }
    }
}
