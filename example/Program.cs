/*
 * Builds a small workflow, saves it as XML and reads it back, secures and then restores a server's
 * settings, and checks two addresses against a blocked subnet, printing one line for each step.
 * The workflow calls follow the order the library needs: the trigger, item and link are added
 * first, and ParseWorkflow runs before any lookup table is read.
 */
using System;
using System.Net;
using AutoMate.Constructs.v11;

namespace Example
{
	/// <summary>
	/// Builds a few constructs and prints what the library computes from them.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			// A workflow: a time trigger linked to a task.
			WorkFlowConstruct workflow = new WorkFlowConstruct { Name = "Nightly report" };
			WorkFlowTriggerConstruct trigger = new WorkFlowTriggerConstruct { TriggerType = TriggerType.Time, ConstructID = ObjectConstruct.GenerateID(), Label = "Every night" };
			WorkFlowItemConstruct task = new WorkFlowItemConstruct { ConstructType = ConstructType.Task, ConstructID = ObjectConstruct.GenerateID(), Label = "Build report" };
			// Links join the construct IDs (trigger.ID, task.ID), not the ConstructID values set
			// above; GetConstructID maps one to the other.
			WorkFlowLinkConstruct link = new WorkFlowLinkConstruct { SourceID = trigger.ID, DestinationID = task.ID };
			workflow.Triggers.Add(trigger);
			workflow.Items.Add(task);
			workflow.Links.Add(link);

			// The lookup tables read on the next line are not built until this call; the tests
			// find them null before it.
			workflow.ParseWorkflow();
			Console.WriteLine("Workflow '{0}': task has {1} inbound link(s), trigger has {2} outbound link(s)",
				workflow.Name, workflow.ItemIDToInboundLinks[task.ID].Count, workflow.TriggerItemIDToOutboundLinks[trigger.ID].Count);

			string xml = workflow.SerializeToXml();
			WorkFlowConstruct copy = (WorkFlowConstruct)new WorkFlowConstruct().DeserializeFromXml(xml);
			Console.WriteLine("Saved as {0} characters of XML; read back {1} item(s), {2} trigger(s), {3} link(s)",
				xml.Length, copy.Items.Count, copy.Triggers.Count, copy.Links.Count);

			// Server settings secured for transport, then restored.
			ServerPropertiesConstruct server = new ServerPropertiesConstruct { ConnectionString = "Data Source=reports;User ID=app;Password=s3cret;" };
			server.ConfigurationConstruct.EmailServer.Password = "mail-password";
			TransportHelper.SecureServerPropertiesContruct(server);
			Console.WriteLine("Secured connection string: {0}", server.ConnectionString);
			TransportHelper.SecureServerPropertiesContruct(server, true);
			Console.WriteLine("Restored: {0} / email password '{1}'", server.ConnectionString, server.ConfigurationConstruct.EmailServer.Password);

			// An address list that denies one subnet.
			IPBlocksList blocks = new IPBlocksList();
			blocks.Add(IPAddress.Parse("10.1.2.0"), IPAddress.Parse("255.255.255.0"));
			foreach (string address in new[] { "10.1.2.33", "10.1.3.33" })
				Console.WriteLine("{0} blocked: {1}", address, blocks.IPShouldBeBlocked(IPAddress.Parse(address)));
		}
	}
}
