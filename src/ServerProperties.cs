#region using 
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AutoMate.Utilities.v11;
using AutoMate.Constructs.v11;
#endregion

namespace AutoMate.Constructs.v11
{
	#region ServerPropertiesBaseConstruct construct
	/// <summary>
	/// Base server construct.
	/// </summary>
	[DataContract]
	public class ServerPropertiesBaseConstruct
	{	//constructor
		#region constructors
		#region ServerPropertiesBaseConstruct() - default constructor
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public ServerPropertiesBaseConstruct() { }
		#endregion
		#endregion // constructors


		#region public members
		#region SaveToXml 
        /// <summary>
        /// Save file to XML
        /// </summary>
        /// <param name="path">A string representing the path.</param>
		public virtual void SaveToXml(string path)
		{
			// Encryption must come before SerializeToXml because the serializer reads the
			// ConnectionString property. While the file is written, this object holds the
			// encrypted value.
			EncryptFields();

			// serialize strings
            string xml = SerializeToXml();

			// add formated comments
            xml += ConnectionStringFormat();

            // retry to write to file up to one second.
            int retry = 100;
            while (retry > 0)
            {
                try
                {
                    // Overwrites any existing file. The text is the serialized object followed by
                    // the trailing comment block.
                    File.WriteAllText(path, xml);
                }
                catch (Exception)
                {
                    // 10 ms between attempts over 100 attempts bounds the wait at about one second
                    // plus write time. Any exception type is retried, so a bad path also takes the
                    // full second before the IOException.
                    System.Threading.Thread.Sleep(10);
                    retry--;
                    continue;
                }
                // Reached only after WriteAllText returned without throwing.
                break;
            }
            // retry reaches 0 only when all 100 writes threw. A successful write breaks out with
            // retry still positive. The plain connection string is restored before the throw.
            if(retry == 0){
                DecryptFields();
                throw new System.IO.IOException(System.String.Format("Attempts to write to file '{0}' were unsuccessful.", path));
            }

			// Restores the plain connection string on this instance; the saved file keeps only the
			// encrypted form.
			DecryptFields();
		}
		#endregion

		#region SerializeToXml 
        /// <summary>
        /// Serialize to a XML file
        /// </summary>
        public virtual string SerializeToXml()
		{
			string xml = string.Empty;

			// create a serializer
			XmlSerializer xmlSerializer;
			MemoryStream s = new MemoryStream();

			//serialize config
			xmlSerializer = new XmlSerializer(GetType());
			// XmlSerializer writes the public read/write properties of the runtime type and
			// ignores the DataContract and DataMember attributes. Protected fields such as
			// m_FileName are not written. Using GetType() makes a subclass serialize its own extra
			// properties under its own root element.
			xmlSerializer.Serialize(s, this);
			// The rewind is required. After Serialize the position is at the end, and reading from
			// there returns an empty string.
			s.Position = 0;
			// read stream
			StreamReader tr = new StreamReader(s);
			xml = tr.ReadToEnd();	

			return xml;
		}
		#endregion		

		#region DeserializeFromXml 
        /// <summary>
        /// Deserialize from a XML file
        /// </summary>
        /// <param name="xml">A string containing the XML.</param>
		public virtual object DeserializeFromXml(string xml)
		{
			// Uses the runtime type of this instance, so the XML root must match it. The result is
			// a new object; this instance is left unchanged.
			System.Type type = GetType();
			StringReader sr = new StringReader(xml);
			XmlSerializer xmlSerializer = new XmlSerializer(type);
			return xmlSerializer.Deserialize(sr);
		}
		#endregion
		#endregion //Public members
		

		#region private members
		#region ConnectionStringFormat
        /// <summary>
        ///  Connection string format
        /// </summary>		
		internal static string ConnectionStringFormat()
		{
			// The block is appended after the root element, where XML allows comments, so the file
			// still deserializes. Edits must keep "--" out of the comment text and each line a
			// complete comment, or the file stops being well-formed.
			string lr = "\r\n";
			StringBuilder sb = new StringBuilder();
			// "\r\n" holds no braces, so AppendFormat copies it as is. The three calls leave blank
			// lines between the serialized XML and the sample block.
			sb.AppendFormat(lr);
			sb.AppendFormat(lr);
			sb.AppendFormat(lr);
			sb.AppendFormat("{0}{1}", "<!--   =========================================================================================================   -->", lr);
			sb.AppendFormat("{0}{1}", "<!--                                                                                                               -->", lr);
			// The element names mirror how XmlSerializer writes the DataStore and ConnectionString
			// properties. Each ??? marks a value left for the reader to fill in.
			sb.AppendFormat("{0}{1}", "<!--   <DataStore>SqlServer</DataStore>                                                                            -->", lr);
			sb.AppendFormat("{0}{1}", "<!--   <ConnectionString>Data Source=???;Initial Catalog=???;User ID=???;Password=???;</ConnectionString>          -->", lr);
			sb.AppendFormat("{0}{1}", "<!--                                                                                                               -->", lr);
			sb.AppendFormat("{0}{1}", "<!--   <DataStore>MySql</DataStore>                                                                                -->", lr);
			sb.AppendFormat("{0}{1}", "<!--   <ConnectionString>Host=???;Database=???;UID=???;PWD=???;CharSet=utf8;Found Rows=true;</ConnectionString>    -->", lr);
			sb.AppendFormat("{0}{1}", "<!--                                                                                                               -->", lr);
			sb.AppendFormat("{0}{1}", "<!--   <DataStore>Oracle</DataStore>                                                                               -->", lr);
			sb.AppendFormat("{0}{1}", "<!--   <ConnectionString>DATA SOURCE=???;USER ID=???;PASSWORD=???;PERSIST SECURITY INFO=True;</ConnectionString>   -->", lr);
			sb.AppendFormat("{0}{1}", "<!--                                                                                                               -->", lr);
			sb.AppendFormat("{0}{1}", "<!--   =========================================================================================================   -->", lr);
			return sb.ToString();
		}
		#endregion

		#region DecryptFields
        /// <summary>
        /// Decrypt the fields
        /// </summary>	
        public void DecryptFields()
		{
			// Replaces the property in place. SaveToXml calls EncryptFields and then this, so
			// between the two calls every reader of ConnectionString sees the encrypted form.
			ConnectionString = StringManager.DecryptWithMostAdvanced(ConnectionString);
		}
		#endregion
		#region EncryptFields
        /// <summary>
        /// Encrypt the fields
        /// </summary>
        public void EncryptFields()
		{
			// Only ConnectionString is encrypted. ServerID, DataStore and the ports are saved as
			// plain text.
			ConnectionString = StringManager.EncryptWithMostAdvanced(ConnectionString);
		}
		#endregion
		#endregion //private members


		#region data members
		//DATA MEMBERS
		#region serialized members
		#region ServerID
        /// <summary>
        /// Member that is the server id
        /// </summary>
        [DataMember]
		public string ServerID
		{
			get { return m_ServerID; }
			set { m_ServerID = value; }
		}	
		#endregion

		#region DataStoreType
        /// <summary>
        /// Member that is the data storage type
        /// </summary>
        [DataMember]
		public DataStoreType DataStore
		{
			get { return m_DataStore; }
			set { m_DataStore = value; }
		}	
		#endregion

		#region ConnectionString
		/// <summary>
        /// Member that is the connection string
        /// </summary>
        [DataMember]
		public string ConnectionString
		{
			get { return m_ConnectionString; }
			set { m_ConnectionString = value; }
		}	
		#endregion

		#region InterServerPort
        /// <summary>
        /// Member that is the inter server port
        /// </summary>
        [DataMember]
		public int InterServerPort
		{
			get { return m_InterServerPort; }
			set { m_InterServerPort = value; }
		}	
		#endregion

		#endregion

		#region member variables
		//member variables
        private string m_ServerID = System.Guid.NewGuid().ToString();
		/// <summary>
		/// DataStore defaults to SqlServer, the first sample in the comment block.
		/// </summary>
		protected DataStoreType m_DataStore = DataStoreType.SqlServer;
		protected string m_ConnectionString = string.Empty;
		/// <summary>
		/// These defaults apply whenever an element is absent from a loaded file, because
		/// LoadFromXml copies the deserialized object's values over this one.
		/// </summary>
		protected int m_InterServerPort = 9710;
		/// <summary>
		/// Not serialized because it is a protected field, so each subclass constructor must set
		/// it. The base leaves it empty.
		/// </summary>
		protected string m_FileName = String.Empty;

		#endregion
		#endregion //data members
	}//class
	#endregion
































	#region  ManagementServerPropertiesConstruct construct
	/// <summary>
	/// Represents a Management server.
	/// </summary>
	[DataContract]
	public class ManagementServerPropertiesConstruct : ServerPropertiesBaseConstruct
	{	//constructor
		#region constructors
		#region ManagementServerPropertiesConstruct() - default constructor
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public ManagementServerPropertiesConstruct() { m_FileName = "ManagementServer.config.xml"; }
		#endregion
		#endregion // constructors


		#region public members
		#region LoadFromXml
        /// <summary>
        /// Load from XML
        /// </summary>
        /// <param name="path">A string representing the path.</param>
		public virtual void LoadFromXml(string path)
		{
			// The template lives in the executable's directory under m_FileName,
			// "ManagementServer.config.xml" for this class. It is compared with the file at path
			// by last write time.
			string filename = Path.Combine(InfoManager.GetExePath(), m_FileName);

            // Avoid using a newer config file's schema on an older Management Server.
			if ((!File.Exists(path)) 
                || (File.GetLastWriteTime(path) < File.GetLastWriteTime(filename))
                )
            {
                // When the template is newer, an existing file at path is discarded whole; none of
                // its values are merged into the template.
                if(File.Exists(path))
				    File.Delete(path);
				// File.Move throws if the destination exists, hence the delete above. The move
				// consumes the template beside the executable. On later loads
				// File.GetLastWriteTime(filename) reports the earliest file time for the missing
				// template, so the existing file at path is kept. If neither file exists, Move
				// throws FileNotFoundException.
				File.Move(filename, path);
			}

            string xml = null;

            // retry to read the file up to one second.
            int retry = 100;
            while (retry > 0)
            {
                try
                {
                    xml = File.ReadAllText(path);
                    // Setting retry to 0 is how a successful read leaves the loop. If all 100
                    // attempts fail, xml stays null and the StringReader in DeserializeFromXml
                    // throws ArgumentNullException.
                    retry = 0;
                }
                catch (Exception)
                {
                    // Any exception is retried, not only a sharing violation. A missing or
                    // unreadable file therefore costs the full 100 × 10 ms, about one second,
                    // before the loop ends.
                    System.Threading.Thread.Sleep(10);
                    retry--;
                }
            }

			// get construct
			ManagementServerPropertiesConstruct myConstruct = null;
            if (myConstruct == null)
            {
                ManagementServerPropertiesConstruct construct = new ManagementServerPropertiesConstruct();

                try
                {
                    // The instance created above is always a ManagementServerPropertiesConstruct,
                    // so the XML root must be that type's element even when LoadFromXml runs on a
                    // subclass. XmlSerializer throws InvalidOperationException on a mismatched
                    // root or malformed XML.
                    myConstruct = (ManagementServerPropertiesConstruct)construct.DeserializeFromXml(xml);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }

			// use reflection to change member values.
			// this allows for their instance to continue to be used by whomever references it.
			PropertyInfo[] properties = myConstruct.GetType().GetProperties();
			// Every public property with both a getter and a setter is copied. Values missing from
			// the file are not kept from this instance; they become the defaults of the freshly
			// deserialized object. A file without InterServerPort sets 9710 here, and one without
			// ServerID sets a newly generated GUID in place of the current one.
			foreach (PropertyInfo info in properties)
			{
				if(info.CanRead && info.CanWrite)
				{
					object val = info.GetValue(myConstruct, null);
					info.SetValue(this, val, null);
				}
			}

			// Decrypt only after the reflection copy. The copied ConnectionString still holds the
			// encrypted text read from the file. Decrypting first would act on the old value,
			// which the copy would then overwrite with the encrypted one.
			DecryptFields();
            // This upgrades the settings file to the latest schema after we have read it (in case, for instance, the InterServerPort property needs to be there)
            if (myConstruct.GetType() != typeof(ManagementServerPropertiesConstruct)) SaveToXml(path);
		}
		#endregion
		#endregion //Public members

		#region private members
		#endregion //private members

		#region data members
		//DATA MEMBERS
		#region serialized members
		#region ManagementServerPort
        /// <summary>
        /// Member that is the management server port
        /// </summary>
        [DataMember]
		public int ManagementServerPort
		{
			get { return m_ManagementServerPort; }
			set { m_ManagementServerPort = value; }
		}	
		#endregion

		#region ExecutionServerHost
        /// <summary>
        /// Member that is the execution server host
        /// </summary>
        [DataMember]
		public string ExecutionServerHost
		{
			get { return m_ExecutionServerHost; }
			set { m_ExecutionServerHost = value; }
		}	
		#endregion
		#endregion

		#region member variables
		//member variables
		protected int m_ManagementServerPort = 9703;
		/// <summary>
		/// ManagementServerPort defaults to 9703, next to the base InterServerPort of 9710.
		/// ExecutionServerHost starts empty rather than null.
		/// </summary>
		protected string m_ExecutionServerHost = String.Empty;

		#endregion
		#endregion //data members
	}//class
	#endregion




























	#region  WorkflowItemPropertiesConstruct construct
    /// <summary>
    /// Represents the properties construct that belongs to a workflow item. 
    /// </summary>
	[DataContract]
	public class WorkflowItemPropertiesConstruct : AutomationConstruct
	{	//constructor
		#region constructors
		#region WorkflowItemPropertiesConstruct() - default constructor
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public WorkflowItemPropertiesConstruct()
		{
			// m_Type is inherited from AutomationConstruct. Setting it here gives every instance
			// ConstructType.WorkflowItemProperties from construction.
			m_Type = ConstructType.WorkflowItemProperties;
		}
		#endregion
		#endregion // constructors


		#region public members

		#endregion //Public members

		#region private members

		#endregion //private members

		#region data members
		//DATA MEMBERS
		#region serialized members

		#region OnErrorAction properties
		#region OnBeforeErrorAction
        /// <summary>
        /// Member that is the On Before Error Action property
        /// </summary>
        [DataMember]
		public OnErrorActions OnBeforeErrorAction
		{
			get { return m_OnBeforeErrorAction; }
			set { m_OnBeforeErrorAction = value; }
		}	
		#endregion

		#region BeforeRetryCount
        /// <summary>
        /// Member that is the before retry count property
        /// </summary>
        [DataMember]
		public int BeforeRetryCount
		{
			get { return m_BeforeRetryCount; }
			set { m_BeforeRetryCount = value; }
		}	
		#endregion

		#region BeforeRetryDelay
		/// <summary>
        /// Member that is the before retry delay property
        /// </summary>
        [DataMember]
		public int BeforeRetryDelay
		{
			get { return m_BeforeRetryDelay; }
			set { m_BeforeRetryDelay = value; }
		}	
		#endregion

		#region OnErrorAction
        /// <summary>
        /// Member that is the On Error Action property
        /// </summary>
        [DataMember]
		public OnErrorActions OnErrorAction
		{
			get { return m_OnErrorAction; }
			set { m_OnErrorAction = value; }
		}	
		#endregion

		#region FailWorkflow
        /// <summary>
        /// Member that is the Fail Workflow property
        /// </summary>
        [DataMember]
		public bool FailWorkflow
		{
			get { return m_FailWorkflow; }
			set { m_FailWorkflow = value; }
		}	
		#endregion

        #region ErrorOnUnhandledFailure
        /// <summary>
        /// Member that is the Error on Unhandled Failure property
        /// </summary>
        [DataMember]
		public bool ErrorOnUnhandledFailure
		{
			get { return m_ErrorOnUnhandledFailure; }
			set { m_ErrorOnUnhandledFailure = value; }
		}	
		#endregion
		#endregion

		#region RetryOnError properties

		#region OnErrorPropertiesSpecified
        /// <summary>
        /// Member that is the On Error Properties Specified property
        /// </summary>
        [DataMember]
		public bool OnErrorPropertiesSpecified
		{
			get { return m_OnErrorPropertiesSpecified; }
			set { m_OnErrorPropertiesSpecified = value; }
		}	
		#endregion

		#region OnErrorPropertiesInheritancePath
        /// <summary>
        /// Member that is the On Error Properties Inheritance Path property
        /// </summary>
        [DataMember]
		public string OnErrorPropertiesInheritancePath
		{
			get { return m_OnErrorPropertiesInheritancePath; }
			set { m_OnErrorPropertiesInheritancePath = value; }
		}	
		#endregion
		#endregion

		#region FailWorkflowOnError properties
		#region TaskDisabled
        /// <summary>
        /// Member that is the Task Disabled property
        /// </summary>
        [DataMember]
		public bool TaskDisabled
		{
			get { return m_TaskDisabled; }
			set { m_TaskDisabled = value; }
		}	
		#endregion

		#region TaskUnbuilt
        /// <summary>
        /// Member that is the TaskUnbuilt property
        /// </summary>
        [DataMember]
		public bool TaskUnbuilt
		{
			get { return m_TaskUnbuilt; }
			set { m_TaskUnbuilt = value; }
		}	
		#endregion

		#region TaskRuntimeFailure
        /// <summary>
        /// Member that is the Task Runtime Failure property
        /// </summary>
        [DataMember]
		public bool TaskRuntimeFailure
		{
			get { return m_TaskRuntimeFailure; }
			set { m_TaskRuntimeFailure = value; }
		}	
		#endregion

		#region TaskTimedOut
        /// <summary>
        /// Member that is the Task TimedOut property
        /// </summary>
        [DataMember]
		public bool TaskTimedOut
		{
			get { return m_TaskTimedOut; }
			set { m_TaskTimedOut = value; }
		}	
		#endregion

		#region TaskStopped
        /// <summary>
        /// Member that is the Task Stopped property
        /// </summary>
        [DataMember]
		public bool TaskStopped
		{
			get { return m_TaskStopped; }
			set { m_TaskStopped = value; }
		}	
		#endregion

		#region TaskAborted
		/// <summary>
        /// Member that is the Task Aborted property
        /// </summary>
        [DataMember]
		public bool TaskAborted
		{
			get { return m_TaskAborted; }
			set { m_TaskAborted = value; }
		}	
		#endregion

		#region TriggerDisabled
        /// <summary>
        /// Member that is the Trigger Disabled property
        /// </summary>
        [DataMember]
		public bool TriggerDisabled
		{
			get { return m_TriggerDisabled; }
			set { m_TriggerDisabled = value; }
		}	
		#endregion

		#region TriggerUnbuilt
        /// <summary>
        /// Member that is the Trigger Unbuilt property
        /// </summary>
        [DataMember]
		public bool TriggerUnbuilt
		{
			get { return m_TriggerUnbuilt; }
			set { m_TriggerUnbuilt = value; }
		}	
		#endregion

		#region TriggerEvaluationFailure
        /// <summary>
        /// Member that is the Trigger Evaluation Failure property
        /// </summary>
        [DataMember]
		public bool TriggerEvaluationFailure
		{
			get { return m_TriggerEvaluationFailure; }
			set { m_TriggerEvaluationFailure = value; }
		}	
		#endregion

		#region TriggerTimedOut
        /// <summary>
        /// Member that is the TriggerTimedOut property
        /// </summary>
        [DataMember]
		public bool TriggerTimedOut
		{
			get { return m_TriggerTimedOut; }
			set { m_TriggerTimedOut = value; }
		}	
		#endregion

		#region TriggerStopped
        /// <summary>
        /// Member that is the TriggerStopped property
        /// </summary>
        [DataMember]
		public bool TriggerStopped
		{
			get { return m_TriggerStopped; }
			set { m_TriggerStopped = value; }
		}	
		#endregion

		#region TriggerUnlicensed
        /// <summary>
        /// Member that is the TriggerUnlicensed property
        /// </summary>
        [DataMember]
		public bool TriggerUnlicensed
		{
			get { return m_TriggerUnlicensed; }
			set { m_TriggerUnlicensed = value; }
		}	
		#endregion

		#region AgentDisabled
        /// <summary>
        /// Member that is the AgentDisabled property
        /// </summary>
        [DataMember]
		public bool AgentDisabled
		{
			get { return m_AgentDisabled; }
			set { m_AgentDisabled = value; }
		}	
		#endregion

		#region AgentUnavailable
        /// <summary>
        /// Member that is the AgentUnavailable property
        /// </summary>
        [DataMember]
		public bool AgentUnavailable
		{
			get { return m_AgentUnavailable; }
			set { m_AgentUnavailable = value; }
		}	
		#endregion

		#region AgentStaging
        /// <summary>
        /// Member that is the AgentStaging property
        /// </summary>
        [DataMember]
		public bool AgentStaging
		{
			get { return m_AgentStaging; }
			set { m_AgentStaging = value; }
		}	
		#endregion

		#region AgentIncompatible
        /// <summary>
        /// Member that is the AgentIncompatible property
        /// </summary>
        [DataMember]
		public bool AgentIncompatible
		{
			get { return m_AgentIncompatible; }
			set { m_AgentIncompatible = value; }
		}	
		#endregion

		#region AgentGroupDisabled
        /// <summary>
        /// Member that is the AgentGroupDisabled property
        /// </summary>
        [DataMember]
		public bool AgentGroupDisabled
		{
			get { return m_AgentGroupDisabled; }
			set { m_AgentGroupDisabled = value; }
		}	
		#endregion

		#region AgentGroupEmpty
        /// <summary>
        /// Member that is the AgentGroupEmpty property
        /// </summary>
        [DataMember]
		public bool AgentGroupEmpty
		{
			get { return m_AgentGroupEmpty; }
			set { m_AgentGroupEmpty = value; }
		}	
		#endregion

		#region AgentGroupSubsetErrors
        /// <summary>
        /// Member that is the AgentGroupSubsetErrors property
        /// </summary>
        [DataMember]
		public SubsetErrorCauses AgentGroupSubsetErrors
		{
			get { return m_AgentGroupSubsetErrors; }
			set { m_AgentGroupSubsetErrors = value; }
		}	
		#endregion

		#region ErrorsCount
        /// <summary>
        /// Member that is the ErrorsCount property
        /// </summary>
        [DataMember]
		public int ErrorsCount
		{
			get { return m_ErrorsCount; }
			set { m_ErrorsCount = value; }
		}	
		#endregion

		#region ErrorsPercentage
        /// <summary>
        /// Member that is the ErrorsPercentage property
        /// </summary>
        [DataMember]
		public int ErrorsPercentage
		{
			get { return m_ErrorsPercentage; }
			set { m_ErrorsPercentage = value; }
		}	
		#endregion

		#region SubsetAgentDisabled
        /// <summary>
        /// Member that is the SubsetAgentDisabled property
        /// </summary>
        [DataMember]
		public bool SubsetAgentDisabled
		{
			get { return m_SubsetAgentDisabled; }
			set { m_SubsetAgentDisabled = value; }
		}	
		#endregion

		#region SubsetAgentUnavailable
        /// <summary>
        /// Member that is the SubsetAgentUnavailable property
        /// </summary>
        [DataMember]
		public bool SubsetAgentUnavailable
		{
			get { return m_SubsetAgentUnavailable; }
			set { m_SubsetAgentUnavailable = value; }
		}	
		#endregion

		#region SubsetAgentStaging
        /// <summary>
        /// Member that is the SubsetAgentStaging property
        /// </summary>
        [DataMember]
		public bool SubsetAgentStaging
		{
			get { return m_SubsetAgentStaging; }
			set { m_SubsetAgentStaging = value; }
		}	
		#endregion

		#region SubsetAgentIncompatible
        /// <summary>
        /// Member that is the SubsetAgentIncompatible property
        /// </summary>
        [DataMember]
		public bool SubsetAgentIncompatible
		{
			get { return m_SubsetAgentIncompatible; }
			set { m_SubsetAgentIncompatible = value; }
		}	
		#endregion

		#region ErrorCausesPropertiesSpecified
        /// <summary>
        /// Member that is Error Causes Properties Specified property
        /// </summary>
        [DataMember]
		public bool ErrorCausesPropertiesSpecified
		{
			get { return m_ErrorCausesPropertiesSpecified; }
			set { m_ErrorCausesPropertiesSpecified = value; }
		}	
		#endregion

		#region ErrorCausesPropertiesInheritancePath
        /// <summary>
        /// Member that is the Error Causes Properties Inheritance Path property
        /// </summary>
        [DataMember]
		public string ErrorCausesPropertiesInheritancePath
		{
			get { return m_ErrorCausesPropertiesInheritancePath; }
			set { m_ErrorCausesPropertiesInheritancePath = value; }
		}	
		#endregion
		#endregion

        #region AgentGroup properties
        #region DistributionType
        /// <summary>
        /// Member that is the Distribution Type property
        /// </summary>
        [DataMember]
		public AgentDistributionTypes DistributionType
		{
			get { return m_DistributionType; }
			set { m_DistributionType = value; }
		}
		#endregion

		#region LastRoundRobinAgentID
        /// <summary>
        /// Member that is the Last RoundRobin AgentID property
        /// </summary>
        [DataMember]
		public string LastRoundRobinAgentID
		{
			get {return m_LastRoundRobinAgentID;}
			set {m_LastRoundRobinAgentID=value;}
		}	
		#endregion

		#region ConditionID
        /// <summary>
        /// Member that is the condition id property
        /// </summary>
        [DataMember]
		public string ConditionID
		{
			get { return m_ConditionID; }
			set { m_ConditionID = value; }
		}	
		#endregion

		#region DistributionPropertiesSpecified
        /// <summary>
        /// Member that is the Distribution Properties Specified property
        /// </summary>
        [DataMember]
		public bool DistributionPropertiesSpecified
		{
			get { return m_DistributionPropertiesSpecified; }
			set { m_DistributionPropertiesSpecified = value; }
		}	
		#endregion

		#region DistributionPropertiesInheritancePath
        /// <summary>
        /// Member that is the Distribution Properties Inheritance Path property
        /// </summary>
        [DataMember]
		public string DistributionPropertiesInheritancePath
		{
			get { return m_DistributionPropertiesInheritancePath; }
			set { m_DistributionPropertiesInheritancePath = value; }
		}	
		#endregion
		#endregion

		#region Timeout properties
		#region Timeout
        /// <summary>
        /// Member that is the Timeout property
        /// </summary>
        [DataMember]
		public int Timeout
		{
			get { return m_Timeout; }
			set { m_Timeout = value; }
		}	
		#endregion

		#region TimeoutUnit
        /// <summary>
        /// Member that is the Timeout Unit property
        /// </summary>
        [DataMember]
		public TimeMeasure TimeoutUnit
		{
			get { return m_TimeoutUnit; }
			set { m_TimeoutUnit = value; }
		}	
		#endregion

		#region TimeoutEnabled
        /// <summary>
        /// Member that is the Timeout Enabled property
        /// </summary>
        [DataMember]
		public bool TimeoutEnabled
		{
			get { return m_TimeoutEnabled; }
			set { m_TimeoutEnabled = value; }
		}	
		#endregion

		#region TimeoutPropertiesSpecified
        /// <summary>
        /// Member that is the TimeoutPropertiesSpecified property
        /// </summary>
        [DataMember]
		public bool TimeoutPropertiesSpecified
		{
			get { return m_TimeoutPropertiesSpecified; }
			set { m_TimeoutPropertiesSpecified = value; }
		}	
		#endregion

		#region TimeoutPropertiesInheritancePath
        /// <summary>
        /// Member that is the Timeout Properties Inheritance Path property
        /// </summary>
        [DataMember]
		public string TimeoutPropertiesInheritancePath
		{
			get { return m_TimeoutPropertiesInheritancePath; }
			set { m_TimeoutPropertiesInheritancePath = value; }
		}	
		#endregion
		#endregion


		#region TaskExcluded
        /// <summary>
        /// Member that is Task Excluded property
        /// </summary>
        [DataMember]
		public bool TaskExcluded
		{
			get { return m_TaskExcluded; }
			set { m_TaskExcluded = value; }
		}	
		#endregion

		#region TriggerExcluded
        /// <summary>
        /// Member that is Trigger Excluded property
        /// </summary>
        [DataMember]
		public bool TriggerExcluded
		{
			get { return m_TriggerExcluded; }
			set { m_TriggerExcluded = value; }
		}	
		#endregion

		#region AgentExcluded
        /// <summary>
        /// Member that is Agent Excluded property
        /// </summary>
        [DataMember]
		public bool AgentExcluded
		{
			get { return m_AgentExcluded; }
			set { m_AgentExcluded = value; }
		}	
		#endregion

		#region SubsetAgentExcluded
        /// <summary>
        /// Member that is Subset Agent Excluded property
        /// </summary>
        [DataMember]
		public bool SubsetAgentExcluded
		{
			get { return m_SubsetAgentExcluded; }
			set { m_SubsetAgentExcluded = value; }
		}	
		#endregion

		#endregion

		#region member variables
		//member variables

		#region OnErrorAction properties
		protected OnErrorActions m_OnBeforeErrorAction = OnErrorActions.Continue;
		/// <summary>
		/// With count and delay both 0, the default before-error settings carry no retries.
		/// </summary>
		protected int m_BeforeRetryCount = 0;
		protected int m_BeforeRetryDelay = 0;
		protected OnErrorActions m_OnErrorAction = OnErrorActions.Continue;
		protected bool m_FailWorkflow = false;
        protected bool m_ErrorOnUnhandledFailure = false;
		#endregion

		#region RetryOnError properties
		/// <summary>
		/// Each settings group (on-error, error causes, distribution, timeout) has its own
		/// Specified flag and InheritancePath. All of them start false and empty, never null.
		/// </summary>
		protected bool m_OnErrorPropertiesSpecified = false;
		protected string m_OnErrorPropertiesInheritancePath = string.Empty;
		#endregion

		#region FailWorkflowOnError properties
		/// <summary>
		/// Most failure causes default on, so a changed default here changes every new item that
		/// never sets these values.
		/// </summary>
		protected bool m_TaskDisabled = true;
		protected bool m_TaskUnbuilt = true;
		protected bool m_TaskRuntimeFailure = true;
		protected bool m_TaskTimedOut = true;
		/// <summary>
		/// TaskStopped and TaskAborted default false, unlike the other task causes.
		/// </summary>
		protected bool m_TaskStopped = false;
		protected bool m_TaskAborted = false;

		protected bool m_TriggerDisabled = true;
		protected bool m_TriggerUnbuilt = true;
		protected bool m_TriggerEvaluationFailure = true;
		protected bool m_TriggerTimedOut = true;
		/// <summary>
		/// TriggerStopped is the only trigger cause that defaults false.
		/// </summary>
		protected bool m_TriggerStopped = false;
		protected bool m_TriggerUnlicensed = true;

		protected bool m_AgentDisabled = true;
		protected bool m_AgentUnavailable = true;
		protected bool m_AgentStaging = true;
		protected bool m_AgentIncompatible = true;

		protected bool m_AgentGroupDisabled = true;
		protected bool m_AgentGroupEmpty = true;
		/// <summary>
		/// AgentGroupSubsetErrors starts at AnyErrors, with ErrorsCount and ErrorsPercentage both
		/// at 0.
		/// </summary>
		protected SubsetErrorCauses m_AgentGroupSubsetErrors = SubsetErrorCauses.AnyErrors;
		protected int m_ErrorsCount = 0;
		protected int m_ErrorsPercentage = 0;

		protected bool m_SubsetAgentDisabled = true;
		protected bool m_SubsetAgentUnavailable = true;
		protected bool m_SubsetAgentStaging = true;
		protected bool m_SubsetAgentIncompatible = true;

		protected bool m_ErrorCausesPropertiesSpecified = false;
		protected string m_ErrorCausesPropertiesInheritancePath = string.Empty;
		#endregion

		#region AgentGroup properties
		/// <summary>
		/// Distribution starts at AllAgents. The last round robin agent ID and the condition ID
		/// start as empty strings, not null.
		/// </summary>
		protected AgentDistributionTypes m_DistributionType = AgentDistributionTypes.AllAgents;
		protected string m_LastRoundRobinAgentID = string.Empty;
		protected string m_ConditionID = string.Empty;

		protected bool m_DistributionPropertiesSpecified = false;
		protected string m_DistributionPropertiesInheritancePath = string.Empty;
		#endregion

		#region Timeout properties
		/// <summary>
		/// The timeout fields are private while the others are protected, so subclasses reach them
		/// only through the properties.
		/// </summary>
		private int m_Timeout = 0;
		/// <summary>
		/// Timeout counts in TimeoutUnit, so a Timeout of 5 with the default unit reads as five
		/// minutes. It starts at 0 and disabled.
		/// </summary>
		private TimeMeasure m_TimeoutUnit = TimeMeasure.Minutes;
		private bool m_TimeoutEnabled = false;

		private bool m_TimeoutPropertiesSpecified = false;
		private string m_TimeoutPropertiesInheritancePath = string.Empty;
		#endregion

		/// <summary>
		/// All four Excluded flags default true.
		/// </summary>
		protected bool m_TaskExcluded = true;
		protected bool m_TriggerExcluded = true;
		protected bool m_AgentExcluded = true;
		protected bool m_SubsetAgentExcluded = true;		

		#endregion
		#endregion //data members

	}//class
	#endregion























    #region  CalendarEventConstruct construct
    /// <summary>
	/// Represents a calendar event of a scheduled workflow. 
	/// </summary>
	[DataContract]
	public class CalendarEventConstruct
	{	//constructor
        #region constructors
        #region CalendarEventConstruct() - default constructor
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public CalendarEventConstruct()
		{
		}
        #endregion
        #endregion // constructors

		#region data members
		#region serialized members
        #region WorkflowName
        /// <summary>
		/// Workflow name
		/// </summary>
        [DataMember]
		public string WorkflowName { get; set; } 
        #endregion

        #region WorkflowPath
        /// <summary>
		/// Workflow path
		/// </summary>
        [DataMember]
		public string WorkflowPath { get; set; }
        #endregion

        #region WorkflowID
        /// <summary>
		/// Workflow id
		/// </summary>
        [DataMember]
		public string WorkflowID { get; set; }
        #endregion

        #region NextRunTime
        /// <summary>
		/// Next run time
		/// </summary>
        [DataMember]
		public DateTime NextRunTime { get; set; } 
        #endregion

        #region ScheduleName
        /// <summary>
		/// Schedule name
		/// </summary>
        [DataMember]
		public string ScheduleName { get; set; } 
        #endregion

        #region SchedulePath
        /// <summary>
		/// Schedule path
		/// </summary>
        [DataMember]
		public string SchedulePath { get; set; } 
        #endregion

        #region ScheduleID
        /// <summary>
		/// Schedule id
		/// </summary>
        [DataMember]
		public string ScheduleID { get; set; } 
        #endregion

        #region ScheduleType
        /// <summary>
		/// Schedule type
		/// </summary>
        [DataMember]
		public string ScheduleType { get; set; } 
        #endregion

        #region ScheduleDescription
        /// <summary>
		/// Schedule description
		/// </summary>
        [DataMember]
		public string ScheduleDescription { get; set; } 
        #endregion
		#endregion //serialized members
		#endregion //data members


    }//class
    #endregion












    #region  InstanceConstruct construct
    /// <summary>
	/// Represents a workflow instance construct. 
	/// </summary>
	[DataContract]
	public class InstanceConstruct : ObjectConstruct
	{	//constructor
	#region constructors
		#region InstanceConstruct() - default constructor
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public InstanceConstruct() { m_Type = ConstructType.Instances; }
		#endregion
	#endregion

		#region data members
		#region serialized members

        #region TransactionID
        /// <summary>
        /// Transaction id
        /// </summary>
        [DataMember]
        public string TransactionID
        {
            get { return m_TransactionID; }
            set { m_TransactionID = value; }
        }
        #endregion
        #region WorkflowInstanceID
        /// <summary>
        /// Workflow instance id
        /// </summary>
        [DataMember]
        public string WorkflowInstanceID
        {
            get { return m_WorkflowInstanceID; }
            set { m_WorkflowInstanceID = value; }
        }
        #endregion

		#region InstanceID
		/// <summary>
        /// Instance id
        /// </summary>
        [DataMember]
		public string InstanceID
		{
			get { return m_InstanceID; }
			set { m_InstanceID = value; }
		}
		#endregion

        #region ConstructID
        /// <summary>
        /// Unique ID of the construct for which this workflow instance is running
        /// </summary>
        [DataMember]
        public string ConstructID
        {
            get { return m_ConstructID; }
            set { m_ConstructID = value; }
        }
        #endregion
		#region ConstructName
		/// <summary>
        /// Construct name
        /// </summary>
        [DataMember]
		public string ConstructName
		{
			get { return m_ConstructName; }
			set { m_ConstructName = value; }
		}
		#endregion
        #region ConstructType
        /// <summary>
        /// ConstructType
        /// </summary>
        [DataMember]
        public ConstructType ConstructType
        {
            get { return m_ConstructType; }
            set { m_ConstructType = value; }
        }
        #endregion
        #region ConstructPath
        /// <summary>
        /// Construct path
        /// </summary>
        [DataMember]
        public string ConstructPath
        {
            get { return m_ConstructPath; }
            set { m_ConstructPath = value; }
        }
        #endregion
        #region ConstructEnabled
        /// <summary>
        /// Is construct enabled
        /// </summary>
        [DataMember]
        public bool ConstructEnabled
        {
            get { return m_ConstructEnabled; }
            set { m_ConstructEnabled = value; }
        }
        #endregion

		#region AgentID
		/// <summary>
        /// Agent id
        /// </summary>
        [DataMember]
		public string AgentID
		{
			get { return m_AgentID; }
			set { m_AgentID = value; }
		}
		#endregion
        #region AgentName
        /// <summary>
        /// Agent name
        /// </summary>
        [DataMember]
        public string AgentName
        {
            get { return m_AgentName; }
            set { m_AgentName = value;}
        }
        #endregion
        #region AgentPath
        /// <summary>
        /// Agent path
        /// </summary>
        [DataMember]
        public string AgentPath
        {
            get { return m_AgentPath; }
            set { m_AgentPath = value;}
        }
        #endregion

		#region StartDateTime
        /// <summary>
		/// Date and time this workflow instance was started
        /// </summary>
        [DataMember]
		public DateTime StartDateTime
		{
			get { return m_StartDateTime; }
			set { m_StartDateTime = value; }
		}
		#endregion
		#region EndDateTime
        /// <summary>
		/// Date and time this workflow instance ended
        /// </summary>
        [DataMember]
		public DateTime EndDateTime
		{
			get { return m_EndDateTime; }
			set { m_EndDateTime = value; }
		}
		#endregion
		#region DurationInSeconds
        /// <summary>
		/// Duration of this workflow instance in seconds
        /// </summary>
        [DataMember]
		public long DurationInSeconds
		{
			get { return m_DurationInSeconds; }
			set { m_DurationInSeconds = value; }
		}
		#endregion
		#region LastChanged
        /// <summary>
		/// Date and time of the last property change of this instance
        /// </summary>
        [DataMember]
		public DateTime LastChanged
		{
			get { return m_LastChanged; }
			set { m_LastChanged = value; }
		}
		#endregion

        #region Status
		/// <summary>
        /// Status of this instance
        /// </summary>
        [DataMember]
		public int Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}
		#endregion
        #region ResultCode
        /// <summary>
        /// Result Code of this instance
        /// </summary>
        [DataMember]
        public int ResultCode
        {
            get { return m_ResultCode; }
            set { m_ResultCode = value; }
        }
        #endregion
        #region ResultText
        /// <summary>
        /// Result Text of this instance
        /// </summary>
        [DataMember]
        public string ResultText
        {
            get { return m_ResultText; }
            set { m_ResultText = value; }
        }
        #endregion

		#region Scheduled
        /// <summary>
        /// Was this job scheduled
        /// </summary>
        [DataMember]
		public bool Scheduled
		{
			get { return m_Scheduled; }
			set { m_Scheduled = value; }
		}
		#endregion
		#region Reactive
        /// <summary>
        /// Was this job scheduled via a trigger
        /// </summary>
        [DataMember]
		public bool Reactive
		{
			get { return m_Reactive; }
			set { m_Reactive = value; }
		}
		#endregion
		#region ManuallyRun
        /// <summary>
        /// Was this job ran manually
        /// </summary>
        [DataMember]
		public bool ManuallyRun
		{
			get { return m_ManuallyRun; }
			set { m_ManuallyRun = value; }
		}
		#endregion
		#region Triggered
        /// <summary>
        /// Was this job triggered
        /// </summary>
        [DataMember]
		public bool Triggered
		{
			get { return m_Triggered; }
			set { m_Triggered = value; }
		}
		#endregion

		#region UserID
        /// <summary>
		/// Unique ID of the user who submitted this workflow instance
        /// </summary>
        [DataMember]
		public string UserID
		{
			get { return m_UserID; }
			set { m_UserID = value; }
		}
		#endregion
        #region UserName
		/// <summary>
        /// Name of the user who submitted this workflow instance
        /// </summary>
        [DataMember]
		public string UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		#endregion
        #region UserPath
        /// <summary>
        /// Path of the user who submitted this workflow instance
        /// </summary>
        [DataMember]
        public string UserPath
        {
            get { return m_UserPath; }
            set { m_UserPath = value; }
        }
        #endregion

        #region TriggerID
        /// <summary>
        /// Trigger unique Id
        /// </summary>
        [DataMember]
        public string TriggerID
        {
            get { return m_TriggerID; }
            set { m_TriggerID = value; }
        }
        #endregion
        #region TriggerName
        /// <summary>
        /// Trigger name
        /// </summary>
        [DataMember]
        public string TriggerName
        {
            get { return m_TriggerName; }
            set { m_TriggerName = value; }
        }
        #endregion
        #region TriggerType
        /// <summary>
        /// TriggerType
        /// </summary>
        [DataMember]
        public TriggerType TriggerType
        {
            get { return m_TriggerType; }
            set { m_TriggerType = value; }
        }
        #endregion
        #region TriggerPath
        /// <summary>
        /// Trigger path
        /// </summary>
        [DataMember]
        public string TriggerPath
        {
            get { return m_TriggerPath; }
            set { m_TriggerPath = value; }
        }
        #endregion

        #region CurrentFunctionName
        /// <summary>
        /// Current Function that the agent is running
        /// </summary>
        [DataMember]
        public string CurrentFunctionName
        {
            get { return m_CurrentFunctionName; }
            set { m_CurrentFunctionName = value; }
        }
		#endregion
        #region CurrentStepNumber
        /// <summary>
        /// Current step number that the agent is running
        /// </summary>
        [DataMember]
        public int CurrentStepNumber
        {
            get { return m_CurrentStepNumber; }
            set { m_CurrentStepNumber = value; }
        }
        #endregion
        #region CurrentStepDescription
        /// <summary>
        /// Description of the current step number
        /// </summary>
        [DataMember]
        public string CurrentStepDescription
        {
            get { return m_CurrentStepDescription; }
            set { m_CurrentStepDescription = value; }
        }
        #endregion
		#endregion

		#region member variables
		//member variables
		private string m_InstanceID = string.Empty;
        private string m_TransactionID = string.Empty;
        private string m_WorkflowInstanceID = string.Empty;
		private string m_ConstructID = string.Empty;
		/// <summary>
		/// Both type enums start at Undefined. The string IDs, names and paths start empty, not
		/// null.
		/// </summary>
		private ConstructType m_ConstructType = ConstructType.Undefined;
		private string m_ConstructName = string.Empty;
		private string m_ConstructPath = string.Empty;
		/// <summary>
		/// ConstructEnabled starts true, unlike the other flags.
		/// </summary>
		private bool m_ConstructEnabled = true;
		private string m_AgentID = string.Empty;
		private string m_AgentName = string.Empty;
		private string m_AgentPath = string.Empty;
		/// <summary>
		/// Start, end and last-changed begin at InfoManager.GetMinDateTime() rather than
		/// default(DateTime). A check for an unset time has to compare with that value.
		/// </summary>
		private DateTime m_StartDateTime = InfoManager.GetMinDateTime();
		private DateTime m_EndDateTime = InfoManager.GetMinDateTime();
		/// <summary>
		/// Nothing here derives this from the start and end times. A caller setting it from a
		/// 10:00:00 start and a 10:02:30 end would store 150.
		/// </summary>
		private long m_DurationInSeconds = 0;
		private DateTime m_LastChanged = InfoManager.GetMinDateTime();
		/// <summary>
		/// Status and ResultCode start at -1, so 0 is never the untouched value.
		/// </summary>
		private int m_Status = -1;
        private int m_ResultCode = -1;
        private string m_ResultText = string.Empty;
		/// <summary>
		/// Scheduled, Reactive, ManuallyRun and Triggered are independent and all false by default.
		/// Nothing here keeps them mutually exclusive.
		/// </summary>
		private bool m_Scheduled = false;
		private bool m_Reactive = false;
		private bool m_ManuallyRun = false;
		private bool m_Triggered = false;
		private string m_UserID = string.Empty;
		private string m_UserName = string.Empty;
		private string m_UserPath = string.Empty;
		private string m_TriggerID = string.Empty;
		private TriggerType m_TriggerType = AutoMate.Constructs.v11.TriggerType.Undefined;
		private string m_TriggerName = string.Empty;
		private string m_TriggerPath = string.Empty;
		private string m_CurrentFunctionName = string.Empty;
		private int m_CurrentStepNumber = 0;
		private string m_CurrentStepDescription = string.Empty;
		#endregion
		#endregion //data members
	}//class
	#endregion
}
