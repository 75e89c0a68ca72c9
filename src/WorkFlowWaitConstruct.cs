/*
 * Workflow node that adds nothing to the base item's members.
 */
namespace AutoMate.Constructs.v11
{
    public class WorkFlowWaitConstruct : WorkFlowItemConstruct
    {
        public WorkFlowWaitConstruct() : base()
        {
            
        }
    }
}
