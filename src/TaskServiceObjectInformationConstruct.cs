/*
 * Extends the object information carried by AutomationObjectInfoConstruct with run-time state for
 * a task: running and queued counts, next scheduled launch, last run date, result, error text and
 * step number, whether the task file exists and its path, a multiple-triggers flag and three
 * password-protection flags. Every added property is a plain get/set over a protected field with
 * no checks, so counts may be set negative. Related values such as TaskFile and TaskFileExists are
 * not kept in step by this class. The data contract serializer writes the base type's members
 * before these, and within each type it orders unnumbered members alphabetically, not by
 * declaration.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// The COM attributes expose these properties, together with the inherited ones, to COM callers
    /// under the fixed GUID.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [GuidAttribute("DCA39BB2-DB12-4420-86F9-C7B6E0626EB0")]
    public class TaskServiceObjectInformationConstruct : AutomationObjectInfoConstruct
    {
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TaskServiceObjectInformationConstruct()
        {
        }

        // ────────────────────────────────────────────────────────────────────────────────
        // property members
        // ────────────────────────────────────────────────────────────────────────────────
        #region properties

        [DataMember]
        public int LastRunErrorStepNumber
        {
            get
            {
                return m_LastRunErrorStepNumber;
            }

            set
            {
                m_LastRunErrorStepNumber = value;
            }
        }

        [DataMember]
        public string LastRunErrorText
        {
            get
            {
                return m_LastRunErrorText;
            }

            set
            {
                m_LastRunErrorText = value;
            }
        }

        [DataMember]
        public int RunningCount
        {
            get
            {
                return m_RunningCount;
            }

            set
            {
                m_RunningCount = value;
            }
        }

        [DataMember]
        public int QueuedCount
        {
            get
            {
                return m_QueuedCount;
            }

            set
            {
                m_QueuedCount = value;
            }
        }

        [DataMember]
        public DateTime NextScheduledLaunchDate
        {
            get
            {
                return m_NextScheduledLaunchDate;
            }

            set
            {
                m_NextScheduledLaunchDate = value;
            }
        }

        [DataMember]
        public DateTime LastRunDate
        {
            get
            {
                return m_LastRunDate;
            }

            set
            {
                m_LastRunDate = value;
            }
        }

        [DataMember]
        public RunTaskResult_t LastRunResult
        {
            get
            {
                return m_LastRunResult;
            }

            set
            {
                m_LastRunResult = value;
            }
        }

        [DataMember]
        public bool TaskFileExists
        {
            get
            {
                return m_TaskFileExists;
            }

            set
            {
                m_TaskFileExists = value;
            }
        }

        [DataMember]
        public string TaskFile
        {
            get
            {
                return m_TaskFile;
            }

            set
            {
                m_TaskFile = value;
            }
        }

        [DataMember]
        public bool MultipleTriggers
        {
            get
            {
                return m_MultipleTriggers;
            }

            set
            {
                m_MultipleTriggers = value;
            }
        }

        [DataMember]
        public bool PasswordProtectedRead
        {
            get
            {
                return m_PasswordProtectedRead;
            }

            set
            {
                m_PasswordProtectedRead = value;
            }
        }

        [DataMember]
        public bool PasswordProtectedWrite
        {
            get
            {
                return m_PasswordProtectedWrite;
            }

            set
            {
                m_PasswordProtectedWrite = value;
            }
        }

        [DataMember]
        public bool PasswordProtectedExecute
        {
            get
            {
                return m_PasswordProtectedExecute;
            }

            set
            {
                m_PasswordProtectedExecute = value;
            }
        }
        #endregion

        // ────────────────────────────────────────────────────────────────────────────────
        // protected members
        // ────────────────────────────────────────────────────────────────────────────────
        #region protected members

        protected int m_RunningCount;
        protected int m_QueuedCount;
        /// <summary>
        /// Both date fields start at default(DateTime), which equals DateTime.MinValue, so an
        /// unscheduled task or one that never ran shows that value unless a caller assigns a real
        /// date.
        /// </summary>
        protected DateTime m_NextScheduledLaunchDate;
        protected DateTime m_LastRunDate;
        /// <summary>
        /// Without an initializer, LastRunResult holds whichever RunTaskResult_t member has the
        /// underlying value 0.
        /// </summary>
        protected RunTaskResult_t m_LastRunResult;
        /// <summary>
        /// LastRunErrorText and TaskFile start as null, not empty, while the step number and both
        /// counts start at 0.
        /// </summary>
        protected string m_LastRunErrorText;
        protected int m_LastRunErrorStepNumber;
        protected bool m_TaskFileExists;
        protected string m_TaskFile;
        /// <summary>
        /// The explicit false initializers equal the default a bool gets anyway, so all four flags,
        /// MultipleTriggers included, start false.
        /// </summary>
        protected bool m_PasswordProtectedWrite = false;
        protected bool m_PasswordProtectedRead = false;
        protected bool m_PasswordProtectedExecute = false;
        protected bool m_MultipleTriggers;
        #endregion
    }
}
