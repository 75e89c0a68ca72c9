using System.Drawing;
using AutoMate.Constructs.v11;
using Xunit;

namespace Constructs.Tests
{
	public class SerializationTests
	{
		[Fact]
		public void WorkflowWithItemsAndLinksRoundTripsThroughXml()
		{
			WorkFlowConstruct workflow = new WorkFlowConstruct { Name = "Nightly", ZoomFactor = 150 };
			WorkFlowTriggerConstruct trigger = new WorkFlowTriggerConstruct { TriggerType = TriggerType.Window, Label = "On window" };
			WorkFlowItemConstruct task = new WorkFlowItemConstruct { ConstructType = ConstructType.Task, ConstructID = "{task}", X = 40, Y = 80 };
			WorkFlowLinkConstruct link = new WorkFlowLinkConstruct { SourceID = trigger.ID, DestinationID = task.ID, SourcePoint = new PointF(1, 2) };
			workflow.Triggers.Add(trigger);
			workflow.Items.Add(task);
			workflow.Links.Add(link);
			workflow.Variables.Add(new VariableConstruct { Name = "count", InitalValue = "3" });

			WorkFlowConstruct copy = new WorkFlowConstruct();
			copy.DeserializeFromXmlToThis(workflow.SerializeToXml());

			Assert.Equal(workflow.ID, copy.ID);
			Assert.Equal("Nightly", copy.Name);
			Assert.Equal(150, copy.ZoomFactor);
			WorkFlowTriggerConstruct copiedTrigger = Assert.IsType<WorkFlowTriggerConstruct>(Assert.Single(copy.Triggers));
			Assert.Equal(TriggerType.Window, copiedTrigger.TriggerType);
			Assert.Equal("On window", copiedTrigger.Label);
			WorkFlowItemConstruct copiedTask = Assert.IsType<WorkFlowItemConstruct>(Assert.Single(copy.Items));
			Assert.Equal(new object[] { task.ID, ConstructType.Task, "{task}", 40f, 80f }, new object[] { copiedTask.ID, copiedTask.ConstructType, copiedTask.ConstructID, copiedTask.X, copiedTask.Y });
			WorkFlowLinkConstruct copiedLink = Assert.IsType<WorkFlowLinkConstruct>(Assert.Single(copy.Links));
			Assert.Equal(new object[] { trigger.ID, task.ID, new PointF(1, 2) }, new object[] { copiedLink.SourceID, copiedLink.DestinationID, copiedLink.SourcePoint });
			Assert.Equal("3", Assert.IsType<VariableConstruct>(Assert.Single(copy.Variables)).InitalValue);
		}
	}
}
