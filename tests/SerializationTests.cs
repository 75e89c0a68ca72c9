/*
 * Round-trip tests for the construct types over three routes: SerializeToXml followed by
 * DeserializeFromXml or DeserializeFromXmlToThis, ConstructCollection's in-memory Deserialize and
 * its SaveToFile with Deserialize(path), and a DataContractSerializer write-then-read helper. Each
 * test builds objects, sends them through one route, and checks that values, runtime types and
 * list order come back. Some checks go the other way and show that certain members are left out of
 * the XML or written in a changed form. The tests share no state, and the one temporary file is
 * deleted in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using AutoMate.Constructs.v11;
using AutoMate.Constructs.v11.Licensing;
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
			// The link points at the trigger's and task's own IDs, so the later check on the
			// copied link also shows that IDs come back unchanged and are not reassigned on load.
			WorkFlowLinkConstruct link = new WorkFlowLinkConstruct { SourceID = trigger.ID, DestinationID = task.ID, SourcePoint = new PointF(1, 2) };
			workflow.Triggers.Add(trigger);
			workflow.Items.Add(task);
			workflow.Links.Add(link);
			workflow.Variables.Add(new VariableConstruct { Name = "count", InitalValue = "3" });

			WorkFlowConstruct copy = new WorkFlowConstruct();
			// DeserializeFromXmlToThis fills the existing empty instance in place. The other tests
			// call DeserializeFromXml, which returns the result, and cast it.
			copy.DeserializeFromXmlToThis(workflow.SerializeToXml());

			Assert.Equal(workflow.ID, copy.ID);
			Assert.Equal("Nightly", copy.Name);
			Assert.Equal(150, copy.ZoomFactor);
			// Assert.Single fails unless there is exactly one element and returns it. IsType then
			// demands that exact runtime type, so a base or derived type would fail.
			WorkFlowTriggerConstruct copiedTrigger = Assert.IsType<WorkFlowTriggerConstruct>(Assert.Single(copy.Triggers));
			Assert.Equal(TriggerType.Window, copiedTrigger.TriggerType);
			Assert.Equal("On window", copiedTrigger.Label);
			WorkFlowItemConstruct copiedTask = Assert.IsType<WorkFlowItemConstruct>(Assert.Single(copy.Items));
			// The arrays are compared element by element as boxed objects, so the f suffix on 40
			// and 80 matters: a boxed int never equals a boxed float.
			Assert.Equal(new object[] { task.ID, ConstructType.Task, "{task}", 40f, 80f }, new object[] { copiedTask.ID, copiedTask.ConstructType, copiedTask.ConstructID, copiedTask.X, copiedTask.Y });
			WorkFlowLinkConstruct copiedLink = Assert.IsType<WorkFlowLinkConstruct>(Assert.Single(copy.Links));
			Assert.Equal(new object[] { trigger.ID, task.ID, new PointF(1, 2) }, new object[] { copiedLink.SourceID, copiedLink.DestinationID, copiedLink.SourcePoint });
			Assert.Equal("3", Assert.IsType<VariableConstruct>(Assert.Single(copy.Variables)).InitalValue);
		}

		[Fact]
		public void TaskFolderConstantAndUserRoundTripThroughXml()
		{
			TaskConstruct task = new TaskConstruct { Name = "Report", AML = "<STEP />", Notes = "n", Enabled = false };
			task.TaskProperties = new TaskPropertiesConstruct { MaxTaskInstances = 4, LogonUsername = "svc" };
			FolderConstruct folder = new FolderConstruct { Name = "Reports", ParentID = "{root}" };
			ConstantConstruct constant = new ConstantConstruct { Name = "pw", ClearTextValue = "hush", Hidden = true, Comment = "c" };
			UserConstruct user = new UserConstruct { Username = "ann", Password = "pass", Role = RoleType.Developer };

			// Each copy is parsed by a fresh instance of the same type, and the returned object is
			// cast back to that type.
			TaskConstruct taskCopy = (TaskConstruct)new TaskConstruct().DeserializeFromXml(task.SerializeToXml());
			FolderConstruct folderCopy = (FolderConstruct)new FolderConstruct().DeserializeFromXml(folder.SerializeToXml());
			ConstantConstruct constantCopy = (ConstantConstruct)new ConstantConstruct().DeserializeFromXml(constant.SerializeToXml());
			UserConstruct userCopy = (UserConstruct)new UserConstruct().DeserializeFromXml(user.SerializeToXml());

			Assert.Equal(new object[] { task.ID, "Report", "<STEP />", "n", false, 4, "svc" },
				new object[] { taskCopy.ID, taskCopy.Name, taskCopy.AML, taskCopy.Notes, taskCopy.Enabled, taskCopy.TaskProperties.MaxTaskInstances, taskCopy.TaskProperties.LogonUsername });
			Assert.Equal(new object[] { folder.ID, "Reports", "{root}", ConstructType.Folder }, new object[] { folderCopy.ID, folderCopy.Name, folderCopy.ParentID, folderCopy.Type });
			// Encrypted is expected to be false because the constant was never flagged, and the
			// clear text comes back as given.
			Assert.Equal(new object[] { "pw", "hush", true, false, "c" }, new object[] { constantCopy.Name, constantCopy.ClearTextValue, constantCopy.Hidden, constantCopy.Encrypted, constantCopy.Comment });
			Assert.Equal("ann", userCopy.Username);
			// The stored cipher form must travel unchanged, and the copy must still accept the
			// original clear password.
			Assert.Equal(user.CipherPassword, userCopy.CipherPassword);
			Assert.True(userCopy.ValidatePassword("pass"));

			// The lists taken over from the parsed clone survive its finalizer.
			TaskPropertiesConstruct properties = new TaskPropertiesConstruct();
			properties.Constants.Add(new ConstantConstruct { Name = "share", ClearTextValue = @"\\fs01\drop", Comment = "drop folder" });
			TaskPropertiesConstruct loaded = new TaskPropertiesConstruct();
			loaded.DeserializeFromXmlToThis(properties.SerializeToXml());
			TaskServicePreferencesConstruct preferences = new TaskServicePreferencesConstruct();
			preferences.SqlConnectionConstants.Add(new ConstantConstruct { Name = "sql", ClearTextValue = "Server=s;" });
			TaskServicePreferencesConstruct loadedPreferences = new TaskServicePreferencesConstruct();
			loadedPreferences.DeserializeFromXmlToThis(preferences.SerializeToXml());
			// Forcing a collection and waiting for finalizers makes any finalizer of the discarded
			// parsed objects run before the checks below. Without these two calls, the checks
			// could pass only because the garbage collector had not run yet.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			ConstantConstruct share = (ConstantConstruct)Assert.Single(loaded.Constants);
			// For an unflagged constant, Value reads back as the same text that was set through
			// ClearTextValue.
			Assert.Equal(new object[] { "share", @"\\fs01\drop", "drop folder" }, new object[] { share.Name, share.Value, share.Comment });
			Assert.Equal("Server=s;", ((ConstantConstruct)Assert.Single(loadedPreferences.SqlConnectionConstants)).Value);
		}

		[Fact]
		public void XmlLeavesOutIgnoredMembersAndWritesConstantsInFlaggedForm()
		{
			// Setting Encrypted makes the XML form of the value differ from the clear text. The
			// checks below pin down what the output must and must not contain.
			ConstantConstruct constant = new ConstantConstruct { ClearTextValue = "plain-secret", Encrypted = true };
			constant.ConstructAction = ActionType.Delete;
			string xml = constant.SerializeToXml();

			// Neither the secret nor an element named after ClearTextValue may appear. The value
			// is written only under Value, with the 1ENC1: prefix.
			Assert.DoesNotContain("plain-secret", xml);
			Assert.DoesNotContain("ClearTextValue", xml);
			Assert.Contains("<Value>1ENC1:", xml);
			ConstantConstruct copy = (ConstantConstruct)new ConstantConstruct().DeserializeFromXml(xml);
			// ConstructAction was set to Delete but is not written to the XML, so the copy keeps
			// the default. The encrypted Value still parses back to the clear text.
			Assert.Equal(ActionType.Unspecified, copy.ConstructAction);
			Assert.Equal("plain-secret", copy.ClearTextValue);

			AutomationObjectInfoConstruct info = new AutomationObjectInfoConstruct { SuccessCount = 3, LastModifiedOn = new DateTime(2020, 1, 1) };
			// SuccessCount and LastModifiedOn are not carried through the XML, so the returned
			// object shows 0 and a date other than the one set.
			AutomationObjectInfoConstruct infoCopy = (AutomationObjectInfoConstruct)info.DeserializeFromXml(info.SerializeToXml());
			Assert.Equal(0, infoCopy.SuccessCount);
			Assert.NotEqual(new DateTime(2020, 1, 1), infoCopy.LastModifiedOn);
		}

		[Fact]
		public void CollectionOfEveryIncludedTypeRoundTripsInMemoryAndThroughAFile()
		{
			// The entries are written in a fixed order, and the checks below read them back by
			// position (0, 3, 4, 5, 6, 9, 10, 12, 13). Inserting or reordering entries shifts
			// those indices.
			ConstructCollection collection = new ConstructCollection
			{
				new ConstantConstruct { Name = "constant", ClearTextValue = "v" },
				new AMTADesktopUserPrefsConstruct { Name = "amta" },
				new AMADesktopUserPrefsConstruct { Name = "ama" },
				new WFDDesktopUserPrefsConstruct { Name = "wfd", ShowGrid = true },
				new TaskConstruct { Name = "task", AML = "aml" },
				new TriggerConstruct { Name = "trigger", TriggerAfter = 5 },
				new WorkFlowConstruct { Name = "workflow", ZoomFactor = 75 },
				new AgentConstruct { Name = "agent" },
				new FolderConstruct { Name = "folder" },
				new CredentialConstruct { Name = "credential", Value = "cv", AllowedUsers = "{u1}" },
				new EmailServerConstruct { Name = "mail", Password = "mp" },
				new VaultConnectionConstruct { Name = "vault" },
				new ConfigurationConstruct { Name = "config", EmailServer = new EmailServerConstruct { TenantID = "t" } },
				new MachineConnConstruct { Name = "machine", Hostname = "host", Port = 9708 },
			};

			// GetTempFileName creates an empty file. The finally block deletes it even when an
			// assertion fails.
			string path = Path.GetTempFileName();
			try
			{
				collection.SaveToFile(path);
				// The same checks run on the in-memory copy and on the copy read back from the
				// file, so the two routes must give identical results.
				foreach (ConstructCollection copy in new[] { collection.Deserialize(), collection.Deserialize(path) })
				{
					Assert.Equal(collection.Select(c => c.GetType()), copy.Select(c => c.GetType()));
					// Joining ID and Name checks both values for every element in a single
					// sequence comparison.
					Assert.Equal(collection.Select(c => c.ID + c.Name), copy.Select(c => c.ID + c.Name));
					Assert.Equal("v", ((ConstantConstruct)copy[0]).ClearTextValue);
					Assert.True(((WFDDesktopUserPrefsConstruct)copy[3]).ShowGrid);
					Assert.Equal("aml", ((TaskConstruct)copy[4]).AML);
					Assert.Equal(5, ((TriggerConstruct)copy[5]).TriggerAfter);
					Assert.Equal(75, ((WorkFlowConstruct)copy[6]).ZoomFactor);
					Assert.Equal("{u1}", ((CredentialConstruct)copy[9]).AllowedUsers);
					Assert.Equal("mp", ((EmailServerConstruct)copy[10]).Password);
					Assert.Equal("t", ((ConfigurationConstruct)copy[12]).EmailServer.TenantID);
					Assert.Equal("host", ((MachineConnConstruct)copy[13]).Hostname);
				}
				// The single entry is wrapped in a new collection so the root written by the data
				// contract route is a ConstructCollection. Port is checked only through this
				// route.
				Assert.Equal(9708, ((MachineConnConstruct)DataContractRoundTrip(new ConstructCollection { collection[13] })[0]).Port);
			}
			finally
			{
				File.Delete(path);
			}
		}

		private static T DataContractRoundTrip<T>(T value)
		{
			// The serializer is built for the static type T, which sets the root type that it
			// writes and expects to read back.
			DataContractSerializer serializer = new DataContractSerializer(typeof(T));
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.WriteObject(stream, value);
				// WriteObject leaves the stream at its end. Without rewinding, ReadObject would
				// find nothing to read and fail.
				stream.Position = 0;
				return (T)serializer.ReadObject(stream);
			}
		}

		[Fact]
		public void ManagedTaskWithEveryTriggerKindAndErrorStackRoundTripsAsDataContract()
		{
			ManagedTaskConstruct task = new ManagedTaskConstruct { Name = "managed", TaskFile = "a.aml", LastRunResult = RunTaskResult_t.Unknown };
			// There is one instance of each trigger subclass plus the base TriggerConstruct. The
			// base entry checks that plain triggers also keep their type in a mixed list.
			TriggerConstruct[] triggers =
			{
				new EventLogTriggerConstruct(), new FileTriggerConstruct(), new EmailTriggerConstruct { Server = "mail.example.org" },
				new IdleTriggerConstruct(), new KeyTriggerConstruct(), new WMIPerformanceTriggerConstruct { Amount = 7 },
				new ProcessTriggerConstruct(), new TimeTriggerConstruct(), new ServiceTriggerConstruct(), new SNMPTriggerConstruct(),
				new WindowTriggerConstruct { Title = "Editor" }, new StartupTriggerConstruct(), new WMITriggerConstruct(),
				new DatabaseTriggerConstruct(), new SharePointTriggerConstruct(), new TriggerConstruct(),
			};
			task.Triggers.AddRange(triggers);
			task.ErrorStack.Add(new ManagedTaskErrorRecordConstruct { TaskID = task.ID, ErrorText = "boom", StepNumber = 3 });
			task.ErrorStack.Add(new ManagedTaskErrorRecordConstruct { TaskID = task.ID, ErrorText = "again", StepNumber = 4 });

			ManagedTaskConstruct copy = DataContractRoundTrip(task);

			// The copy must compare equal to the original under the type's own Equals, before the
			// per-field checks below.
			Assert.True(task.Equals(copy));
			// The runtime types must come back in the same order. This shows that entries of the
			// shared trigger list come back as their subclasses and not as the base type.
			Assert.Equal(triggers.Select(t => t.GetType()), copy.Triggers.Cast<object>().Select(t => t.GetType()));
			Assert.Equal(triggers.Select(t => t.TriggerType), copy.Triggers.Cast<TriggerConstruct>().Select(t => t.TriggerType));
			Assert.Equal("mail.example.org", ((EmailTriggerConstruct)copy.Triggers[2]).Server);
			// The UL suffix makes the expected value the same type as Amount.
			Assert.Equal(7UL, ((WMIPerformanceTriggerConstruct)copy.Triggers[5]).Amount);
			Assert.Equal("Editor", ((WindowTriggerConstruct)copy.Triggers[10]).Title);
			Assert.Equal(new[] { "boom", "again" }, copy.ErrorStack.Select(e => e.ErrorText));
		}

		[Fact]
		public void SettingsLicenseAndMetricsRoundTripAsDataContract()
		{
			TaskServicePreferencesConstruct preferences = new TaskServicePreferencesConstruct { ServiceUser = "svc", ProxyHost = "proxy", DbLogDataSourceClearValue = "dsn" };
			preferences.SqlConnectionConstants.Add(new ConstantConstruct { Name = "sql", ClearTextValue = "s" });
			TaskServicePreferencesConstruct preferencesCopy = DataContractRoundTrip(preferences);
			Assert.Equal(new object[] { "svc", "proxy", "dsn", "s" },
				new object[] { preferencesCopy.ServiceUser, preferencesCopy.ProxyHost, preferencesCopy.DbLogDataSourceClearValue, ((ConstantConstruct)preferencesCopy.SqlConnectionConstants[0]).ClearTextValue });

			ServerPropertiesConstruct server = new ServerPropertiesConstruct { ConnectionString = "cs", BlockListType = IPFilterType.Allow };
			server.BlockedIPList.Add(IPAddress.Parse("10.1.0.0"), IPAddress.Parse("255.255.0.0"));
			server.Constants.Add(new ConstantConstruct { Name = "c1", ClearTextValue = "v1", Encrypted = true });
			server.ConfigurationConstruct.EmailServer.ClientSecret = "secret";
			ServerPropertiesConstruct serverCopy = DataContractRoundTrip(server);
			ConstantConstruct constantCopy = (ConstantConstruct)Assert.Single(serverCopy.Constants);
			Assert.Equal(new object[] { "cs", IPFilterType.Allow, "c1", "v1", true, "secret" },
				new object[] { serverCopy.ConnectionString, serverCopy.BlockListType, constantCopy.Name, constantCopy.ClearTextValue, constantCopy.Encrypted, serverCopy.ConfigurationConstruct.EmailServer.ClientSecret });
			Assert.Equal(new[] { false, true }, new[] { serverCopy.BlockedIPList.IPShouldBeBlocked(IPAddress.Parse("10.1.2.3")), serverCopy.BlockedIPList.IPShouldBeBlocked(IPAddress.Parse("192.168.0.9")) });

			MainLicenseValidation license = new MainLicenseValidation { ProductSKU = ProductSKU.BPA_Enterprise, ValidationResult = LicenseValidationResult.Success };
			// The second agent entry keeps its defaults, so its CALSize reads back as 0 next to
			// the 5 that was set.
			license.AgentValidations = new List<AgentValidation> { new AgentValidation { CALSize = 5, ValidationResult = LicenseValidationResult.Success }, new AgentValidation() };
			MainLicenseValidation licenseCopy = DataContractRoundTrip(license);
			Assert.True(license.IsEqualValidation(licenseCopy));
			Assert.Equal(new[] { 5, 0 }, licenseCopy.AgentValidations.Select(a => a.CALSize));

			AgentMetrics metrics = new AgentMetrics { AgentName = "agent-1", TaskInstanceCount = 2 };
			metrics.SetUptime(TimeSpan.FromHours(5));
			AgentMetrics metricsCopy = DataContractRoundTrip(metrics);
			// Uptime is a string. Five hours, set through SetUptime, must read back as
			// 00.05:00:00.
			Assert.Equal(new object[] { "agent-1", 2, "00.05:00:00" }, new object[] { metricsCopy.AgentName, metricsCopy.TaskInstanceCount, metricsCopy.Uptime });
		}
	}
}
