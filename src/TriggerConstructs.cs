/*
 * Ten trigger classes differ only in the TriggerType their constructor writes into the inherited
 * field and in the fixed name GetDescription returns. ConstructTests checks both: every trigger
 * class must give a TriggerType that no other class uses, and the names must match its list word
 * for word.
 */
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	// The trigger kinds that keep no settings of their own here: each sets its TriggerType and
	// names itself, as the other trigger constructs do.

	[DataContract]
	public class EventLogTriggerConstruct : TriggerConstruct
	{
		public EventLogTriggerConstruct()
		{
			// The kind is set in the constructor, so an object made with new already carries it
			// before any property is assigned.
			m_TriggerType = TriggerType.EventLog;
		}

		public override string GetDescription()
		{
			// Changing this text breaks EveryTriggerClassDescribesItself, which compares every
			// description in order.
			return "Event Log Trigger";
		}
	}

	[DataContract]
	public class FileTriggerConstruct : TriggerConstruct
	{
		public FileTriggerConstruct()
		{
			m_TriggerType = TriggerType.File;
		}

		public override string GetDescription()
		{
			return "File Trigger";
		}
	}

	[DataContract]
	public class IdleTriggerConstruct : TriggerConstruct
	{
		public IdleTriggerConstruct()
		{
			m_TriggerType = TriggerType.Idle;
		}

		public override string GetDescription()
		{
			return "Idle Trigger";
		}
	}

	[DataContract]
	public class KeyTriggerConstruct : TriggerConstruct
	{
		public KeyTriggerConstruct()
		{
			m_TriggerType = TriggerType.Key;
		}

		public override string GetDescription()
		{
			return "Key Trigger";
		}
	}

	[DataContract]
	public class ProcessTriggerConstruct : TriggerConstruct
	{
		public ProcessTriggerConstruct()
		{
			m_TriggerType = TriggerType.Process;
		}

		public override string GetDescription()
		{
			return "Process Trigger";
		}
	}

	[DataContract]
	public class ServiceTriggerConstruct : TriggerConstruct
	{
		public ServiceTriggerConstruct()
		{
			m_TriggerType = TriggerType.Service;
		}

		public override string GetDescription()
		{
			return "Service Trigger";
		}
	}

	[DataContract]
	public class SNMPTriggerConstruct : TriggerConstruct
	{
		public SNMPTriggerConstruct()
		{
			m_TriggerType = TriggerType.SNMP;
		}

		public override string GetDescription()
		{
			return "SNMP Trigger";
		}
	}

	[DataContract]
	public class StartupTriggerConstruct : TriggerConstruct
	{
		public StartupTriggerConstruct()
		{
			m_TriggerType = TriggerType.Startup;
		}

		public override string GetDescription()
		{
			return "Startup Trigger";
		}
	}

	[DataContract]
	public class DatabaseTriggerConstruct : TriggerConstruct
	{
		public DatabaseTriggerConstruct()
		{
			m_TriggerType = TriggerType.Database;
		}

		public override string GetDescription()
		{
			return "Database Trigger";
		}
	}

	[DataContract]
	public class SharePointTriggerConstruct : TriggerConstruct
	{
		public SharePointTriggerConstruct()
		{
			// A new trigger class needs its own TriggerType member as well, because the test
			// rejects two classes that share one.
			m_TriggerType = TriggerType.SharePoint;
		}

		public override string GetDescription()
		{
			// The base TriggerConstruct returns an empty description, so only the subclasses name
			// themselves.
			return "SharePoint Trigger";
		}
	}
}
