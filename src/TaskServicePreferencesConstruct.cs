/*
 * Holds the settings of the task service: error e-mail and error-task settings, the service
 * account, TCP and HTTP ports and timeout, text-file logging options and file names, database
 * logging options and data source, remote administration limits, queue size, managed task folder
 * and execution switches. Almost every property is a plain get/set over a private field with no
 * validation, serialized as a data contract and exposed to COM on top of AgentPropertiesConstruct.
 * The database log data source is the exception. Its field holds encrypted text, DbLogDataSource
 * moves that text unchanged, and DbLogDataSourceClearValue converts it through GetDbLogDataSource
 * and SetDbLogDataSource using StringManager.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using AutoMate.Utilities.v11;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// Because the class interface is AutoDual, the COM interface is generated from the public
    /// members in order, including the inherited ones, so changing the member list changes what
    /// early-bound COM clients see.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [GuidAttribute("88AEF3B5-F57D-41AE-9003-67AA29BA9EA9")]
    public class TaskServicePreferencesConstruct : AgentPropertiesConstruct
    {
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TaskServicePreferencesConstruct()
        {
        }

        /// <summary>
        /// The finalizer runs on the garbage collector's finalizer thread at an unpredictable time
        /// and calls Cleanup. Cleanup is not declared in this class, so it comes from
        /// AgentPropertiesConstruct or a type above it.
        /// </summary>
        ~TaskServicePreferencesConstruct()
        {
            Cleanup();
        }

        // ────────────────────────────────────────────────────────────────────────────────
        // property members
        // ────────────────────────────────────────────────────────────────────────────────
        #region properties

        [DataMember]
        public string TaskErrorEmailTo
        {
            get
            {
                return m_TaskErrorEmailTo;
            }

            set
            {
                m_TaskErrorEmailTo = value;
            }
        }

        [DataMember]
        public string TaskErrorEmailFrom
        {
            get
            {
                return m_TaskErrorEmailFrom;
            }

            set
            {
                m_TaskErrorEmailFrom = value;
            }
        }

        [DataMember]
        public bool TaskErrorEmailAttachTask
        {
            get
            {
                return m_TaskErrorEmailAttachTask;
            }

            set
            {
                m_TaskErrorEmailAttachTask = value;
            }
        }

        [DataMember]
        public string TaskErrorRunTask
        {
            get
            {
                return m_TaskErrorRunTask;
            }

            set
            {
                m_TaskErrorRunTask = value;
            }
        }

        [DataMember]
        public string ServiceUser
        {
            get
            {
                return m_ServiceUser;
            }

            set
            {
                m_ServiceUser = value;
            }
        }

        [DataMember]
        public string ServicePassword
        {
            get
            {
                return m_ServicePassword;
            }

            set
            {
                m_ServicePassword = value;
            }
        }

        [DataMember]
        public string ServiceDomain
        {
            get
            {
                return m_ServiceDomain;
            }

            set
            {
                m_ServiceDomain = value;
            }
        }

        [DataMember]
        public int ServerTCPPort
        {
            get
            {
                return m_ServerTCPPort;
            }

            set
            {
                m_ServerTCPPort = value;
            }
        }

        [DataMember]
        public int ServerHTTPPort
        {
            get
            {
                return m_ServerHTTPPort;
            }

            set
            {
                m_ServerHTTPPort = value;
            }
        }

        [DataMember]
        public int ServerTimeout
        {
            get
            {
                return m_ServerTimeout;
            }

            set
            {
                m_ServerTimeout = value;
            }
        }

        [DataMember]
        public bool LogExtendedStepInformation
        {
            get
            {
                return m_LogExtendedStepInformation;
            }

            set
            {
                m_LogExtendedStepInformation = value;
            }
        }

        /// <summary>
        /// The four LogTextSystem settings are separate flags, not an ordered level, so any
        /// combination, such as errors on and warnings off, can be stored.
        /// </summary>
        [DataMember]
        public bool LogTextSystemVerbose
        {
            get
            {
                return m_LogTextSystemVerbose;
            }

            set
            {
                m_LogTextSystemVerbose = value;
            }
        }

        [DataMember]
        public bool LogTextSystemBrief
        {
            get
            {
                return m_LogTextSystemBrief;
            }

            set
            {
                m_LogTextSystemBrief = value;
            }
        }

        [DataMember]
        public bool LogTextSystemWarnings
        {
            get
            {
                return m_LogTextSystemWarnings;
            }

            set
            {
                m_LogTextSystemWarnings = value;
            }
        }

        [DataMember]
        public bool LogTextSystemErrors
        {
            get
            {
                return m_LogTextSystemErrors;
            }

            set
            {
                m_LogTextSystemErrors = value;
            }
        }

        [DataMember]
        public LogDatabaseTrimType LogDatabaseTrimType
        {
            get
            {
                return m_LogDatabaseTrimType;
            }

            set
            {
                m_LogDatabaseTrimType = value;
            }
        }

        [DataMember]
        public int LogDatabaseTrimScale
        {
            get
            {
                return m_LogDatabaseTrimScale;
            }

            set
            {
                m_LogDatabaseTrimScale = value;
            }
        }

        /// <summary>
        /// TextLogMaxSize starts at 0 and is not checked against TextLogTrimPercentage or any
        /// minimum.
        /// </summary>
        [DataMember]
        public int TextLogMaxSize
        {
            get
            {
                return m_TextLogMaxSize;
            }

            set
            {
                m_TextLogMaxSize = value;
            }
        }

        [DataMember]
        public int TextLogTrimPercentage
        {
            get
            {
                return m_TextLogTrimPercentage;
            }

            set
            {
                m_TextLogTrimPercentage = value;
            }
        }

        [DataMember]
        public bool UseTextFileLogging
        {
            get
            {
                return m_UseTextFileLogging;
            }

            set
            {
                m_UseTextFileLogging = value;
            }
        }

        [DataMember]
        public string SystemTextLogFile
        {
            get
            {
                return m_SystemTextLogFile;
            }

            set
            {
                m_SystemTextLogFile = value;
            }
        }

        [DataMember]
        public string TaskTextLogFile
        {
            get
            {
                return m_TaskTextLogFile;
            }

            set
            {
                m_TaskTextLogFile = value;
            }
        }

        [DataMember]
        public string InstanceTextLogFile
        {
            get
            {
                return m_InstanceTextLogFile;
            }

            set
            {
                m_InstanceTextLogFile = value;
            }
        }

        [DataMember]
        public string AuditTextLogFile
        {
            get
            {
                return m_AuditTextLogFile;
            }

            set
            {
                m_AuditTextLogFile = value;
            }
        }

        [DataMember]
        public string TextPerTaskLogFile
        {
            get
            {
                return m_TextPerTaskLogFile;
            }

            set
            {
                m_TextPerTaskLogFile = value;
            }
        }

        [DataMember]
        public string TextLogFilePath
        {
            get
            {
                return m_TextLogFilePath;
            }

            set
            {
                m_TextLogFilePath = value;
            }
        }

        /// <summary>
        /// InstanceLogging uses expression-bodied accessors but behaves like the other properties:
        /// a direct read and write of its field.
        /// </summary>
        [DataMember]
        public bool InstanceLogging { get => m_InstanceLogging; set => m_InstanceLogging = value; }

        /// <summary>
        /// The five TextLog task and step flags are independent booleans, all false by default, and
        /// none of them depends on UseTextFileLogging inside this class.
        /// </summary>
        [DataMember]
        public bool TextLogTaskStart
        {
            get
            {
                return m_TextLogTaskStart;
            }

            set
            {
                m_TextLogTaskStart = value;
            }
        }

        [DataMember]
        public bool TextLogTaskEnd
        {
            get
            {
                return m_TextLogTaskEnd;
            }

            set
            {
                m_TextLogTaskEnd = value;
            }
        }

        [DataMember]
        public bool TextLogStepStart
        {
            get
            {
                return m_TextLogStepStart;
            }

            set
            {
                m_TextLogStepStart = value;
            }
        }

        [DataMember]
        public bool TextLogStepEnd
        {
            get
            {
                return m_TextLogStepEnd;
            }

            set
            {
                m_TextLogStepEnd = value;
            }
        }

        [DataMember]
        public bool TextLogStepDetails
        {
            get
            {
                return m_TextLogStepDetails;
            }

            set
            {
                m_TextLogStepDetails = value;
            }
        }

        /// <summary>
        /// DbLogEnabled, DbLogExternal and the five DbLog event flags are stored separately, so
        /// turning logging off here does not clear the event flags and they keep their values.
        /// </summary>
        [DataMember]
        public bool DbLogEnabled
        {
            get
            {
                return m_DbLogEnabled;
            }

            set
            {
                m_DbLogEnabled = value;
            }
        }

        [DataMember]
        public bool DbLogExternal
        {
            get
            {
                return m_DbLogExternal;
            }

            set
            {
                m_DbLogExternal = value;
            }
        }

        [DataMember]
        public string DbLogDataSource
        {
            get
            {
                // The getter returns the stored form untouched, so serializing DbLogDataSource
                // writes the encrypted text produced by SetDbLogDataSource.
                return m_DbLogDataSource;
            }

            set
            {
                // This setter does not encrypt: a value assigned here is stored exactly as given.
                // A clear value placed here is later handed to the decryption call by
                // DbLogDataSourceClearValue.
                m_DbLogDataSource = value;
            }
        }

        /// <summary>
        /// Plain-text view of the data source. The getter decrypts the stored value and the setter
        /// encrypts it, so the field keeps only the encrypted form. XmlIgnore and IgnoreDataMember
        /// keep the clear text out of XML and data contracts, which carry DbLogDataSource instead.
        /// </summary>
        [IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore()]
        public string DbLogDataSourceClearValue
        {
            get
            {
                // Decryption happens on every read and nothing caches the clear text, so the field
                // remains the only stored copy.
                return GetDbLogDataSource();
            }

            set
            {
                // The field is assigned first because SetDbLogDataSource takes no argument and
                // works on the field in place. For example, assigning a connection string leaves
                // cipher text in m_DbLogDataSource after the next line, and reading this property
                // decrypts it back to the same string.
                m_DbLogDataSource = value;
                SetDbLogDataSource();
            }
        }

        [DataMember]
        public bool DbLogTaskStart
        {
            get
            {
                return m_DbLogTaskStart;
            }

            set
            {
                m_DbLogTaskStart = value;
            }
        }

        [DataMember]
        public bool DbLogTaskEnd
        {
            get
            {
                return m_DbLogTaskEnd;
            }

            set
            {
                m_DbLogTaskEnd = value;
            }
        }

        [DataMember]
        public bool DbLogStepStart
        {
            get
            {
                return m_DbLogStepStart;
            }

            set
            {
                m_DbLogStepStart = value;
            }
        }

        [DataMember]
        public bool DbLogStepEnd
        {
            get
            {
                return m_DbLogStepEnd;
            }

            set
            {
                m_DbLogStepEnd = value;
            }
        }

        [DataMember]
        public bool DbLogStepDetails
        {
            get
            {
                return m_DbLogStepDetails;
            }

            set
            {
                m_DbLogStepDetails = value;
            }
        }

        /// <summary>
        /// AllowRemoteAdmin, MaxRemoteConnections and RemoteAdminPassword are set independently, so
        /// enabling remote admin here neither requires nor checks a password or connection limit.
        /// </summary>
        [DataMember]
        public bool AllowRemoteAdmin
        {
            get
            {
                return m_AllowRemoteAdmin;
            }

            set
            {
                m_AllowRemoteAdmin = value;
            }
        }

        [DataMember]
        public int MaxRemoteConnections
        {
            get
            {
                return m_MaxRemoteConnections;
            }

            set
            {
                m_MaxRemoteConnections = value;
            }
        }

        [DataMember]
        public string RemoteAdminPassword
        {
            get
            {
                return m_RemoteAdminPassword;
            }

            set
            {
                m_RemoteAdminPassword = value;
            }
        }

        [DataMember]
        public int MaxQueuedTasks
        {
            get
            {
                return m_MaxQueuedTasks;
            }

            set
            {
                m_MaxQueuedTasks = value;
            }
        }

        [DataMember]
        public string ManagedTaskFolder
        {
            get
            {
                return m_ManagedTaskFolder;
            }

            set
            {
                m_ManagedTaskFolder = value;
            }
        }

        [DataMember]
        public bool AllowRunningTasksWindow
        {
            get
            {
                return m_AllowRunningTasksWindow;
            }

            set
            {
                m_AllowRunningTasksWindow = value;
            }
        }

        /// <summary>
        /// TaskExecutionSpeed is an unbounded int starting at 0, and no scale or range is enforced
        /// here.
        /// </summary>
        [DataMember]
        public int TaskExecutionSpeed
        {
            get
            {
                return m_TaskExecutionSpeed;
            }

            set
            {
                m_TaskExecutionSpeed = value;
            }
        }

        [DataMember]
        public bool AllowSingleQuoteExpressions
        {
            get
            {
                return m_AllowSingleQuoteExpressions;
            }

            set
            {
                m_AllowSingleQuoteExpressions = value;
            }
        }

        [DataMember]
        public bool TriggeringEnabled
        {
            get
            {
                return m_TriggeringEnabled;
            }

            set
            {
                m_TriggeringEnabled = value;
            }
        }

        #endregion

        // ────────────────────────────────────────────────────────────────────────────────
        // private methods
        // ────────────────────────────────────────────────────────────────────────────────
        #region private methods

        private string GetDbLogDataSource()
        {
            // Null and empty values skip decryption and are returned as they are, so a null field
            // yields null and an empty one yields an empty string.
            if (string.IsNullOrEmpty(m_DbLogDataSource))
            {
                return m_DbLogDataSource;
            }
            else
            {
                // A non-empty field is passed to DecryptAutoMateString with the same second
                // argument that SetDbLogDataSource passes to EncryptAutoMateString.
                return AutoMate.Utilities.v11.StringManager.DecryptAutoMateString(m_DbLogDataSource, "");
            }
        }

        private void SetDbLogDataSource()
        {
            // Encryption is skipped for null or empty input and for text that
            // IsStringEncryptedWithAny already recognises as encrypted. Assigning an encrypted
            // value through DbLogDataSourceClearValue therefore keeps it as it is instead of
            // encrypting it twice.
            if (!string.IsNullOrEmpty(m_DbLogDataSource) && !AutoMate.Utilities.v11.StringManager.IsStringEncryptedWithAny(m_DbLogDataSource))
            {
                // The encrypted result overwrites the clear text in the field, so after this call
                // DbLogDataSource returns the encrypted form.
                m_DbLogDataSource = AutoMate.Utilities.v11.StringManager.EncryptAutoMateString(m_DbLogDataSource, "");
            }
        }
        #endregion

        // ────────────────────────────────────────────────────────────────────────────────
        // private members
        // ────────────────────────────────────────────────────────────────────────────────
        #region private members

        private string m_TaskErrorEmailTo = string.Empty;
        private string m_TaskErrorEmailFrom = string.Empty;
        /// <summary>
        /// TaskErrorEmailAttachTask starts false while the addresses start empty, and the flag is
        /// stored independently of whether any address is set.
        /// </summary>
        private bool m_TaskErrorEmailAttachTask = false;
        private string m_TaskErrorRunTask = string.Empty;
        private string m_ServiceUser = string.Empty;
        private string m_ServicePassword = string.Empty;
        private string m_ServiceDomain = string.Empty;
        /// <summary>
        /// Ports and timeout start at 0 and are not range-checked, so any int is stored, including
        /// negative values or numbers above the TCP port range.
        /// </summary>
        private int m_ServerTCPPort = 0;
        private int m_ServerHTTPPort = 0;
        private int m_ServerTimeout = 0;
        private bool m_LogExtendedStepInformation;
        private bool m_LogTextSystemVerbose;
        private bool m_LogTextSystemBrief;
        private bool m_LogTextSystemWarnings;
        private bool m_LogTextSystemErrors;
        /// <summary>
        /// Database trimming starts as NoTrim, and LogDatabaseTrimScale starts at 0. Nothing here
        /// ties the scale to the trim type.
        /// </summary>
        private LogDatabaseTrimType m_LogDatabaseTrimType = LogDatabaseTrimType.NoTrim;
        private int m_LogDatabaseTrimScale;
        private int m_TextLogMaxSize;
        /// <summary>
        /// TextLogTrimPercentage is a plain int with no bounds, so values outside 0 to 100 are kept
        /// as assigned.
        /// </summary>
        private int m_TextLogTrimPercentage;
        private bool m_UseTextFileLogging;
        /// <summary>
        /// The text log file names, the log path, the data source, the remote admin password and
        /// the managed task folder have no initializer and stay null until set. The e-mail,
        /// run-task and service-account strings start empty instead.
        /// </summary>
        private string m_SystemTextLogFile;
        private string m_TaskTextLogFile;
        private string m_InstanceTextLogFile;
        private string m_AuditTextLogFile;
        private string m_TextPerTaskLogFile;
        private string m_TextLogFilePath;
        private bool m_TextLogTaskStart;
        private bool m_TextLogTaskEnd;
        private bool m_TextLogStepStart;
        private bool m_TextLogStepEnd;
        private bool m_TextLogStepDetails;
        private bool m_InstanceLogging;
        private bool m_DbLogEnabled;
        private bool m_DbLogExternal;
        /// <summary>
        /// m_DbLogDataSource is the single store behind both DbLogDataSource and
        /// DbLogDataSourceClearValue. It holds encrypted text whenever a non-empty value came in
        /// through DbLogDataSourceClearValue.
        /// </summary>
        private string m_DbLogDataSource;
        private bool m_DbLogTaskStart;
        private bool m_DbLogTaskEnd;
        private bool m_DbLogStepStart;
        private bool m_DbLogStepEnd;
        private bool m_DbLogStepDetails;
        private bool m_AllowRemoteAdmin;
        private int m_MaxRemoteConnections;
        private string m_RemoteAdminPassword;
        /// <summary>
        /// MaxQueuedTasks and MaxRemoteConnections start at 0. This class does not treat 0
        /// specially, so what 0 means is decided by the code that reads these settings.
        /// </summary>
        private int m_MaxQueuedTasks;
        private string m_ManagedTaskFolder;
        private bool m_AllowRunningTasksWindow;
        private int m_TaskExecutionSpeed;
        /// <summary>
        /// TriggeringEnabled and AllowSingleQuoteExpressions are the only fields here that start
        /// true. The data contract serializer creates instances without running field initializers
        /// or the constructor, so if serialized data lacks either member it comes back false.
        /// </summary>
        private bool m_TriggeringEnabled = true;
        private bool m_AllowSingleQuoteExpressions = true;
        #endregion
    }
}
