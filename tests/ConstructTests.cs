/*
 * Exercises the constructs through their public members: trigger kinds and descriptions, HTML
 * escaping of window texts, workflow lookup tables, schedule copying, permission lists, value
 * equality, and the info, copy and ID helpers. Most assertions pin exact values or identities, so
 * they also record which fields each method copies or compares and which it ignores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AutoMate.Constructs.v11;
using Xunit;

namespace Constructs.Tests
{
	public class ConstructTests
	{
		[Fact]
		public void EveryTriggerClassDescribesItself()
		{
			// The base class is listed too, and it describes itself with the empty string.
			TriggerConstruct[] triggers =
			{
				new TriggerConstruct(), new TimeTriggerConstruct(), new WMITriggerConstruct(), new WMIPerformanceTriggerConstruct(), new WindowTriggerConstruct(),
				new EmailTriggerConstruct(), new EventLogTriggerConstruct(), new FileTriggerConstruct(), new IdleTriggerConstruct(), new KeyTriggerConstruct(),
				new ProcessTriggerConstruct(), new ServiceTriggerConstruct(), new SNMPTriggerConstruct(), new StartupTriggerConstruct(),
				new DatabaseTriggerConstruct(), new SharePointTriggerConstruct(),
			};
			Assert.Equal(new[] { "", "Time Trigger", "WMI Trigger", "Performance Trigger", "Window Trigger", "Email Trigger", "Event Log Trigger", "File Trigger",
				"Idle Trigger", "Key Trigger", "Process Trigger", "Service Trigger", "SNMP Trigger", "Startup Trigger", "Database Trigger", "SharePoint Trigger" },
				triggers.Select(t => t.GetDescription()));
			// A distinct count equal to the array length means that no two classes, the base
			// included, share a TriggerType.
			Assert.Equal(triggers.Length, triggers.Select(t => t.TriggerType).Distinct().Count());
			// Type stays ConstructType.Trigger for every class; the kind is held only in
			// TriggerType.
			Assert.All(triggers, t => Assert.Equal(ConstructType.Trigger, t.Type));
		}

		[Fact]
		public void WindowTextsConvertToHtmlAndBack()
		{
			// The texts hold each character that HTML escaping changes: angle brackets, the
			// ampersand, the double quote and the apostrophe.
			WindowTriggerConstruct trigger = new WindowTriggerConstruct { Title = "<Untitled> - Notes & \"Draft\"", Class = "Afx:400000 'x'" };
			trigger.WindowControl.Add(new WindowControl { Name = "OK & Close", Class = "Button<1>", Type = "push", Value = "a > b" });

			// The assertions read the same fields afterwards, so the call changes the trigger and
			// its controls in place.
			trigger.ConvertEscToHTML();
			WindowControl control = (WindowControl)trigger.WindowControl[0];
			Assert.Equal("&lt;Untitled&gt; - Notes &amp; &quot;Draft&quot;", trigger.Title);
			// The test checks only that the apostrophe was removed, not which entity replaced it.
			Assert.DoesNotContain("'", trigger.Class);
			Assert.Equal(new[] { "OK &amp; Close", "Button&lt;1&gt;", "a &gt; b" }, new[] { control.Name, control.Class, control.Value });

			trigger.ConvertHTMLToEsc();
			Assert.Equal(new[] { "<Untitled> - Notes & \"Draft\"", "Afx:400000 'x'" }, new[] { trigger.Title, trigger.Class });
			// Type holds no special characters, so its round trip is checked only here.
			Assert.Equal(new[] { "OK & Close", "Button<1>", "push", "a > b" }, new[] { control.Name, control.Class, control.Type, control.Value });
		}

		[Fact]
		public void ParseWorkflowBuildsTheLookupTables()
		{
			WorkFlowConstruct workflow = new WorkFlowConstruct();
			WorkFlowTriggerConstruct trigger = new WorkFlowTriggerConstruct { ConstructID = "{trigger}" };
			WorkFlowItemConstruct first = new WorkFlowItemConstruct { ConstructID = "{first}" };
			WorkFlowItemConstruct second = new WorkFlowItemConstruct { ConstructID = "{second}" };
			// Links point at ID values, not at the ConstructID strings set above.
			WorkFlowLinkConstruct toFirst = new WorkFlowLinkConstruct { SourceID = trigger.ID, DestinationID = first.ID };
			WorkFlowLinkConstruct toSecond = new WorkFlowLinkConstruct { SourceID = first.ID, DestinationID = second.ID };
			// A link whose ends match nothing does not make ParseWorkflow fail; it still appears
			// in LinkIDToLink.
			WorkFlowLinkConstruct loose = new WorkFlowLinkConstruct { SourceID = "{nowhere}", DestinationID = "{nothing}" };
			workflow.Triggers.Add(trigger);
			workflow.Items.AddRange(new[] { first, second });
			workflow.Links.AddRange(new[] { toFirst, toSecond, loose });
			// Before parsing, the tables are null, not empty.
			Assert.Null(workflow.ItemIDToItem);

			workflow.ParseWorkflow();

			Assert.Same(second, workflow.ItemIDToItem[second.ID]);
			Assert.Same(trigger, workflow.TriggerItemIDToTriggerItem[trigger.ID]);
			Assert.Same(loose, workflow.LinkIDToLink[loose.ID]);
			Assert.Equal(new[] { toFirst }, workflow.ItemIDToInboundLinks[first.ID]);
			Assert.Equal(new[] { toSecond }, workflow.ItemIDToOutboundLinks[first.ID]);
			// The indexer returns an empty list for an item that has no outbound links.
			Assert.Empty(workflow.ItemIDToOutboundLinks[second.ID]);
			Assert.Equal(new[] { toFirst }, workflow.TriggerItemIDToOutboundLinks[trigger.ID]);
			Assert.Empty(workflow.TriggerItemIDToInboundLinks[trigger.ID]);

			// Item and trigger IDs map back to their ConstructID, and an unknown ID gives the
			// empty string rather than an exception.
			Assert.Equal(new[] { "{first}", "{trigger}", "" }, new[] { first.ID, trigger.ID, "{unknown}" }.Select(workflow.GetConstructID));

			workflow.Items.Add(new WorkFlowItemConstruct { ID = first.ID });
			// A second item with the first item's ID makes the next parse throw ArgumentException.
			Assert.Throws<ArgumentException>(() => workflow.ParseWorkflow());
		}

		[Fact]
		public void ExclusionPeriodCarriesTheScheduleFields()
		{
			ExcludeSchedule schedule = new ExcludeSchedule { ID = "{schedule}", Day = "25", StartTime = "08:00", EndTime = "17:00", HolidayCountry = "US", Frequency = "Yearly", Scalar = MonthlyScheduleDay.Day, Type = ScheduleType.Specific };
			schedule.Weeks = new ArrayList { 1 };
			schedule.Months = new ArrayList { 12 };

			ExclusionPeriod period = ExclusionPeriod.FromExcludeSchedule(schedule);

			// The schedule's Type becomes ScheduleType, while the period's own Type is
			// ConstructType.ExclusionPeriod.
			Assert.Equal(new object[] { "{schedule}", "25", "08:00", "17:00", "US", "Yearly", MonthlyScheduleDay.Day, ScheduleType.Specific, ConstructType.ExclusionPeriod },
				new object[] { period.ID, period.Day, period.StartTime, period.EndTime, period.HolidayCountry, period.Frequency, period.Scalar, period.ScheduleType, period.Type });
			// Assert.Same shows that the week and month lists are shared, not copied, so a later
			// change to schedule.Weeks also shows in period.Weeks.
			Assert.Same(schedule.Weeks, period.Weeks);
			Assert.Same(schedule.Months, period.Months);
		}

		[Fact]
		public void PermissionListsNameRealPropertiesWithDisplayTexts()
		{
			// Each pair holds the count with revision permissions and the count without them;
			// folders, credentials and constants get no item permissions at all.
			var expectedCounts = new Dictionary<ConstructType, int[]>
			{
				{ ConstructType.WorkFlow, new[] { 21, 16 } }, { ConstructType.Task, new[] { 19, 14 } }, { ConstructType.Process, new[] { 19, 14 } },
				{ ConstructType.Trigger, new[] { 17, 12 } }, { ConstructType.Agent, new[] { 11, 11 } }, { ConstructType.AgentGroup, new[] { 10, 10 } },
				{ ConstructType.User, new[] { 8, 8 } }, { ConstructType.UserGroup, new[] { 8, 8 } }, { ConstructType.Folder, new[] { 0, 0 } },
				{ ConstructType.Credential, new[] { 0, 0 } }, { ConstructType.Constant, new[] { 0, 0 } },
			};
			foreach (KeyValuePair<ConstructType, int[]> pair in expectedCounts)
			{
				List<Tuple<string, string>> withRevisions = ItemPermissionsConstruct.MapTypeToDisplayAndValuePair(pair.Key);
				List<Tuple<string, string>> withoutRevisions = ItemPermissionsConstruct.MapTypeToDisplayAndValuePair(pair.Key, false);
				Assert.Equal(pair.Value, new[] { withRevisions.Count, withoutRevisions.Count });
				// The list without revisions must be a prefix of the full one, so the revision
				// entries come last.
				Assert.Equal(withoutRevisions, withRevisions.Take(withoutRevisions.Count));
				// Item2 must name a bool property of ItemPermissionsConstruct; GetProperty returns
				// null for an unknown name, and the test then fails with NullReferenceException.
				Assert.All(withRevisions, p => Assert.Equal(typeof(bool), typeof(ItemPermissionsConstruct).GetProperty(p.Item2).PropertyType));
				Assert.All(withRevisions, p => Assert.False(string.IsNullOrEmpty(p.Item1)));
			}
			Assert.Contains(Tuple.Create("Run From Here", "RunFromHerePermission"), ItemPermissionsConstruct.MapTypeToDisplayAndValuePair(ConstructType.WorkFlow));

			List<Tuple<string, string>> system = SystemPermissionsConstruct.GetDisplayAndValuePairs();
			Assert.Equal(21, system.Count);
			// Leaving out revisions removes three system entries, so 21 becomes 18.
			Assert.Equal(18, SystemPermissionsConstruct.GetDisplayAndValuePairs(false).Count);
			Assert.Equal("EditVaultConnectionsPermission", system.Last().Item2);
			Assert.All(system, p => Assert.Equal(typeof(bool), typeof(SystemPermissionsConstruct).GetProperty(p.Item2).PropertyType));
			Assert.All(system, p => Assert.False(string.IsNullOrEmpty(p.Item1)));
			Assert.Equal(system.Count, system.Select(p => p.Item1).Distinct().Count());
		}

		[Fact]
		public void TaskPropertiesAndManagedTasksCompareByValue()
		{
			TaskPropertiesConstruct properties = new TaskPropertiesConstruct { LogonUsername = "svc", TaskTimeout = 30 };
			TaskPropertiesConstruct same = new TaskPropertiesConstruct { LogonUsername = "svc", TaskTimeout = 30 };
			same.Constants.Add(new ConstantConstruct());
			// The extra constant on same makes no difference, so Constants is left out of the
			// comparison.
			Assert.True(properties.Equals((object)same));
			same.TaskTimeout = 31;
			Assert.False(properties.Equals(same));
			// A ManagedTaskConstruct with equal field values still compares unequal to a
			// TaskPropertiesConstruct.
			Assert.False(properties.Equals((object)new ManagedTaskConstruct { LogonUsername = "svc", TaskTimeout = 30 }));
			Assert.False(properties.Equals((object)null));

			ManagedTaskConstruct task = new ManagedTaskConstruct { TaskFile = "a.aml" };
			ManagedTaskConstruct other = new ManagedTaskConstruct { TaskFile = "a.aml", AMLEncrypted = true };
			other.Triggers.Add(new TimeTriggerConstruct());
			// AMLEncrypted and Triggers differ, yet the tasks are equal, so neither field is
			// compared.
			Assert.True(task.Equals((object)other));

			task.ErrorStack.Add(new ManagedTaskErrorRecordConstruct { ErrorText = "x", StepNumber = 1, TimeStamp = DateTime.Now });
			Assert.False(task.Equals(other));
			other.ErrorStack.Add(new ManagedTaskErrorRecordConstruct { ErrorText = "x", StepNumber = 1, TimeStamp = DateTime.Now.AddHours(-1) });
			// The two error records differ only in TimeStamp, an hour apart, and they still match,
			// so TimeStamp is ignored.
			Assert.True(task.Equals(other));
			other.ErrorStack[0].ErrorCode = 5;
			Assert.False(task.Equals(other));
			Assert.False(task.ErrorStack[0].Equals((object)"x"));
			other.LogonDomain = "dom";
			other.ErrorStack[0].ErrorCode = 0;
			// ErrorCode is reset to 0 first, so only LogonDomain differs here.
			Assert.False(task.Equals(other));
		}

		[Fact]
		public void InfoConstructsCopiesAndIdentities()
		{
			WMITriggerConstruct trigger = new WMITriggerConstruct { Name = "wmi", ParentID = "{p}", CreatedBy = "ann", Notes = "n", Version = 3, SuccessCount = 9 };
			AutomationObjectInfoConstruct triggerInfo = new AutomationObjectInfoConstruct(trigger);
			// SuccessCount 9 on the trigger becomes 0 in the info, so it is not copied; Type and
			// AutomationObjectType both read Trigger.
			Assert.Equal(new object[] { trigger.ID, "wmi", "{p}", ConstructType.Trigger, ConstructType.Trigger, TriggerType.WMI, "ann", "n", 3, 0 },
				new object[] { triggerInfo.ID, triggerInfo.Name, triggerInfo.ParentID, triggerInfo.Type, triggerInfo.AutomationObjectType, triggerInfo.TriggerType, triggerInfo.CreatedBy, triggerInfo.Notes, triggerInfo.Version, triggerInfo.SuccessCount });
			AutomationObjectInfoConstruct taskInfo = new AutomationObjectInfoConstruct(new TaskConstruct { Name = "task", Enabled = false });
			// A construct that is not a trigger gives TriggerType.Undefined.
			Assert.Equal(new object[] { ConstructType.Task, TriggerType.Undefined, false }, new object[] { taskInfo.AutomationObjectType, taskInfo.TriggerType, taskInfo.Enabled });
			// The constructor goes by the Type value, so a task whose Type says Trigger fails with
			// InvalidCastException.
			Assert.Throws<InvalidCastException>(() => new AutomationObjectInfoConstruct(new TaskConstruct { Type = ConstructType.Trigger }));

			FolderConstruct destination = new FolderConstruct { Notes = "kept" };
			trigger.Copy(destination);
			// ID, ParentID and Name are copied across classes, but Notes keeps the destination's
			// "kept", so Copy leaves Notes alone.
			Assert.Equal(new[] { trigger.ID, "{p}", "wmi", "kept" }, new[] { destination.ID, destination.ParentID, destination.Name, destination.Notes });
			// Clone is not supported on trigger constructs and throws.
			Assert.Throws<NotSupportedException>(() => trigger.Clone());

			string before = destination.ID;
			destination.NewID();
			Assert.NotEqual(before, destination.ID);
			// IDs are 36 lowercase hex digits and dashes inside braces, the same form that
			// GenerateID returns.
			Assert.Matches("^\\{[0-9a-f-]{36}\\}$", destination.ID);
			Assert.Matches("^\\{[0-9a-f-]{36}\\}$", ObjectConstruct.GenerateID());
			// Trigger shows as "Condition", and a type without a label, such as Constant, shows as
			// the empty string.
			Assert.Equal(new[] { "Workflow", "Condition", "Agent Group", "User Group", "" },
				new[] { ConstructType.WorkFlow, ConstructType.Trigger, ConstructType.AgentGroup, ConstructType.UserGroup, ConstructType.Constant }.Select(ObjectConstruct.GetTypeString));

			Difference difference = new Difference { TypeName = "Task", PropertyName = "Name", FirstValue = "a", SecondValue = "b", FirstObjectID = "1", SecondObjectID = "2", ChildPropertyName = "c", Description = "d" };
			// Clone gives a new Difference with all eight fields carried over.
			Difference clone = difference.Clone();
			Assert.NotSame(difference, clone);
			Assert.Equal(new[] { "Task", "Name", "c", "1", "2", "a", "b", "d" },
				new[] { clone.TypeName, clone.PropertyName, clone.ChildPropertyName, clone.FirstObjectID, clone.SecondObjectID, clone.FirstValue, clone.SecondValue, clone.Description });
		}
	}
}
