using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
	#region AM9LicenseCALSizes_t
	/**
	 * Enum:    AM9LicenseCALSizes_t
	 * License CAL Sizes for AM 9.x family of products
	 */
	[ComVisibleAttribute(true), GuidAttribute("2A915BBA-81D1-4A26-A00E-5D41686D8728")]
	public enum AM9LicenseCALSizes_t
	{
		/// <summary>Cal Size: 0</summary>
		AM9LicenseCALSizeNone = 0,
		/// <summary>Cal Size: 1</summary>
		AM9LicenseCALSize1 = 1,
		/// <summary>Cal Size: 3</summary>
		AM9LicenseCALSize3 = 3,
		/// <summary>Cal Size: 5</summary>
		AM9LicenseCALSize5 = 5,
		/// <summary>Cal Size: 10</summary>
		AM9LicenseCALSize10 = 10,
		/// <summary>Cal Size: 25</summary>
		AM9LicenseCALSize25 = 25,
		/// <summary>Cal Size: 50</summary>
		AM9LicenseCALSize50 = 50,
		/// <summary>Cal Size: 100</summary>
		AM9LicenseCALSize100 = 100,
		/// <summary>Cal Size: 250</summary>
		AM9LicenseCALSize250 = 250,
		/// <summary>Cal Size: 500</summary>
		AM9LicenseCALSize500 = 500
	}
	#endregion

	#region AM9LicenseTypes_t
	/**
	 * Enum:    AM9LicenseTypes_t
	 * Available License types for AM 9.x family of products
	 */
	[ComVisibleAttribute(true), GuidAttribute("02899FA7-047F-4960-BFCE-01BE907DD180")]
	public enum AM9LicenseTypes_t
	{
		/// <summary>Invalid License</summary>
		AM9_Unknown_License = 0,
		/// <summary>Basic Edition License</summary>
		AM9_Pro_License = 329,
		/// <summary>Professional Edition License</summary>
		AM9_Premium_License = 377,
		/// <summary>Cross-Grade Edition License - AM7 to AM9 upgrade</summary>
		AM9_Crossgrade_License = 395,
		/// <summary>Runtime Edition License</summary>
		AM9_Runtime_License = 404,
		/// <summary>Dev tools License</summary>
		AM9_DevTools_License = 423,
		/// <summary>Demo License</summary>
		AM9_Demo_License = 1000,
		/// <summary>Expired License</summary>
		AM9_Expired_License = 2000,
		/// <summary>Stub License</summary>
		AM9_Stub_License = 3000
	}
	#endregion

	#region AMTAGroupMode
	/**
	 * Enum:    AMTAGroupMode
	 * Connection type
	 */
	public enum AMTAGroupMode
	{
		/// <summary>Type</summary>
		Type = 0,
		/// <summary>Name</summary>
		Name = 1,
		/// <summary>Enabled</summary>
		Enabled = 2,
		/// <summary>Result</summary>
		Result = 3,
		/// <summary>Status</summary>
		Status = 4
	}
	#endregion

	#region ActionType
	/**
	 * Enum:    ActionType
	 * Action request type
	 */
	[ComVisibleAttribute(true), GuidAttribute("54486EA7-267D-43C7-8D80-DE1B57FF6994")]
	public enum ActionType
	{
		/// <summary>Unspecified</summary>
		Unspecified = 1,
		/// <summary>Add</summary>
		Add = 2,
		/// <summary>Modify</summary>
		Modify = 3,
		/// <summary>Delete</summary>
		Delete = 4,
		/// <summary>Fetch</summary>
		Fetch = 5,
		/// <summary>FetchAll</summary>
		FetchAll = 6
	}
	#endregion

	#region AgentDistributionTypes
	/**
	 * Enum:    AgentDistributionTypes
	 * Agent Distribution Type
	 */
	public enum AgentDistributionTypes
	{
		/// <summary>Undefined</summary>
		Undefined = 0,
		/// <summary>All Agents</summary>
		AllAgents = 1,
		/// <summary>Sequential Until Success</summary>
		SequentialUntilSuccess = 2,
		/// <summary>Persistent Round Robin</summary>
		PersistentRoundRobin = 3,
		/// <summary>Meets Agent Metric</summary>
		MeetsAgentMetric = 4,
		/// <summary>Load Balancing</summary>
		LoadBalancing = 5,
		/// <summary>Persistent Round Robin Ignoring Offline Agents</summary>
		PersistentRoundRobinIgnoringOffline = 6
	}
	#endregion

	#region AgentEventType
	/**
	 * Enum:    AgentEventType
	 * ExecutionAgent Event Type
	 */
	public enum AgentEventType
	{
		/// <summary>Agent Registered</summary>
		Agent_Registered,
		/// <summary>Agent Connected</summary>
		Agent_Connected,
		/// <summary>Agent Disconnected</summary>
		Agent_Disconnected,
		/// <summary>Agent Sending a File</summary>
		Agent_SendingFile,
		/// <summary>Agent Upgrading</summary>
		Agent_Upgrading,
		/// <summary>Agent Upgrade Timed-out</summary>
		Agent_UpgradeTimedout
	}
	#endregion

	#region AgentStatus
	/**
	 * Enum:    AgentStatus
	 * Agent status
	 */
	[ComVisibleAttribute(true), GuidAttribute("09516CC3-307D-406B-89AE-BCD5F1386F99")]
	public enum AgentStatus
	{
		/// <summary>The agent is Offline</summary>
		Offline = 1,
		/// <summary>The agent is Ready to execute requests</summary>
		Ready = 2,
		/// <summary>The agent is Waiting for an execution request abort to complete</summary>
		Wait = 3
	}
	#endregion

	#region AgentType
	/**
	 * Enum:    AgentType
	 */
	public enum AgentType
	{
		/// <summary>Unknown</summary>
		Unknown = 0,
		/// <summary>Task</summary>
		Task = 1,
		/// <summary>Process</summary>
		Process = 2
	}
	#endregion

	#region AgentUpgradeStep
	/**
	 * Enum:    AgentUpgradeStep
	 */
	public enum AgentUpgradeStep
	{
		/// <summary>Unknown</summary>
		Unknown = 0,
		/// <summary>Normal</summary>
		Normal = 1,
		/// <summary>Upgrading</summary>
		Upgrading = 2,
		/// <summary>UpgradeFailed</summary>
		UpgradeFailed = 3
	}
	#endregion

	#region ApiPermissionType
	/**
	 * Enum:    ApiPermissionType
	 */
	public enum ApiPermissionType
	{
		/// <summary>AgentGroupsListPermission</summary>
		AgentGroupsListPermission = 0,
		/// <summary>AgentsListPermission</summary>
		AgentsListPermission = 1,
		/// <summary>FoldersListPermission</summary>
		FoldersListPermission = 2,
		/// <summary>ProcessesListPermission</summary>
		ProcessesListPermission = 3,
		/// <summary>TasksListPermission</summary>
		TasksListPermission = 4,
		/// <summary>TriggersListPermission</summary>
		TriggersListPermission = 5,
		/// <summary>UserGroupsListPermission</summary>
		UserGroupsListPermission = 6,
		/// <summary>UsersListPermission</summary>
		UsersListPermission = 7,
		/// <summary>WorkflowsListPermission</summary>
		WorkflowsListPermission = 8
	}
	#endregion

	#region AuditEventCodes
	/**
	 * Enum:    AuditEventCodes
	 * Connection Audit Event Codes
	 */
	public enum AuditEventCode : int
	{
		/// <summary>Generic</summary>
		Generic = 0,
		// CONNECTION AUDIT CODES
		/// <summary>Connect Agent</summary>
		ConnectAgent = 1000,
		/// <summary>Connect AMC</summary>
		ConnectAMC = 1001,
		/// <summary>Connect Monitor</summary>
		ConnectMonitor = 1002,
		/// <summary>Connect Terminal</summary>
		ConnectTerminal = 1003,
		/// <summary>Connect Unknown</summary>
		ConnectUnknown = 1004,
		/// <summary>Disconnect Agent</summary>
		DisconnectAgent = 1100,
		/// <summary>Disconnect AMC</summary>
		DisconnectAMC = 1101,
		/// <summary>Disconnect Monitor</summary>
		DisconnectMonitor = 1102,
		/// <summary>Disconnect Terminal</summary>
		DisconnectTerminal = 1103,
		/// <summary>Disconnect Unknown</summary>
		DisconnectUnknown = 1104
	}
	#endregion

	#region AuthenticationAlgorithms
	/**
	 * Enum:    AuthenticationAlgorithms
	 */
	[ComVisibleAttribute(true), GuidAttribute("144408DC-1FB6-4DCF-ADC7-070F01066020")]
	public enum AuthenticationAlgorithms
	{
		/// <summary>Any</summary>
		Any = 0,
		/// <summary>MD5</summary>
		MD5 = 1,
		/// <summary>SHA</summary>
		SHA = 2,
		/// <summary>SHA2</summary>
		SHA2 = 3
	}
	#endregion

	#region AutomationObjectRunResultType
	/**
	 * Enum:    AutomationObjectRunResultType
	 * Result statuses reported when  runs an automation object
	 */
	public enum AutomationObjectRunResultType : int
	{
		/// <summary>Undefined</summary>
		Undefined = 0,
		/// <summary>Success</summary>
		Success = 1,
		/// <summary>Failure</summary>
		Failure = 2,
		/// <summary>Aborted</summary>
		Aborted = 3,
		/// <summary>Stopped</summary>
		Stopped = 4,
		/// <summary>NotSupported</summary>
		NotSupported = 5,
		/// <summary>Fatal</summary>
		Fatal = 6,
		/// <summary>Timeout</summary>
		Timeout = 7,
		/// <summary>Halted</summary>
		Halted = 8,
		/// <summary>Paused</summary>
		Paused = 9,
		/// <summary>Unhalted</summary>
		Unhalted = 10,
		/// <summary>Queued</summary>
		Queued = 11,
		/// <summary>Running</summary>
		Running = 12,
		/// <summary>ResumingFromFailure</summary>
		ResumingFromFailure = 13,
		/// <summary>DidNotStart</summary>
		DidNotStart = 14,
		/// <summary>Idle</summary>
		Idle = 15,
		/// <summary>Initializing</summary>
		Initializing = 16,
		/// <summary>Ended</summary>
		Ended = 17,
		/// <summary>Stopping</summary>
		Stopping = 18,
		/// <summary>AgentDisconnected</summary>
		AgentDisconnected = 19
	}
	#endregion

	#region BPALicenseCALSize_t
	/**
	 * Enum:    BPALicenseCALSize_t
	 * License CAL Sizes for AM 9.x family of products
	 */
	[ComVisibleAttribute(true), GuidAttribute("B6383BF0-72E9-4B76-88C4-B5CE45604723")]
	public enum BPALicenseCALSize_t
	{
		/// <summary>0</summary>
		BPA_CAL_None = 0,
		/// <summary>1</summary>
		BPA_CAL_1 = 1,
		/// <summary>3</summary>
		BPA_CAL_3 = 3,
		/// <summary>5</summary>
		BPA_CAL_5 = 5,
		/// <summary>10</summary>
		BPA_CAL_10 = 10,
		/// <summary>25</summary>
		BPA_CAL_25 = 25,
		/// <summary>50</summary>
		BPA_CAL_50 = 50,
		/// <summary>100</summary>
		BPA_CAL_100 = 100,
		/// <summary>250</summary>
		BPA_CAL_250 = 250,
		/// <summary>500</summary>
		BPA_CAL_500 = 500
	}
	#endregion

	#region BPALicenses_t
	/**
	 * Enum:    BPALicenses_t
	 * Available License types for AM 9.x family of products
	 */
	[ComVisibleAttribute(true), GuidAttribute("219C5F21-50C7-4BED-A3C5-6F2B4B414CAB")]
	public enum BPALicenses_t
	{
		/// <summary>Unknown License</summary>
		BPA_Unknown_License = 0,
		/// <summary>DevTools we don't want to license and we are taking it out of licensing till we figure out our strategy</summary>
		BPA_DevTools_License = 1,
		/// <summary>BPA Standard Edition License</summary>
		BPA_Standard_License = 2,
		/// <summary>BPA Enterprise Edition License</summary>
		BPA_Enterprise_License = 3,
		/// <summary>BPA Data Center Edition License</summary>
		BPA_DataCenter_License = 4,
		/// <summary>Pro to BPA Standard Upgrade License</summary>
		Pro_To_BPA_Standard_License = 5,
		/// <summary>Pro to BPA Enterprise Upgrade License</summary>
		Pro_To_BPA_Enterprise_License = 6,
		/// <summary>Premium to BPA Standard Upgrade License</summary>
		Ent_To_BPA_Standard_License = 7,
		/// <summary>Premium to BPA Enterprise Upgrade License</summary>
		Ent_To_BPA_Enterprise_License = 8,
		/// <summary>BPA Standard to Enterprise Upgrade License</summary>
		BPA_StdToEnt_License = 9,
		/// <summary>CAL License</summary>
		BPA_CAL_License = 10,
		/// <summary>CAL To BPA CAL Upgrade License</summary>
		CAL_To_BPA_CAL_License = 11,
		/// <summary>Demo License</summary>
		BPA_Demo_License = 12,
		/// <summary>Expired License</summary>
		BPA_Expired_License = 13
	}
	#endregion

	#region BreakpointType
	/**
	 * Enum:    BreakpointType
	 * Debugging Breakpoint type
	 */
	public enum BreakpointType
	{
		/// <summary>WorkFlow</summary>
		Workflow = 0,
		/// <summary>Branch</summary>
		Branch = 1
	}
	#endregion

	#region ByteMeasure
	/**
	 * Enum:    ByteMeasure
	 */
	[ComVisibleAttribute(true), GuidAttribute("C6FB87E5-DCDF-4326-978D-214B49C3AA7E")]
	public enum ByteMeasure
	{
		/// <summary>MBytes</summary>
		MBytes = 0,
		/// <summary>KBytes</summary>
		KBytes = 1,
		/// <summary>Bytes</summary>
		Bytes = 2,
		/// <summary>GBytes</summary>
		GBytes = 3
	}
	#endregion

	#region CalendarType
	/**
	 * Enum:    CalendarType
	 * Calendar System
	 */
	public enum CalendarType
	{
		/// <summary>Gregorian</summary>
		Gregorian = 0,
		/// <summary>Islamic</summary>
		Islamic = 6,
		/// <summary>Hebrew</summary>
		Hebrew = 8
	}
	#endregion

	#region ClientType
	/**
	 * Enum:    ClientType
	 * Client type for executing a job
	 */
	[ComVisibleAttribute(true), GuidAttribute("BE63A039-AE05-4363-A0E6-EFC9AA92961C")]
	public enum ClientType : int
	{
		/// <summary>SMC Client</summary>
		SMC = 1,
		/// <summary>AMTA Client</summary>
		AMTA = 2,
		/// <summary>Task Agent Client</summary>
		TaskAgent = 3,
		/// <summary>AMTB Client</summary>
		AMTB = 4,
		/// <summary>WFD Client</summary>
		WFD = 5,
		/// <summary>Process Agent Client</summary>
		ProcessAgent = 6,
		/// <summary>Web SMC Client</summary>
		WebSMC = 7,
		/// <summary>Skybot Client</summary>
		Skybot = 8,
		/// <summary>AMExecute Client</summary>
		AMExecute = 9,
		/// <summary>Schedule Enterprise Client</summary>
		ScheduleEnterprise = 10,
		/// <summary>API execution</summary>
		API = 11,
		/// <summary>InterMapper Client</summary>
		InterMapper = 12
	}
	#endregion

	#region CompletionState
	/**
	 * Enum:    CompletionState
	 * Completion state of a workflow
	 */
	[ComVisibleAttribute(true), GuidAttribute("E2420B6D-E145-4A5B-8324-C7F0D4550E80")]
	public enum CompletionState
	{
		/// <summary>InDevelopment</summary>
		InDevelopment = 0,
		/// <summary>Testing</summary>
		Testing = 1,
		/// <summary>Production</summary>
		Production = 2,
		/// <summary>Archive</summary>
		Archive = 3
	}
	#endregion

	#region ConditionalObjectRunResult
	/**
	 * Enum:    ConditionalObjectRunResult
	 * Status of a run of a Conditional Object in AutoMate
	 */
	[ComVisibleAttribute(true), GuidAttribute("5B310063-B447-4519-8B22-3E66555966A3")]
	public enum ConditionalObjectRunResult
	{
		/// <summary>If a conditional hadn't run yet</summary>
		Undefined = 0,
		/// <summary>Conditional Object completed in a Success</summary>
		Success = 1,
		/// <summary>Conditional Failed to Complete</summary>
		Failure = 2,
		/// <summary>Object is not supported</summary>
		NotSupported = 3,
		/// <summary>Object was stopped</summary>
		Stopped = 4,
		/// <summary>Object timed out</summary>
		TimedOut = 5
	}
	#endregion

	#region ConflictResolutionType
	/**
	 * Enum:    ConflictResolutionType
	 * Export / Import Conflict Resolution
	 */
	public enum ConflictResolutionType
	{
		/// <summary>Replace existing without renaming</summary>
		Replace,
		/// <summary>Remove object being overwritten from system without renaming</summary>
		CreateAsNew,
		/// <summary>Remove object being overwritten from system and set a new name</summary>
		Rename,
		/// <summary>Rename the existing object and set name for system</summary>
		CreateAsNewAndRename,
		/// <summary>Skip the object</summary>
		Skip,
		/// <summary>Cancel the export / import function</summary>
		Cancel,
		/// <summary>Undefined</summary>
		Undefined
	}
	#endregion

	#region ConnectionType
	/**
	 * Enum:    ConnectionType
	 * Inbound connection type
	 */
	public enum ConnectionType
	{
		/// <summary>System</summary>
		System = 0,
		/// <summary>Host</summary>
		Host = 1,
		/// <summary>Session</summary>
		Session = 2
	}
	#endregion

	#region ConstantUsageType
	/**
	 * Enum:    ConstantUsageType
	 */
	[ComVisibleAttribute(true), GuidAttribute("69DF9436-8E06-457C-8950-5D7DA3A0A14A")]
	public enum ConstantUsageType
	{
		/// <summary>Constant</summary>
		Constant = 1,
		/// <summary>SQLConnection</summary>
		SqlConnection = 2
	}
	#endregion

	#region ConstructRunResultType
	/**
	 * Enum:    ConstructRunResultType
	 * Run result status of an automation construct
	 */
	public enum ConstructRunResultType : int
	{
		/// <summary>Undefined</summary>
		Undefined = 0,
		/// <summary>Success</summary>
		Success = 1,
		/// <summary>Failure</summary>
		Failure = 2,
		/// <summary>Aborted</summary>
		Aborted = 3,
		/// <summary>Stopped</summary>
		Stopped = 4,
		/// <summary>NotSupported</summary>
		NotSupported = 5,
		/// <summary>Fatal</summary>
		Fatal = 6,
		/// <summary>Timeout</summary>
		Timeout = 7,
		/// <summary>Halted</summary>
		Halted = 8,
		/// <summary>Paused</summary>
		Paused = 9,
		/// <summary>Unhalted</summary>
		Unhalted = 10,
		/// <summary>Queued</summary>
		Queued = 11,
		/// <summary>Running</summary>
		Running = 12,
		/// <summary>ResumingFromFailure</summary>
		ResumingFromFailure = 13
	}
	#endregion

	#region ConstructType
	/**
	 * Enum:    ConstructType
	 * Type of automation construct
	 */
	[ComVisibleAttribute(true), GuidAttribute("503117BC-1E88-4CDF-B4AF-F867D218CD7E")]
	public enum ConstructType
	{
		/// <summary>Undefined</summary>
		Undefined = 0,
		/// <summary>Folder</summary>
		Folder = 1,
		/// <summary>Task</summary>
		Task = 2,
		/// <summary>WorkFlow</summary>
		WorkFlow = 3,
		/// <summary>Trigger</summary>
		Trigger = 4,
		/// <summary>RootContainer</summary>
		RootContainer = 5,
		/// <summary>UserPreferences</summary>
		UserPreferences = 7,
		/// <summary>Agent</summary>
		Agent = 8,
		/// <summary>MachineConn</summary>
		MachineConn = 9,
		/// <summary>User</summary>
		User = 10,
		/// <summary>AgentGroup</summary>
		AgentGroup = 11,
		/// <summary>UserGroup</summary>
		UserGroup = 12,
		/// <summary>Condition</summary>
		Condition = 13,
		/// <summary>Comment</summary>
		Comment = 14,
		/// <summary>GeneralEvent</summary>
		GeneralEvent = 16,
		/// <summary>ExecutionEvent</summary>
		ExecutionEvent = 17,
		/// <summary>Connection</summary>
		Connection = 18,
		/// <summary>Wait</summary>
		Wait = 19,
		/// <summary>JoinNext</summary>
		Joiner = 20,
		/// <summary>Exclusion</summary>
		Exclusion = 21,
		/// <summary>ServerProperties</summary>
		ServerProperties = 22,
		/// <summary>WorkflowProperties</summary>
		WorkflowProperties = 23,
		/// <summary>AgentProperties</summary>
		AgentProperties = 24,
		/// <summary>TaskProperties</summary>
		TaskProperties = 25,
		/// <summary>Constant</summary>
		Constant = 26,
		/// <summary>Package</summary>
		Package = 27,
		/// <summary>BPASystem</summary>
		BPASystem = 30,
		/// <summary>ItemPermissions</summary>
		ItemPermissions = 34,
		/// <summary>SystemPermissions</summary>
		SystemPermissions = 35,
		/// <summary>Process</summary>
		Process = 40,
		/// <summary>WorkflowItemProperties</summary>
		WorkflowItemProperties = 46,
		/// <summary>WorkflowItem</summary>
		WorkflowItem = 47,
		/// <summary>WorkflowLink</summary>
		WorkflowLink = 48,
		/// <summary>Variable</summary>
		Variable = 49,
		/// <summary>AgentProperties (execution)</summary>
		ExecutionServerProperties = 50,
		/// <summary>ManagementServiceProperties</summary>
		ManagementServerProperties = 51,
		/// <summary>ManagedTaskProperties</summary>
		ManagedTaskProperties = 54,
		/// <summary>Snapshots</summary>
		Snapshots = 58,
		/// <summary>ExclusionPeriod</summary>
		ExclusionPeriod = 61,
		/// <summary>SnapshotsInfo</summary>
		SnapshotsInfo = 63,
		/// <summary>Notification</summary>
		Notification = 64,
		/// <summary>Instances</summary>
		Instances = 65,
		/// <summary>ApiPermissions</summary>
		ApiPermissions = 66,
		/// <summary>SNMPCredential</summary>
		SNMPCredential = 67,
		/// <summary>WindowsConstrol</summary>
		WindowsConstrol = 68,
		/// <summary>EmailFilter</summary>
		EmailFilter = 69,
		/// <summary>Credential</summary>
		Credential = 70,
		/// <summary>VaultConnection</summary>
		VaultConnection = 71,
		/// <summary>CredentialRequestStatus</summary>
		CredentialRequestStatus = 72
	}
	#endregion

	#region CountLimitationType
	/**
	 * Enum:    CountLimitationType
	 * Start behavior if an instance is already running
	 */
	[ComVisibleAttribute(true), GuidAttribute("DAC7711A-0457-4CBE-84E6-1E3CC4D74462")]
	public enum CountLimitationType
	{
		/// <summary>AlwaysRun</summary>
		AlwaysRun = 1,
		/// <summary>SameInstance</summary>
		SameInstance = 2,
		/// <summary>AnyInstance</summary>
		AnyInstance = 3,
		/// <summary>RunAlone</summary>
		RunAlone = 4
	}
	#endregion

	#region CredentialRequestStatus
	/// <summary>
	/// Request process status
	/// Success - The request has been processed successfully
	/// Partial - The request has been processed, but there were partial errors
	/// Failure - The request was not able to be processed
	/// </summary>
	public enum CredentialRequestStatus
	{
		/// <summary>
		/// No explicit values, so these serialize as 0, 1 and 2 in declaration order; reordering or
		/// inserting members changes the meaning of stored or transmitted values.
		/// </summary>
		Success,
		Partial,
		Failure
	}
	#endregion

	#region DataStoreType
	/**
	 * Enum:    DataStoreType
	 */
	public enum DataStoreType
	{
		/// <summary>Xml</summary>
		Xml = 1,
		/// <summary>Database</summary>
		Database = 2,
		/// <summary>OleDb</summary>
		OleDb = 3,
		/// <summary>SqlServer</summary>
		SqlServer = 4,
		/// <summary>MySql</summary>
		MySql = 5,
		/// <summary>Oracle</summary>
		Oracle = 6,
		/// <summary>VistaDb</summary>
		VistaDb = 7,
		/// <summary>Hybrid datastore which uses two other datastore within the same database</summary>
		Hybrid = 8
	}
	#endregion

	#region DatabaseType
	/**
	 * Enum:    DatabaseType
	 */
	[ComVisibleAttribute(true), GuidAttribute("383215BE-F7E7-4ECA-802C-9B5D3D688F61")]
	public enum DatabaseType
	{
		/// <summary>SQL</summary>
		SQL = 0,
		/// <summary>Oracle</summary>
		Oracle = 1
	}
	#endregion

	#region DisplayIconType
	/**
	 * Enum:    DisplayIconType
	 */
	public enum DisplayIconType
	{
		/// <summary>ClosedFolder</summary>
		ClosedFolder = 0,
		/// <summary>OpenFolder</summary>
		OpenFolder = 1,
		/// <summary>Task</summary>
		Task = 2,
		/// <summary>WorkFlow</summary>
		WorkFlow = 3,
		/// <summary>Trigger</summary>
		Trigger = 4
	}
	#endregion

	#region DoubleClickAction
	/**
	 * Enum:    DoubleClickAction
	 * Action performed by the ExecutionAgent in AMTA when double clicking on an object
	 */
	public enum DoubleClickAction
	{
		/// <summary>Show the object's properties</summary>
		ShowItsProperties = 1,
		/// <summary>Edit the object</summary>
		EditIt = 2,
		/// <summary>Run the object</summary>
		RunIt = 3
	}
	#endregion

	#region EmailFilterType
	/**
	 * Enum:    EmailFilterType
	 */
	public enum EmailFilterType
	{
		/// <summary>Sent</summary>
		Sent = 0,
		/// <summary>Received</summary>
		Received = 1
	}
	#endregion

	#region EncryptionAlgorithms
	/**
	 * Enum:    EncryptionAlgorithms
	 */
	[ComVisibleAttribute(true), GuidAttribute("99A13AB8-324A-481F-9564-E8980BA1F035")]
	public enum EncryptionAlgorithms
	{
		/// <summary>NoEncryption</summary>
		NoEncryption = 0,
		/// <summary>DES</summary>
		DES = 1,
		/// <summary>AES</summary>
		AES = 2,
		/// <summary>TripleDES</summary>
		TripleDES = 3,
		/// <summary>AES192</summary>
		AES192 = 4,
		/// <summary>AES256</summary>
		AES256 = 5
	}
	#endregion

	#region EventLogCategory
	/**
	 * Enum:    EventLogCategory
	 * Categories used to mark event log entries
	 */
	[ComVisibleAttribute(true), GuidAttribute("CE4C3300-CB2A-4D74-B90D-D1C74D79A05F")]
	public enum EventLogCategory
	{
		/// <summary>General</summary>
		General = 0,
		/// <summary>ServerMessage</summary>
		ServerMessage = 1
	}
	#endregion

	#region EventLogType
	/**
	 * Enum:    EventLogType
	 * Different types of events that can be logged
	 */
	[ComVisibleAttribute(true), GuidAttribute("12483BA4-A17B-4DC4-9F57-41498C23E1DA")]
	public enum EventLogType
	{
		/// <summary>Undefined</summary>
		Undefined = 0,
		/// <summary>Information</summary>
		Information = 1,
		/// <summary>Error</summary>
		Error = 2,
		/// <summary>Debug</summary>
		Debug = 3
	}
	#endregion

	#region EventMonitorAutoStartModeType
	/**
	 * Enum:    EventMonitorAutoStartModeType
	 * Defines auto-starting behavior for an event monitoring agent.
	 */
	[ComVisibleAttribute(true), GuidAttribute("67501F09-3D6E-4B32-BCEA-0DC3768F0839")]
	public enum EventMonitorAutoStartModeType
	{
		/// <summary>Grab control first-come, first-served</summary>
		FirstComeFirstServed = 0,
		/// <summary>Grab control only in the physical console</summary>
		ConsoleOnly = 1,
		/// <summary>Grab control only in a terminal services/remote desktop session</summary>
		TerminalServiceUser = 2,
		/// <summary>Switch off auto-starting</summary>
		Off = 3
	}
	#endregion

	#region EventStatusType
	/**
	 * Enum:    EventStatusType
	 * Status reported when an automation function finishes running.
	 */
	public enum EventStatusType
	{
		/// <summary>Status reported when an automation function finishes running.</summary>
		Success = 0,
		/// <summary>Failure</summary>
		Failure = 1,
		/// <summary>Warning</summary>
		Warning = 2,
		/// <summary>Denied</summary>
		Denied = 3
	}
	#endregion

	#region EventSubscriptionTypes
	/**
	 * Enum:    EventSubscriptionTypes
	 */
	public enum EventSubscriptionTypes
	{
		/// <summary>None</summary>
		None = 0,
		/// <summary>UserGenerated</summary>
		UserGenerated = 1,
		/// <summary>All</summary>
		All = 2
	}
	#endregion

	#region EventType
	/**
	 * Enum:    EventType
	 * Microsoft Windows event types as defined in System.Diagnostics.EventLogEntryType
	 */
	[ComVisibleAttribute(true), GuidAttribute("D0515A30-EEDF-4BB3-AFF8-E1F07D73A82D")]
	public enum EventType
	{
		/// <summary>Information</summary>
		Information = 0,
		/// <summary>Warning</summary>
		Warning = 1,
		/// <summary>Error</summary>
		Error = 2,
		/// <summary>SuccessAudit</summary>
		SuccessAudit = 3,
		/// <summary>FailureAudit</summary>
		FailureAudit = 4,
		/// <summary>AnyType</summary>
		AnyType = 5
	}
	#endregion

	#region FileTriggerUser
	/**
	 * Enum:    FileTriggerUser
	 * Specifies the type of security to run the file trigger	
	 */
	[ComVisibleAttribute(true), GuidAttribute("5FD4165E-EEEC-4F42-8A22-6B21CF815AA9")]
	public enum FileTriggerUser
	{
		/// <summary>Undefined</summary>
		Undefined = 0,
		/// <summary>No user</summary>
		NoUser = 1,
		/// <summary>The user which is configured on the Execution Agent</summary>
		AgentDefault = 2,
		/// <summary>A specified user</summary>
		Specified = 3
	}
	#endregion

	#region GeneralEventCode
	/**
	 * Enum:    GeneralEventCode
	 * General Event Codes
	 */
	public enum GeneralEventCode : int
	{
		/// <summary>Connection_Opened</summary>
		Connection_Opened = 100,
		/// <summary>Connection_Closed</summary>
		Connection_Closed = 101,
		/// <summary>User_Logged_On</summary>
		User_Logged_On = 200,
		/// <summary>User_Logon_Denied</summary>
		User_Logon_Denied = 201,
		/// <summary>User_Logged_Off</summary>
		User_Logged_Off = 202,
		/// <summary>Agent_Connected</summary>
		Agent_Connected = 300,
		/// <summary>Agent_Disconnected</summary>
		Agent_Disconnected = 301,
		/// <summary>Agent_Disconnected_by_server</summary>
		Agent_Disconnected_by_server = 302,
		/// <summary>TaskAgent_Upgrading</summary>
		TaskAgent_Upgrading = 303,
		/// <summary>TaskAgent_Connected</summary>
		TaskAgent_Connected = 304,
		/// <summary>ProcessAgent_Connected</summary>
		ProcessAgent_Connected = 305,
		/// <summary>SMC_Connected</summary>
		SMC_Connected = 306,
		/// <summary>WFD_Connected</summary>
		WFD_Connected = 307,
		/// <summary>TaskAgent_Disconnected</summary>
		TaskAgent_Disconnected = 308,
		/// <summary>ProcessAgent_Disconnected</summary>
		ProcessAgent_Disconnected = 309,
		/// <summary>SMC_Disconnected</summary>
		SMC_Disconnected = 310,
		/// <summary>WFD_Disconnected</summary>
		WFD_Disconnected = 311,
		/// <summary>WebSMC_Connected</summary>
		WebSMC_Connected = 312,
		/// <summary>WebSMC_Disconnected</summary>
		WebSMC_Disconnected = 313,
		/// <summary>Skybot_Connected</summary>
		Skybot_Connected = 314,
		/// <summary>Skybot_Disconnected</summary>
		Skybot_Disconnected = 315,
		/// <summary>AMExecute_Connected</summary>
		AMExecute_Connected = 316,
		/// <summary>AMExecute_Disconnected</summary>
		AMExecute_Disconnected = 317,
		/// <summary>InterMapper_Connected</summary>
		InterMapper_Connected = 318,
		/// <summary>InterMapper_Disconnected</summary>
		InterMapper_Disconnected = 319,
		/// <summary>ScheduleEnterprise_Connected</summary>
		ScheduleEnterprise_Connected = 320,
		/// <summary>ScheduleEnterprise_Disconnected</summary>
		ScheduleEnterprise_Disconnected = 321,
		// LICENSE AUDIT CODES
		/// <summary>License_Added</summary>
		License_Added = 400,
		/// <summary>License_Removed</summary>
		License_Removed = 401,
		// CREATE AND DELETE
		/// <summary>Workflow_Created</summary>
		Workflow_Created = 1000,
		/// <summary>Workflow_Removed</summary>
		Workflow_Removed = 1001,
		/// <summary>Workflow_Edited</summary>
		Workflow_Edited = 1002,
		/// <summary>Workflow_Enabled</summary>
		Workflow_Enabled = 1003,
		/// <summary>Workflow_Disabled</summary>
		Workflow_Disabled = 1004,
		/// <summary>Workflow_Renamed</summary>
		Workflow_Renamed = 1005,
		/// <summary>Workflow_Moved</summary>
		Workflow_Moved = 1006,
		/// <summary>Workflow_Properties_Modified</summary>
		Workflow_Properties_Modified = 1007,
		/// <summary>Workflow_Exported</summary>
		Workflow_Exported = 1008,
		/// <summary>Workflow_Imported</summary>
		Workflow_Imported = 1009,
		/// <summary>Workflow_Permissions_Modified</summary>
		Workflow_Permissions_Modified = 1010,
		/// <summary>Task_Created</summary>
		Task_Created = 1100,
		/// <summary>Task_Removed</summary>
		Task_Removed = 1101,
		/// <summary>Task_Edited</summary>
		Task_Edited = 1102,
		/// <summary>Task_Enabled</summary>
		Task_Enabled = 1103,
		/// <summary>Task_Disabled</summary>
		Task_Disabled = 1104,
		/// <summary>Task_Renamed</summary>
		Task_Renamed = 1105,
		/// <summary>Task_Moved</summary>
		Task_Moved = 1106,
		/// <summary>Task_Properties_Modified</summary>
		Task_Properties_Modified = 1107,
		/// <summary>Task_Exported</summary>
		Task_Exported = 1108,
		/// <summary>Task_Imported</summary>
		Task_Imported = 1109,
		/// <summary>Task_Permissions_Modified</summary>
		Task_Permissions_Modified = 1110,
		/// <summary>Trigger_Created</summary>
		Trigger_Created = 1200,
		/// <summary>Trigger_Removed</summary>
		Trigger_Removed = 1201,
		/// <summary>Trigger_Edited</summary>
		Trigger_Edited = 1202,
		/// <summary>Trigger_Enabled</summary>
		Trigger_Enabled = 1203,
		/// <summary>Trigger_Disabled</summary>
		Trigger_Disabled = 1204,
		/// <summary>Trigger_Renamed</summary>
		Trigger_Renamed = 1205,
		/// <summary>Trigger_Moved</summary>
		Trigger_Moved = 1206,
		/// <summary>Trigger_Properties_Modified</summary>
		Trigger_Properties_Modified = 1207,
		/// <summary>Trigger_Exported</summary>
		Trigger_Exported = 1208,
		/// <summary>Trigger_Imported</summary>
		Trigger_Imported = 1209,
		/// <summary>Trigger_Permissions_Modified</summary>
		Trigger_Permissions_Modified = 1210,
		/// <summary>User_Created</summary>
		User_Created = 1300,
		/// <summary>User_Removed</summary>
		User_Removed = 1301,
		/// <summary>User_Edited</summary>
		User_Edited = 1302,
		/// <summary>User_Enabled</summary>
		User_Enabled = 1303,
		/// <summary>User_Disabled</summary>
		User_Disabled = 1304,
		/// <summary>User_Moved</summary>
		User_Moved = 1305,
		/// <summary>User_Properties_Modified</summary>
		User_Properties_Modified = 1306,
		/// <summary>User_Permissions_Modified</summary>
		User_Permissions_Modified = 1307,
		/// <summary>User_Renamed</summary>
		User_Renamed = 1308,
		/// <summary>Agent_Registered</summary>
		Agent_Registered = 1400,
		/// <summary>Agent_Removed</summary>
		Agent_Removed = 1401,
		/// <summary>Agent_Enabled</summary>
		Agent_Enabled = 1402,
		/// <summary>Agent_Disabled</summary>
		Agent_Disabled = 1403,
		/// <summary>Agent_Moved</summary>
		Agent_Moved = 1404,
		/// <summary>Agent_Properties_Modified</summary>
		Agent_Properties_Modified = 1405,
		/// <summary>Agent_Renamed</summary>
		Agent_Renamed = 1406,
		/// <summary>Agent_Permissions_Modified</summary>
		Agent_Permissions_Modified = 1407,
		/// <summary>Agent_Edited</summary>
		Agent_Edited = 1408,
		/// <summary>Server_Properties_Modified</summary>
		Server_Properties_Modified = 1500,
		/// <summary>Server_Permissions_Modified</summary>
		Server_Permissions_Modified = 1501,
		/// <summary>Api_Permissions_Modified</summary>
		Api_Permissions_Modified = 1502,
		/// <summary>Revision_Management_Modified</summary>
		Revision_Management_Modified = 1503,
		/// <summary>Folder_Created</summary>
		Folder_Created = 1600,
		/// <summary>Folder_Removed</summary>
		Folder_Removed = 1601,
		/// <summary>Folder_Renamed</summary>
		Folder_Renamed = 1602,
		/// <summary>Folder_Moved</summary>
		Folder_Moved = 1603,
		/// <summary>Folder_Properties_Modified</summary>
		Folder_Properties_Modified = 1604,
		/// <summary>Folder_Permissions_Modified</summary>
		Folder_Permissions_Modified = 1605,
		/// <summary>Folder_Exported</summary>
		Folder_Exported = 1606,
		/// <summary>Folder_Imported</summary>
		Folder_Imported = 1607,
		/// <summary>AgentGroup_Created</summary>
		AgentGroup_Created = 1700,
		/// <summary>AgentGroup_Removed</summary>
		AgentGroup_Removed = 1701,
		/// <summary>AgentGroup_Edited</summary>
		AgentGroup_Edited = 1702,
		/// <summary>AgentGroup_Enabled</summary>
		AgentGroup_Enabled = 1703,
		/// <summary>AgentGroup_Disabled</summary>
		AgentGroup_Disabled = 1704,
		/// <summary>AgentGroup_Renamed</summary>
		AgentGroup_Renamed = 1705,
		/// <summary>AgentGroup_Moved</summary>
		AgentGroup_Moved = 1706,
		/// <summary>AgentGroup_Properties_Modified</summary>
		AgentGroup_Properties_Modified = 1707,
		/// <summary>AgentGroup_Permissions_Modified</summary>
		AgentGroup_Permissions_Modified = 1708,
		/// <summary>UserGroup_Created</summary>
		UserGroup_Created = 1800,
		/// <summary>UserGroup_Removed</summary>
		UserGroup_Removed = 1801,
		/// <summary>UserGroup_Edited</summary>
		UserGroup_Edited = 1802,
		/// <summary>UserGroup_Enabled</summary>
		UserGroup_Enabled = 1803,
		/// <summary>UserGroup_Disabled</summary>
		UserGroup_Disabled = 1804,
		/// <summary>UserGroup_Renamed</summary>
		UserGroup_Renamed = 1805,
		/// <summary>UserGroup_Moved</summary>
		UserGroup_Moved = 1806,
		/// <summary>UserGroup_Properties_Modified</summary>
		UserGroup_Properties_Modified = 1807,
		/// <summary>UserGroup_Permissions_Modified</summary>
		UserGroup_Permissions_Modified = 1808,
		/// <summary>UserGroup_UserAdded</summary>
		UserGroup_UserAdded = 1809,
		/// <summary>UserGroup_UserRemoved</summary>
		UserGroup_UserRemoved = 1810,
		/// <summary>Process_Created</summary>
		Process_Created = 1900,
		/// <summary>Process_Removed</summary>
		Process_Removed = 1901,
		/// <summary>Process_Edited</summary>
		Process_Edited = 1902,
		/// <summary>Process_Enabled</summary>
		Process_Enabled = 1903,
		/// <summary>Process_Disabled</summary>
		Process_Disabled = 1904,
		/// <summary>Process_Renamed</summary>
		Process_Renamed = 1905,
		/// <summary>Process_Moved</summary>
		Process_Moved = 1906,
		/// <summary>Process_Properties_Modified</summary>
		Process_Properties_Modified = 1907,
		/// <summary>Process_Exported</summary>
		Process_Exported = 1908,
		/// <summary>Process_Imported</summary>
		Process_Imported = 1909,
		/// <summary>Process_Permissions_Modified</summary>
		Process_Permissions_Modified = 1910,
		/// <summary>Revision_Updated</summary>
		Revision_Updated = 2000,
		/// <summary>Revision_Deleted</summary>
		Revision_Deleted = 2001,
		/// <summary>Revision_Restored</summary>
		Revision_Restored = 2002,
		/// <summary>Revision_Deleted_RecycleBin</summary>
		Revision_Deleted_RecycleBin = 2003,
		/// <summary>Revision_Restored_RecycleBin</summary>
		Revision_Restored_RecycleBin = 2004,
		/// <summary>Credential_Created</summary>
		Credential_Created = 2100,
		/// <summary>Credential_Updated</summary>
		Credential_Updated = 2101,
		/// <summary>Credential_Deleted</summary>
		Credential_Deleted = 2102,
		/// <summary>VaultConnection_Created</summary>
		VaultConnection_Created = 2200,
		/// <summary>VaultConnection_Updated</summary>
		VaultConnection_Updated = 2201,
		/// <summary>VaultConnection_Deleted</summary>
		VaultConnection_Deleted = 2202,
		/// <summary>Credential Broker Error</summary>
		CredentialBroker_Error = 2300
	}
	#endregion

	#region GeneralEventType
	/**
	 * Enum:    GeneralEventType
	 */
	public enum GeneralEventType
	{
		/// <summary>Info</summary>
		Info = 0,
		/// <summary>Warning</summary>
		Warning = 1,
		/// <summary>Error</summary>
		Error = 2
	}
	#endregion

	#region GetEmailProtocol
	/**
	 * Enum:    GetEmailProtocol
	 */
	public enum GetEmailProtocol
	{
		/// <summary>WebDav</summary>
		Webdav = 2,
		/// <summary>EWS</summary>
		EWS = 3,
		/// <summary>EWSOnline</summary>
		EWSOnline = 4
	}
	#endregion

	#region GlobalDataType
	/**
	 * Enum:    GlobalDataType
	 */
	public enum GlobalDataType
	{
		/// <summary>Variable</summary>
		Variable = 1,
		/// <summary>Array</summary>
		Array = 2,
		/// <summary>DataSet</summary>
		DataSet = 3,
		/// <summary>SystemDefined</summary>
		SystemDefined = 4
	}
	#endregion

	#region GroupMode
	/**
	 * Enum:    GroupMode
	 */
	public enum GroupMode
	{
		/// <summary>Name</summary>
		Name = 0,
		/// <summary>Type</summary>
		Type = 1,
		/// <summary>CreatedOn</summary>
		CreatedOn = 2,
		/// <summary>CreatedBy</summary>
		CreatedBy = 3,
		/// <summary>Enabled</summary>
		Enabled = 4,
		/// <summary>Staging</summary>
		Staging = 5,
		/// <summary>Online</summary>
		Online = 6
	}
	#endregion

	#region HttpProtocol
	/**
	 * Enum:    HttpProtocol
	 */
	[ComVisibleAttribute(true), GuidAttribute("46CB3E3C-99BC-4E58-A1BC-0BF235E1F8A8")]
	public enum HttpProtocol
	{
        /// <summary>
        /// The enum value and the label resource are paired by this attribute, so a change to
        /// either one changes what the UI shows for that value.
        /// </summary>
        [AutoMate.Utilities.UI.Attributes.EnumMarkup(ResourceClass = typeof(Automate.Resources.Constructs.R), LabelResource = "EnumLabelHttpProtocolHttps")]
		Https = 0,
        [AutoMate.Utilities.UI.Attributes.EnumMarkup(ResourceClass = typeof(Automate.Resources.Constructs.R), LabelResource = "EnumLabelHttpProtocolHttp")]
		Http = 1
	}
	#endregion

	#region IPFilterType
	/**
	 * Enum:    IPFilterType
	 */
	public enum IPFilterType
	{
		/// <summary>Connections from matching addresses are refused</summary>
		Deny = 0,
		/// <summary>Only connections from matching addresses are accepted</summary>
		Allow = 1
	}
	#endregion

	#region ImportConflictType
	/**
	 * Enum:    ImportConflictType
	 */
	public enum ImportConflictType
	{
		/// <summary>The imported item does not clash with an existing one</summary>
		NoConflict = 0
	}
	#endregion

	#region LinkLayouts
	/**
	 * Enum:    LinkLayouts
	 */
	public enum LinkLayouts
	{
		/// <summary>Links are drawn with bends</summary>
		Bent = 0
	}
	#endregion

	#region LinkType
	/**
	 * Enum:    LinkType
	 */
	public enum LinkType
	{
		/// <summary>Link type not set</summary>
		Undefined = 0
	}
	#endregion

	#region LogDatabaseTrimType
	/**
	 * Enum:    LogDatabaseTrimType
	 */
	public enum LogDatabaseTrimType
	{
		/// <summary>The log database is not trimmed</summary>
		NoTrim = 0,
		/// <summary>The log database is trimmed by age in days</summary>
		DailyBaseTrim = 1
	}
	#endregion

	#region MonthlyScheduleDay
	/**
	 * Enum:    MonthlyScheduleDay
	 */
	public enum MonthlyScheduleDay
	{
		/// <summary>A numbered day of the month</summary>
		Day = 0
	}
	#endregion

	#region OnErrorActions
	/**
	 * Enum:    OnErrorActions
	 */
	public enum OnErrorActions
	{
		/// <summary>Continue after an error</summary>
		Continue = 0
	}
	#endregion

	#region PasteConflictState_t
	/**
	 * Enum:    PasteConflictState_t
	 */
	public enum PasteConflictState_t
	{
		/// <summary>No conflict handling chosen yet</summary>
		NotSet = 0
	}
	#endregion

	#region PerformanceCounter
	/**
	 * Enum:    PerformanceCounter
	 */
	public enum PerformanceCounter
	{
		/// <summary>Available bytes of memory</summary>
		AvailableBytes = 0
	}
	#endregion

	#region PerformanceObject
	/**
	 * Enum:    PerformanceObject
	 */
	public enum PerformanceObject
	{
		/// <summary>Memory</summary>
		Memory = 0
	}
	#endregion

	#region PerformanceOperator
	/**
	 * Enum:    PerformanceOperator
	 */
	public enum PerformanceOperator
	{
		/// <summary>The counter is below the amount</summary>
		Below = 0
	}
	#endregion

	#region PriorityAction
	/**
	 * Enum:    PriorityAction
	 */
	public enum PriorityAction
	{
		/// <summary>Queue the item</summary>
		Queue = 0
	}
	#endregion

	#region ProxyType
	/**
	 * Enum:    ProxyType
	 */
	public enum ProxyType
	{
		/// <summary>No proxy</summary>
		None = 0
	}
	#endregion

	#region ResultType
	/**
	 * Enum:    ResultType
	 */
	public enum ResultType
	{
		/// <summary>Default result</summary>
		Default = 0
	}
	#endregion

	#region RoleType
	/**
	 * Enum:    RoleType
	 */
	public enum RoleType
	{
		/// <summary>Developer</summary>
		Developer = 0
	}
	#endregion

	#region RunAsUser
	/**
	 * Enum:    RunAsUser
	 */
	public enum RunAsUser
	{
		/// <summary>Run as the logged on user</summary>
		LoggedonUser = 0,
		/// <summary>Do not run</summary>
		DoNotRun = 1
	}
	#endregion

	#region RunResult
	/**
	 * Enum:    RunResult
	 */
	public enum RunResult
	{
		/// <summary>No result yet</summary>
		Undefined = 0
	}
	#endregion

	#region RunTaskResult_t
	/**
	 * Enum:    RunTaskResult_t
	 */
	public enum RunTaskResult_t
	{
		/// <summary>No run result recorded yet</summary>
		Unknown = 0
	}
	#endregion

	#region ScheduleType
	/**
	 * Enum:    ScheduleType
	 */
	public enum ScheduleType
	{
		/// <summary>Specific dates</summary>
		Specific = 0
	}
	#endregion

	#region Security
	/**
	 * Enum:    Security
	 */
	public enum Security
	{
		/// <summary>No transport security</summary>
		None = 0
	}
	#endregion

	#region SubsetErrorCauses
	/**
	 * Enum:    SubsetErrorCauses
	 */
	public enum SubsetErrorCauses
	{
		/// <summary>Any error</summary>
		AnyErrors = 0
	}
	#endregion

	#region TaskFailureAction
	/**
	 * Enum:    TaskFailureAction
	 */
	public enum TaskFailureAction
	{
		/// <summary>Fail the task</summary>
		Fail = 0
	}
	#endregion

	#region TaskIsolationOverrideType
	/**
	 * Enum:    TaskIsolationOverrideType
	 */
	public enum TaskIsolationOverrideType
	{
		/// <summary>Use the default isolation</summary>
		Default = 0
	}
	#endregion

	#region TaskServiceAuditEventType_t
	/**
	 * Enum:    TaskServiceAuditEventType_t
	 */
	public enum TaskServiceAuditEventType_t
	{
		/// <summary>Event type not set</summary>
		Unknown = 0
	}
	#endregion

	#region TaskServiceEventLogType_t
	/**
	 * Enum:    TaskServiceEventLogType_t
	 */
	public enum TaskServiceEventLogType_t
	{
		/// <summary>Log type not set</summary>
		Unknown = 0,
		/// <summary>System event</summary>
		System = 1,
		/// <summary>Task event</summary>
		Task = 2,
		/// <summary>Audit event</summary>
		Audit = 3
	}
	#endregion

	#region TaskServiceMessageOriginType_t
	/**
	 * Enum:    TaskServiceMessageOriginType_t
	 */
	public enum TaskServiceMessageOriginType_t
	{
		/// <summary>Origin not known</summary>
		Unknown = 0
	}
	#endregion

	#region TaskServiceMessageSubType_t
	/**
	 * Enum:    TaskServiceMessageSubType_t
	 */
	public enum TaskServiceMessageSubType_t
	{
		/// <summary>Sub type not set</summary>
		Undefined = 0
	}
	#endregion

	#region TaskServiceMessageType_t
	/**
	 * Enum:    TaskServiceMessageType_t
	 */
	public enum TaskServiceMessageType_t
	{
		/// <summary>Message type not set</summary>
		Undefined = 0
	}
	#endregion

	#region TaskServiceOperationResult_t
	/**
	 * Enum:    TaskServiceOperationResult_t
	 */
	public enum TaskServiceOperationResult_t
	{
		/// <summary>Result not known</summary>
		TaskServiceOperationResult_Unknown = 0
	}
	#endregion

	#region TaskServiceSystemEventType_t
	/**
	 * Enum:    TaskServiceSystemEventType_t
	 */
	public enum TaskServiceSystemEventType_t
	{
		/// <summary>Event type not set</summary>
		Unknown = 0
	}
	#endregion

	#region TaskServiceTaskEventType_t
	/**
	 * Enum:    TaskServiceTaskEventType_t
	 */
	public enum TaskServiceTaskEventType_t
	{
		/// <summary>Event type not set</summary>
		Unknown = 0
	}
	#endregion

	#region TimeMeasure
	/**
	 * Enum:    TimeMeasure
	 */
	public enum TimeMeasure
	{
		/// <summary>Seconds</summary>
		Seconds = 0,
		/// <summary>Minutes</summary>
		Minutes = 1
	}
	#endregion

	#region TriggerType
	/**
	 * Enum:    TriggerType
	 */
	public enum TriggerType
	{
		/// <summary>Trigger type not set</summary>
		Undefined = 0,
		/// <summary>Email</summary>
		Email = 1,
		/// <summary>Performance</summary>
		Performance = 2,
		/// <summary>Time</summary>
		Time = 3,
		/// <summary>WMI</summary>
		WMI = 4,
		/// <summary>Window</summary>
		Window = 5,
		/// <summary>Event log</summary>
		EventLog = 6,
		/// <summary>File</summary>
		File = 7,
		/// <summary>Idle</summary>
		Idle = 8,
		/// <summary>Key</summary>
		Key = 9,
		/// <summary>Process</summary>
		Process = 10,
		/// <summary>Service</summary>
		Service = 11,
		/// <summary>SNMP</summary>
		SNMP = 12,
		/// <summary>Startup</summary>
		Startup = 13,
		/// <summary>Database</summary>
		Database = 14,
		/// <summary>SharePoint</summary>
		SharePoint = 15
	}
	#endregion

	#region VariableType
	/**
	 * Enum:    VariableType
	 */
	public enum VariableType
	{
		/// <summary>Type taken from the value</summary>
		Auto = 0
	}
	#endregion

	#region VersioningBehavior
	/**
	 * Enum:    VersioningBehavior
	 */
	public enum VersioningBehavior
	{
		/// <summary>No versions are kept</summary>
		NoVersioning = 0
	}
	#endregion

	#region WebDavAuthentication
	/**
	 * Enum:    WebDavAuthentication
	 */
	public enum WebDavAuthentication
	{
		/// <summary>No authentication</summary>
		None = 0
	}
	#endregion

	#region WindowAction
	/**
	 * Enum:    WindowAction
	 */
	public enum WindowAction
	{
		/// <summary>The window opens</summary>
		Open = 0
	}
	#endregion

	#region WorkFlowItemExecutionStatus
	/**
	 * Enum:    WorkFlowItemExecutionStatus
	 */
	public enum WorkFlowItemExecutionStatus
	{
		/// <summary>Status not known</summary>
		Unknown = 0,
		/// <summary>The item type cannot run</summary>
		NotSupported = 1
	}
	#endregion

	#region WorkflowFailureAction
	/**
	 * Enum:    WorkflowFailureAction
	 */
	public enum WorkflowFailureAction
	{
		/// <summary>Fail the workflow</summary>
		Fail = 0
	}
	#endregion
}
