/*
 * Holds server-wide settings, per-task run settings and a variable-list payload as data-contract
 * objects. ServerPropertiesConstruct also keeps itself in an XML file. Load reads that file, or
 * writes the current values out when it is missing. SaveToXml encrypts the connection string, the
 * SMTP password and the constant values, serializes with XmlSerializer, then decrypts them again
 * so the live object keeps clear values. LoadFromXml deserializes into a fresh object, copies each
 * public property that can be both read and written onto this instance by reflection, then
 * decrypts. TaskPropertiesConstruct is COM-visible, compares by value over its settings, and wipes
 * its constants list on Dispose or finalization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

using AutoMate.Utilities.v11;

namespace AutoMate.Constructs.v11
{
	#region ServerPropertiesConstruct
	/// <summary>
	/// Two serializers see this class differently: the data contract uses only the [DataMember]
	/// properties, while XmlSerializer in SaveToXml writes every public read/write property not
	/// marked [XmlIgnore]. KnownType lets the data contract serializer accept ConstantConstruct
	/// items inside the untyped ArrayLists.
	/// </summary>
	[DataContract]
	[KnownType(typeof(ConstantConstruct))]
	public class ServerPropertiesConstruct : AutomationConstruct
	{
        public const string DEFAULT_ERROREMAILTO_ADDRESS = "";
        public const string DEFAULT_ERRORRUNTASK_NAME = "";

		#region Instance Members
		protected string m_ServerID = string.Empty;
		protected DataStoreType m_DataStore = DataStoreType.SqlServer;
		protected string m_ConnectionString = string.Empty;
		protected int m_ServerPort = 9700;
		protected bool m_UseIPFilters = true;
		protected IPFilterType m_BlockListType = IPFilterType.Deny;
		protected IPBlocksList m_BlockedIPList = new IPBlocksList();
		protected bool m_DefaultIPFiltersAllow = true;
		protected bool m_UseSSL = false;
		protected StoreLocation m_CertStoreLocation = StoreLocation.LocalMachine;
		protected StoreName m_CertStoreName = StoreName.My;
		protected X509FindType m_CertSearchType = X509FindType.FindBySerialNumber;
		protected string m_CertSearchValue = string.Empty;
		protected string m_SMTPServer = string.Empty;
		protected int m_SMTPPort = 25;
		protected string m_SMTPUser = string.Empty;
		protected string m_SMTPPassword = string.Empty;
        protected string m_ErrorNotifyEmailToAddress = DEFAULT_ERROREMAILTO_ADDRESS;
		protected string m_ErrorNotifyEmailFromAddress = string.Empty;
		protected string m_ErrorRunTaskName = DEFAULT_ERRORRUNTASK_NAME;
		protected CompletionState m_DefaultStaging = CompletionState.Production;
		protected bool m_UseLowestCompletionState = false;
		protected CompletionState m_LowestCompletionState  = CompletionState.InDevelopment;
		protected LogDatabaseTrimType m_TrimTimeFrame = LogDatabaseTrimType.DailyBaseTrim;
		protected int m_TrimCount = 30;
		protected LogDatabaseTrimType m_InstancesTrimTimeFrame = LogDatabaseTrimType.DailyBaseTrim;
		protected int m_InstancesTrimCount = 30;
		protected LogDatabaseTrimType m_TaskStepsTrimTimeFrame = LogDatabaseTrimType.DailyBaseTrim;
		protected int m_TaskStepsTrimCount = 30;
		protected LogDatabaseTrimType m_AuditEventsTrimTimeFrame = LogDatabaseTrimType.DailyBaseTrim;
		protected int m_AuditEventsTrimCount = 30;
		/// <summary>
		/// Both lists hold ConstantConstruct items; EncryptFields, DecryptFields and their foreach
		/// loops cast each element to ConstantConstruct, so an element of any other type throws
		/// InvalidCastException there.
		/// </summary>
		protected ArrayList m_Constants;
		protected ArrayList m_SqlConnectionConstants;
		protected int m_MaximumRunningWorkflows = 0;
		protected int m_WorkflowDelayAfterStartup = 0;
		protected string m_DefaultHolidays = string.Empty;
		protected int m_VersionTrimValue = 0;
		protected VersioningBehavior m_VersionBehavior = VersioningBehavior.NoVersioning;
		protected bool m_GlobalTriggering = true;
		/// <summary>
		/// Replaced in the constructor by an instance that already has an email server, so a fresh
		/// object never holds this null.
		/// </summary>
		protected ConfigurationConstruct m_ConfigConstruct = null;
		protected bool m_EnableLockout = false;
        protected int m_LockoutPeriod = 60;
		protected int m_AttemptPeriod = 5;
		protected int m_AttemptCount = 5;
		protected bool m_EnableTimeout = false;
		protected int m_TimeoutPeriod = 30;
        protected List<string> m_TimeoutUserIDs = null;
		protected bool m_DisableConcurrentLogin = false;
        protected bool m_EnableAPI = false;
        protected bool m_EnableStepLogging = false;
		#endregion

		#region Initialization
		/// <summary>
		/// Creates the collections and nested configuration up front so a fresh object can go
		/// straight through SaveToXml, which needs both constant lists non-null.
		/// DataContractSerializer runs neither constructors nor field initializers, so on that path
		/// these members hold only what the data supplies.
		/// </summary>
		public ServerPropertiesConstruct()
		{
			m_Type = ConstructType.ServerProperties;
			m_Constants = new ArrayList();
			m_SqlConnectionConstants = new ArrayList();
            TimeoutUserIDs = new List<string>();
			m_ConfigConstruct = new ConfigurationConstruct();
            // Gives the nested configuration its own email server object, so a fresh object starts
            // with both nested objects present.
            m_ConfigConstruct.EmailServer = new EmailServerConstruct();
		}
		#endregion

		#region Instance Properties
		/// <summary>
		/// Neither serializer keeps this value, because it is [XmlIgnore] and has no [DataMember].
		/// LoadFromXml's reflection copy overwrites it with the empty string of the freshly
		/// deserialized object, so assign it after loading, not before.
		/// </summary>
		[XmlIgnore]
		public string ServerID
		{
			get {return m_ServerID;}
			set {m_ServerID = value;}
		}

		[DataMember]
		public DataStoreType DataStore
		{
			get {return m_DataStore;}
			set {m_DataStore = value;}
		}

		/// <summary>
		/// Held in clear text between calls. SaveToXml writes it in encrypted form and LoadFromXml
		/// decrypts it, as it does with SMTPPassword and the constant values.
		/// </summary>
		[DataMember]
		public string ConnectionString
		{
			get {return m_ConnectionString;}
			set {m_ConnectionString = value;}
		}

		[DataMember]
		public int ServerPort
		{
			get {return m_ServerPort;}
			set {m_ServerPort = value;}
		}

		[DataMember]
		public bool UseIPFilters
		{
			get {return m_UseIPFilters;}
			set {m_UseIPFilters = value;}
		}

		/// <summary>
		/// Also set on BlockedIPList, which IPShouldBeBlocked reads; the list's own field is not
		/// saved by either serializer.
		/// </summary>
		[DataMember]
		public IPFilterType BlockListType
		{
			get {return m_BlockListType;}
			// The null check keeps this setter usable after BlockedIPList has been set to null.
			set {m_BlockListType = value; if (m_BlockedIPList != null) m_BlockedIPList.BlockListType = value;}
		}

		[DataMember]
		public IPBlocksList BlockedIPList
		{
			get {return m_BlockedIPList;}
			// Copying this object's type onto the incoming list makes the order of assignment
			// irrelevant. If the list is set first, it takes the old type and the BlockListType
			// setter then overwrites both. If the type is set first, it is copied onto the new
			// list here.
			set {m_BlockedIPList = value; if (value != null) value.BlockListType = m_BlockListType;}
		}

		[DataMember]
		public bool DefaultIPFiltersAllow
		{
			get {return m_DefaultIPFiltersAllow;}
			set {m_DefaultIPFiltersAllow = value;}
		}


		[DataMember]
		public bool UseSSL
		{
			get{return m_UseSSL;}
			set{m_UseSSL = value;}
		}

		[DataMember]
		public StoreLocation CertStoreLocation
		{
			get{return m_CertStoreLocation;}
			set{m_CertStoreLocation = value;}
		}

		[DataMember]
		public StoreName CertStoreName
		{
			get{return m_CertStoreName;}
			set{m_CertStoreName = value;}
		}

		[DataMember]
		public X509FindType CertSearchType
		{
			get{return m_CertSearchType;}
			set{m_CertSearchType = value;}
		}

		[DataMember]
		public string CertSearchValue
		{
			get{return m_CertSearchValue;}
			set{m_CertSearchValue = value;}
		}

		[DataMember]
		public int SMTPPort
		{
			get {return m_SMTPPort;}
			set {m_SMTPPort = value;}
		}

		[DataMember]
		public string SMTPServer
		{
			get {return m_SMTPServer;}
			set {m_SMTPServer = value;}
		}

		[DataMember]
		public string SMTPUser
		{
			get {return m_SMTPUser;}
			set {m_SMTPUser = value;}
		}

		[DataMember]
		public string SMTPPassword
		{
			get {return m_SMTPPassword;}
			set {m_SMTPPassword = value;}
		}

		[DataMember]
		public string ErrorNotifyEmailToAddress
		{
			get {return m_ErrorNotifyEmailToAddress;}
			set {m_ErrorNotifyEmailToAddress = value;}
		}

		[DataMember]
		public string ErrorNotifyEmailFromAddress
		{
			get {return m_ErrorNotifyEmailFromAddress;}
			set {m_ErrorNotifyEmailFromAddress = value;}
		}

		[DataMember]
		public string ErrorRunTaskName
		{
			get {return m_ErrorRunTaskName;}
			set {m_ErrorRunTaskName = value;}
		}

		[DataMember]
		public CompletionState DefaultStaging
		{
			get {return m_DefaultStaging;}
			set {m_DefaultStaging = value;}
		}

		[DataMember]
		public bool UseLowestCompletionState
		{
			get {return m_UseLowestCompletionState;}
			set {m_UseLowestCompletionState = value;}
		}

		[DataMember]
		public CompletionState LowestCompletionState
		{
			get {return m_LowestCompletionState;}
			set {m_LowestCompletionState = value;}
		}

		[DataMember]
		public ArrayList Constants
		{
			get {return m_Constants;}
			set {m_Constants = value;}
		}

		[DataMember]
		public ArrayList SqlConnectionConstants
		{
			get {return m_SqlConnectionConstants;}
			set {m_SqlConnectionConstants = value;}
		}

		[DataMember]
		public LogDatabaseTrimType TrimTimeFrame
		{
			get {return m_TrimTimeFrame;}
			set {m_TrimTimeFrame = value;}
		}

		[DataMember]
		public int TrimCount
		{
			get {return m_TrimCount;}
			set {m_TrimCount = value;}
		}

		[DataMember]
		public LogDatabaseTrimType InstancesTrimTimeFrame
		{
			get {return m_InstancesTrimTimeFrame;}
			set {m_InstancesTrimTimeFrame = value;}
		}

		[DataMember]
		public int InstancesTrimCount
		{
			get {return m_InstancesTrimCount;}
			set {m_InstancesTrimCount = value;}
		}

		[DataMember]
		public LogDatabaseTrimType TaskStepsTrimTimeFrame
		{
			get {return m_TaskStepsTrimTimeFrame;}
			set {m_TaskStepsTrimTimeFrame = value;}
		}

		[DataMember]
		public int TaskStepsTrimCount
		{
			get {return m_TaskStepsTrimCount;}
			set {m_TaskStepsTrimCount = value;}
		}

		[DataMember]
		public LogDatabaseTrimType AuditEventsTrimTimeFrame
		{
			get {return m_AuditEventsTrimTimeFrame;}
			set {m_AuditEventsTrimTimeFrame = value;}
		}

		[DataMember]
		public int AuditEventsTrimCount
		{
			get {return m_AuditEventsTrimCount;}
			set {m_AuditEventsTrimCount = value;}
		}

		[DataMember]
		public int MaximumRunningWorkflows
		{
			get {return m_MaximumRunningWorkflows;}
			set {m_MaximumRunningWorkflows = value;}
		}

		[DataMember]
		public int WorkflowDelayAfterStartup
		{
			get {return m_WorkflowDelayAfterStartup;}
			set {m_WorkflowDelayAfterStartup = value;}
		}

		[DataMember]
		public string DefaultHolidays
		{
			get {return m_DefaultHolidays;}
			set {m_DefaultHolidays = value;}
		}

		[DataMember]
		public VersioningBehavior VersionBehavior
		{
			get {return m_VersionBehavior;}
			set {m_VersionBehavior = value;}
		}

		[DataMember]
		public int VersionTrimValue
		{
			get {return m_VersionTrimValue;}
			set {m_VersionTrimValue = value;}
		}

		[DataMember]
		public bool GlobalTriggering
		{
			get {return m_GlobalTriggering;}
			set {m_GlobalTriggering = value;}
		}

		[DataMember]
		public ConfigurationConstruct ConfigurationConstruct
		{
			get {return m_ConfigConstruct;}
			set {m_ConfigConstruct = value;}
		}

		[DataMember]
		public bool EnableLockout
		{
			get {return m_EnableLockout;}
			set {m_EnableLockout = value;}
		}

		[DataMember]
		public int LockoutPeriod
		{
			get {return m_LockoutPeriod;}
			set {m_LockoutPeriod = value;}
		}

		[DataMember]
		public int AttemptPeriod
		{
			get {return m_AttemptPeriod;}
			set {m_AttemptPeriod = value;}
		}

		[DataMember]
		public int AttemptCount
		{
			get {return m_AttemptCount;}
			set {m_AttemptCount = value;}
		}

		[DataMember]
		public bool EnableTimeout
		{
			get {return m_EnableTimeout;}
			set {m_EnableTimeout = value;}
		}

		[DataMember]
		public int TimeoutPeriod
		{
			get {return m_TimeoutPeriod;}
			set {m_TimeoutPeriod = value;}
		}

        [DataMember]
        public List<string> TimeoutUserIDs
        {
            get
            {
                return m_TimeoutUserIDs;
            }
            set
            {
                m_TimeoutUserIDs = value;
            }
        }

		[DataMember]
		public bool DisableConcurrentLogin
		{
			get {return m_DisableConcurrentLogin;}
			set {m_DisableConcurrentLogin = value;}
		}

        [DataMember]
        public bool EnableAPI
        {
            get { return m_EnableAPI; }
            set { m_EnableAPI = value; }
        }

        [DataMember]
        public bool EnableStepLogging
        {
            get { return m_EnableStepLogging; }
            set { m_EnableStepLogging = value; }
        }
	    #endregion

		#region Instance Methods

		/// <summary>
		/// Reverses EncryptFields for the connection string, the SMTP password and every constant
		/// value in both lists.
		/// Callers must pair the two calls exactly; running either one twice in a row
		/// double-transforms the values. Both lists must be non-null, or the foreach throws.
		/// </summary>
		public void DecryptFields()
		{
			ConnectionString = StringManager.DecryptWithMostAdvanced(ConnectionString);
			SMTPPassword = StringManager.DecryptWithMostAdvanced(SMTPPassword);
			foreach(ConstantConstruct c in Constants)
			{
				c.Value = StringManager.DecryptWithMostAdvanced(c.Value);
			}
			foreach(ConstantConstruct c in SqlConnectionConstants)
			{
				c.Value = StringManager.DecryptWithMostAdvanced(c.Value);
			}
		}

		/// <summary>
		/// Turns the same four groups of values into their stored form, in the same order
		/// DecryptFields undoes them. SaveToXml pairs this call with one DecryptFields in its
		/// finally block.
		/// </summary>
		public void EncryptFields()
		{
			ConnectionString = StringManager.EncryptWithMostAdvanced(ConnectionString);
			SMTPPassword = StringManager.EncryptWithMostAdvanced(SMTPPassword);
			foreach(ConstantConstruct c in Constants)
			{
				c.Value = StringManager.EncryptWithMostAdvanced(c.Value);
			}
			foreach(ConstantConstruct c in SqlConnectionConstants)
			{
				c.Value = StringManager.EncryptWithMostAdvanced(c.Value);
			}
		}

		/// <summary>
		/// Creates the directory as a side effect when it is missing, so a later SaveToXml can
		/// create the file inside it. path and filename are joined by plain concatenation, so path
		/// must end with a separator: "conf\" + "server.xml" checks conf\server.xml, while "conf" +
		/// "server.xml" checks confserver.xml beside it.
		/// </summary>
		private bool DoesXmlFileExist(string path, string filename)
		{
			bool fileExists = Directory.Exists(path);
			if(!fileExists)
				Directory.CreateDirectory(path);

			fileExists = File.Exists(path + filename);
			return fileExists;
		}

		/// <summary>
		/// Loads settings from path + filename. If the file is missing, it writes the current
		/// in-memory values (the constructor defaults on a fresh object) to that file. A file that
		/// fails to load or deserialize is left as it is, and the error is thrown to the caller.
		/// </summary>
		public void Load(string path, string filename)
		{
			bool fileExists = DoesXmlFileExist(path, filename);
			if (fileExists) 
			{
				try 
				{
					LoadFromXml(path + filename);
				}
				catch (Exception) 
				{
					// The unreadable file still holds the real settings, so it is not overwritten.
					throw;
				}
			}
            // Tested again instead of using else. When the file existed, LoadFromXml either
            // succeeded or threw, so this branch runs only for a missing file and writes the
            // values held now.
            if (!fileExists)
            {
                //generate default and save
                SaveToXml(path + filename);
            }
        }

		/// <summary>
		/// Unlike Load, path here is the full file name, not a directory to be joined with a file
		/// name.
		/// </summary>
		public void Save(string path)
		{
			SaveToXml(path);
		}

		/// <summary>
		/// Reads the whole file as text and has DeserializeFromXml on a throwaway instance build
		/// the object. Its values are then copied onto this instance, so existing references to
		/// this object see the loaded settings. The values arrive encrypted, as SaveToXml wrote
		/// them.
		/// </summary>
		public virtual void LoadFromXml(string path)
		{
			string xml = File.ReadAllText(path);
			ServerPropertiesConstruct construct = null;
			try
			{
				construct = (ServerPropertiesConstruct)new ServerPropertiesConstruct().DeserializeFromXml(xml);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			// may not work as all fields/values are not preserved between old and new objects
			System.Reflection.PropertyInfo[] pis = construct.GetType().GetProperties();
			foreach(System.Reflection.PropertyInfo pi in pis) 
			{
				// Read-only and write-only properties are skipped. Because the real getters and
				// setters run, the BlockListType and BlockedIPList syncing applies, and so does
				// any logic in public read/write properties inherited from the base class. The
				// ArrayLists are assigned by reference, so this instance takes over the
				// deserialized object's lists.
				if(pi.CanRead && pi.CanWrite)
				{
					object o = pi.GetValue(construct, null);
					pi.SetValue(this, o, null);
				}
			}
			// Runs once, after the copy, so it works on the strings and lists this instance now
			// holds. Without it the stored forms would stay in memory, and a later SaveToXml would
			// encrypt them a second time.
			DecryptFields();
			// The file is written back only when DeserializeFromXml returns a type other than
			// exactly ServerPropertiesConstruct. SaveToXml then encrypts the values just
			// decrypted, writes them, and decrypts them again.
			if (construct.GetType() != typeof(ServerPropertiesConstruct))
				SaveToXml(path);
		}

		/// <summary>
		/// Encrypts, serializes, then decrypts again, so the caller's object holds clear values
		/// afterwards, also when opening the file or serializing throws; the stream is closed on
		/// every path.
		/// </summary>
		public virtual void SaveToXml(string path)
		{
			EncryptFields();
			try
			{
				// The serializer is built for the declared type and writes public read/write
				// properties; [DataMember] plays no part here, and [XmlIgnore] keeps ServerID out
				// of the file.
				XmlSerializer xmlSer = new XmlSerializer(typeof(ServerPropertiesConstruct));
				// FileMode.Create truncates an existing file or makes a new one, so the old
				// contents are replaced rather than appended to. Only the WriteData right is
				// requested.
				using (FileStream fileStream = new FileStream(path, FileMode.Create,  FileSystemRights.WriteData, FileShare.Write, 2096, FileOptions.None))
				{
					xmlSer.Serialize(fileStream, this);
					fileStream.Flush();
					fileStream.Close();
				}
			}
			finally
			{
				DecryptFields();
			}
		}
		#endregion
	}
	#endregion

	#region TaskPropertiesConstruct
	/// <summary>
	/// AutoDual with a fixed Guid exposes this class's members to COM clients under a stable
	/// identity. Keeping the Guid unchanged keeps existing COM registrations pointing at this
	/// class.
	/// </summary>
	[DataContract]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("9C4FC124-01FF-449D-8971-525DCEA70D24")]
	public class TaskPropertiesConstruct :AutomationConstruct, IDisposable
	{
		/// <summary>
		/// Starting values for MaxTaskInstances and PriorityWaitTimeOut. The field initializers
		/// below use them, so changing one changes the default of a new object.
		/// </summary>
		public const int CONCURRENT_TASK_COUNT_DEFAULT = -1;
		public const int PRIORITY_WAIT_TIMEOUT_DEFAULT = 0;
        public const string DEFAULT_ERROREMAILTO_ADDRESS = "";
        public const string DEFAULT_ERRORRUNTASK_NAME = "";

		#region Instance Members
		protected RunAsUser m_OnLogged = RunAsUser.LoggedonUser;
		protected RunAsUser m_OnLogoff = RunAsUser.DoNotRun;
		protected RunAsUser m_OnLocked = RunAsUser.LoggedonUser;
		protected bool m_UseLogonDefault = true;
		protected string m_LogonUsername = string.Empty;
		protected string m_LogonPassword = string.Empty;
		protected string m_LogonDomain = string.Empty;
		protected bool m_RunAsElevated = false;
		protected bool m_LogonPropertiesSpecified = false;
		protected string m_LogonPropertiesInheritancePath = string.Empty;
		protected CountLimitationType m_ConcurrencyType = CountLimitationType.AlwaysRun;
		protected PriorityAction m_PriorityAction = PriorityAction.Queue;
		protected int m_PriorityWaitTimeOut = PRIORITY_WAIT_TIMEOUT_DEFAULT;
		protected TaskFailureAction m_TaskFailureAction = TaskFailureAction.Fail;
		protected int m_MaxTaskInstances = CONCURRENT_TASK_COUNT_DEFAULT;
		protected bool m_PriorityPropertiesSpecified = false;
		protected string m_PriorityPropertiesInheritancePath = string.Empty;
        protected string m_ErrorNotifyEmailToAddress = DEFAULT_ERROREMAILTO_ADDRESS;
		protected string m_ErrorNotifyEmailFromAddress = string.Empty;
		protected string m_ErrorRunTaskName = DEFAULT_ERRORRUNTASK_NAME;
		protected bool m_ErrorNotificationPropertiesSpecified = false;
		protected string m_ErrorNotificationPropertiesInheritancePath = string.Empty;
		/// <summary>
		/// Private, unlike the other fields. Cleanup sets it to null, after which the Constants
		/// getter returns null until something assigns a new list.
		/// </summary>
		private ArrayList m_Constants;
		protected int m_TaskExecutionSpeed = 0;
		protected bool m_CanStopTask = false;
		protected bool m_ExecutionPropertiesSpecified = false;
		protected string m_ExecutionPropertiesInheritancePath = string.Empty;
		protected TaskIsolationOverrideType m_IsolationOverride = TaskIsolationOverrideType.Default;
		protected bool m_IsolationPropertiesSpecified = false;
		protected string m_IsolationPropertiesInheritancePath = string.Empty;
		protected int m_TaskTimeout = -1;
		#endregion

		#region Initialization
		public TaskPropertiesConstruct()
		{
			m_Type = ConstructType.TaskProperties;
			m_Constants = new ArrayList();
		}

		/// <summary>
		/// Runs Cleanup when the collector finalizes the object. Dispose does not suppress
		/// finalization, so this still runs after Dispose; it then finds m_Constants null and does
		/// nothing, unless Constants was reassigned in between.
		/// </summary>
		~TaskPropertiesConstruct()
		{
			Cleanup();
		}

		public void Dispose()
		{
			Cleanup();
		}

		/// <summary>
		/// Blanks the fields of each constant before dropping the list, so ConstantConstruct
		/// objects still referenced elsewhere lose their values too. Any exception is swallowed, so
		/// a throw mid-loop leaves the list partly wiped and still assigned. For example, an
		/// element that is not a ConstantConstruct throws InvalidCastException and the list stays
		/// assigned.
		/// </summary>
		protected void Cleanup()
		{
			try
			{
				if(m_Constants != null)
				{
					// Locking on the list object keeps out other code that locks the same list
					// while it is being wiped.
					lock(m_Constants)
					{
						foreach(ConstantConstruct construct in m_Constants)
						{
							construct.ClearTextValue = null;
							construct.Comment = null;
							construct.ID = null;
							construct.Name = null;
							construct.ParentID = null;
							construct.Path = null;
							construct.Value = null;
						}
						m_Constants.Clear();
						// Setting the field to null turns a second call into a no-op, since the
						// null check above then fails.
						m_Constants = null;
					}
				}
			}
			catch(Exception){}
		} 
		#endregion
	
		#region Instance Properties
		[DataMember]
		public RunAsUser OnLogoff
		{
			get {return m_OnLogoff;}
			set {m_OnLogoff = value;}
		}
		[DataMember]
		public RunAsUser OnLogged
		{
			get {return m_OnLogged;}
			set {m_OnLogged = value;}
		}
		[DataMember]
		public RunAsUser OnLocked
		{
			get {return m_OnLocked;}
			set {m_OnLocked = value;}
		}
		[DataMember]
		public bool UseLogonDefault
		{
			get {return m_UseLogonDefault;}
			set {m_UseLogonDefault = value;}
		}
		[DataMember]
		public string LogonUsername
		{
			get {return m_LogonUsername;}
			set {m_LogonUsername = value;}
		}
		[DataMember]
		public string LogonPassword
		{
			get {return m_LogonPassword;}
			set {m_LogonPassword = value;}
		}
		[DataMember]
		public string LogonDomain
		{
			get {return m_LogonDomain;}
			set {m_LogonDomain = value;}
		}
		[DataMember]
		public bool LogonPropertiesSpecified
		{
			get {return m_LogonPropertiesSpecified;}
			set {m_LogonPropertiesSpecified = value;}
		}

		[DataMember]
		public string LogonPropertiesInheritancePath
		{
			get {return m_LogonPropertiesInheritancePath;}
			set {m_LogonPropertiesInheritancePath = value;}
		}
		[DataMember]
		public CountLimitationType ConcurrencyType
		{
			get {return m_ConcurrencyType;}
			set {m_ConcurrencyType = value;}
		}

		[DataMember]
		public PriorityAction PriorityAction
		{
			get {return m_PriorityAction;}
			set {m_PriorityAction = value;}
		}

		[DataMember]
		public int PriorityWaitTimeOut
		{
			get {return m_PriorityWaitTimeOut;}
			set {m_PriorityWaitTimeOut = value;}
		}

		[DataMember]
		public TaskFailureAction TaskFailureAction
		{
			get {return m_TaskFailureAction;}
			set {m_TaskFailureAction = value;}
		}

		[DataMember]
		public int MaxTaskInstances
		{
			get {return m_MaxTaskInstances;}
			set {m_MaxTaskInstances = value;}
		}

		[DataMember]
		public bool PriorityPropertiesSpecified
		{
			get {return m_PriorityPropertiesSpecified;}
			set {m_PriorityPropertiesSpecified = value;}
		}
		[DataMember]
		public string PriorityPropertiesInheritancePath
		{
			get {return m_PriorityPropertiesInheritancePath;}
			set {m_PriorityPropertiesInheritancePath = value;}
		}
		[DataMember]
		public string ErrorNotifyEmailToAddress
		{
			get {return m_ErrorNotifyEmailToAddress;}
			set {m_ErrorNotifyEmailToAddress = value;}
		}
		[DataMember]
		public string ErrorNotifyEmailFromAddress
		{
			get {return m_ErrorNotifyEmailFromAddress;}
			set {m_ErrorNotifyEmailFromAddress = value;}
		}
		[DataMember]
		public string ErrorRunTaskName
		{
			get {return m_ErrorRunTaskName;}
			set {m_ErrorRunTaskName = value;}
		}
		[DataMember]
		public bool ErrorNotificationPropertiesSpecified
		{
			get {return m_ErrorNotificationPropertiesSpecified;}
			set {m_ErrorNotificationPropertiesSpecified = value;}
		}
		[DataMember]
		public string ErrorNotificationPropertiesInheritancePath
		{
			get {return m_ErrorNotificationPropertiesInheritancePath;}
			set {m_ErrorNotificationPropertiesInheritancePath = value;}
		}

		[DataMember]
		public ArrayList Constants
		{
			get {return m_Constants;}
			set {m_Constants = value;}
		}

		[DataMember]
		public bool RunAsElevated
		{
			get {return m_RunAsElevated;}
			set {m_RunAsElevated = value;}
		}

		[DataMember]
		public bool CanStopTask
		{
			get {return m_CanStopTask;}
			set {m_CanStopTask = value;}
		}

		[DataMember]
		public int TaskExecutionSpeed
		{
			get {return m_TaskExecutionSpeed;}
			set {m_TaskExecutionSpeed = value;}
		}

		[DataMember]
		public bool ExecutionPropertiesSpecified
		{
			get {return m_ExecutionPropertiesSpecified;}
			set {m_ExecutionPropertiesSpecified = value;}
		}

		[DataMember]
		public string ExecutionPropertiesInheritancePath
		{
			get {return m_ExecutionPropertiesInheritancePath;}
			set {m_ExecutionPropertiesInheritancePath = value;}
		}

		[DataMember]
		public TaskIsolationOverrideType IsolationOverride
		{
			get {return m_IsolationOverride;}
			set {m_IsolationOverride = value;}
		}

		[DataMember]
		public bool IsolationPropertiesSpecified
		{
			get {return m_IsolationPropertiesSpecified;}
			set {m_IsolationPropertiesSpecified = value;}
		}

		[DataMember]
		public string IsolationPropertiesInheritancePath
		{
			get {return m_IsolationPropertiesInheritancePath;}
			set {m_IsolationPropertiesInheritancePath = value;}
		}
		[DataMember]
		public int TaskTimeout
		{
			get {return m_TaskTimeout;}
			set {m_TaskTimeout = value;}
		}
		#endregion

		#region Instance Methods
		/// <summary>
		/// Requires the exact runtime type, so a subclass instance never equals a
		/// TaskPropertiesConstruct even with identical settings. Null and other types return false
		/// without reaching the typed overload.
		/// </summary>
		public override bool Equals(object obj)
		{
			return 
				obj != null && 
				obj.GetType() == typeof(TaskPropertiesConstruct) && 
				this.Equals((TaskPropertiesConstruct)obj);
		}
		
		/// <summary>
		/// Compares thirty settings, with strings by value. Constants and base-class state are left
		/// out, so two objects whose constant lists differ still compare equal. A null argument
		/// throws NullReferenceException here, unlike the object overload, which returns false.
		/// </summary>
		public bool Equals(TaskPropertiesConstruct theOtherConstruct)
		{
			bool retVal =
					this.OnLogged == theOtherConstruct.OnLogged && 
					this.OnLogoff == theOtherConstruct.OnLogoff &&
					this.OnLocked == theOtherConstruct.OnLocked && 
					this.UseLogonDefault == theOtherConstruct.UseLogonDefault &&
					this.LogonUsername == theOtherConstruct.LogonUsername &&
					this.LogonPassword == theOtherConstruct.LogonPassword &&
					this.LogonDomain == theOtherConstruct.LogonDomain &&
					this.RunAsElevated == theOtherConstruct.RunAsElevated &&
					this.LogonPropertiesSpecified == theOtherConstruct.LogonPropertiesSpecified &&
					this.LogonPropertiesInheritancePath == theOtherConstruct.LogonPropertiesInheritancePath &&
					this.ConcurrencyType == theOtherConstruct.ConcurrencyType &&
					this.PriorityAction == theOtherConstruct.PriorityAction &&
					this.PriorityWaitTimeOut == theOtherConstruct.PriorityWaitTimeOut &&
					this.TaskFailureAction == theOtherConstruct.TaskFailureAction &&
					this.MaxTaskInstances == theOtherConstruct.MaxTaskInstances &&
					this.PriorityPropertiesSpecified == theOtherConstruct.PriorityPropertiesSpecified &&
					this.PriorityPropertiesInheritancePath == theOtherConstruct.PriorityPropertiesInheritancePath &&
					this.ErrorNotifyEmailToAddress == theOtherConstruct.ErrorNotifyEmailToAddress &&
					this.ErrorNotifyEmailFromAddress == theOtherConstruct.ErrorNotifyEmailFromAddress &&
					this.ErrorRunTaskName == theOtherConstruct.ErrorRunTaskName &&
					this.ErrorNotificationPropertiesSpecified == theOtherConstruct.ErrorNotificationPropertiesSpecified &&
					this.ErrorNotificationPropertiesInheritancePath == theOtherConstruct.ErrorNotificationPropertiesInheritancePath &&
					this.TaskExecutionSpeed == theOtherConstruct.TaskExecutionSpeed &&
					this.CanStopTask == theOtherConstruct.CanStopTask &&
					this.ExecutionPropertiesSpecified == theOtherConstruct.ExecutionPropertiesSpecified &&
					this.ExecutionPropertiesInheritancePath == theOtherConstruct.ExecutionPropertiesInheritancePath &&
					this.IsolationOverride == theOtherConstruct.IsolationOverride &&
					this.IsolationPropertiesSpecified == theOtherConstruct.IsolationPropertiesSpecified &&
					this.IsolationPropertiesInheritancePath == theOtherConstruct.IsolationPropertiesInheritancePath &&
					this.TaskTimeout == theOtherConstruct.TaskTimeout;
			return retVal;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion
	}
	#endregion

	#region VariableListDataConstruct
	/// <summary>
	/// Carries two string payloads, both empty by default, through the data contract. Nothing in
	/// this class parses or checks their contents.
	/// </summary>
	[DataContract]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("6D68E9AF-173F-46A7-874A-C6D4DFABCD8C")]
	public class VariableListDataConstruct : ObjectConstruct
	{
		#region Instance Members
		private string m_PersistantConstantList = string.Empty;
		private string m_Base64Serialization = string.Empty;
		#endregion

		#region Instance Properties
		[DataMember]
		public string PersistantConstantList
		{
			get {return m_PersistantConstantList;}
			set {m_PersistantConstantList = value;}
		}

		[DataMember]
		public string Base64Serialization
		{
			get {return m_Base64Serialization;}
			set {m_Base64Serialization = value;}
		}
		#endregion

		#region Initialization
		public VariableListDataConstruct() : base()
		{

		}

		#endregion
	}
	#endregion
}
