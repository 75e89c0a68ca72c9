/*
 * Holds the data types that carry tasks, task runs, history and audit events, paste items and
 * service status between parts of the program. The sorters put folders ahead of every other
 * construct type and order the rest by name, and the two typed sorters route through the object
 * sorter. Most record classes are plain property bags over fields, marked for data-contract
 * serialization and exposed to COM with fixed class GUIDs. ManagedTaskConstruct and
 * ManagedTaskErrorRecordConstruct add value equality, with the task comparing its error records in
 * order. InterpreterSettingsConstruct adds an IDisposable path onto the cleanup hook it inherits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data.Odbc;
using System.Drawing.Design;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Collections;
//Added to Import Active Directory Functions.
using System.DirectoryServices;
using System.Runtime.Serialization;
using System.Net.Mail;
using System.Net.Sockets;
using AutoMate.Utilities.v11;
using Newtonsoft.Json;
using System.Linq;


namespace AutoMate.TaskBuilder.Constructs
{
    using AutoMate.Constructs.v11;

    /// <summary>
    /// Adds IDisposable on top of the inherited preferences construct so that callers can release
    /// it with a using block, while the base class keeps its own Cleanup hook.
    /// </summary>
    public class InterpreterSettingsConstruct : TaskServicePreferencesConstruct, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            // Once Dispose(true) has run, the runtime no longer needs to call a finalizer for this
            // object, so finalization is suppressed after the explicit release.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When the base class calls this override, Dispose(false) runs, and that path skips
        /// base.Cleanup. It only sets the disposed flag, so a later Dispose() call no longer
        /// reaches base.Cleanup either.
        /// </summary>
        protected override void Cleanup()
        {
            Dispose(false);
        }

        /// <summary>
        /// Guards against running base.Cleanup twice. It is protected so that derived classes can
        /// read it in their own Dispose overrides.
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// base.Cleanup runs only on the first call that passes disposing as true. Every call,
        /// whatever the argument, leaves the object marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    base.Cleanup();
                }
            }
            // The flag is set outside the if, so even a Dispose(false) call as the first call
            // stops any later Dispose(true) from reaching base.Cleanup.
            disposed = true;
        }

    }
}

namespace AutoMate.Constructs.v11 
{
#region "Sorted Lists"

#region "Sorted List Definitions"

    /// <summary>
    /// A sorted collection of object constructs
    /// </summary>
    [ComVisible(false)]
    public class SortedConstructList : SortedList<string, ObjectConstruct>
    {
        /// <summary>
        /// Keys are compared with the default string comparer, which is case-sensitive. Add with a
        /// key that is already present throws ArgumentException, while assigning through the
        /// indexer replaces the entry.
        /// </summary>
        public SortedConstructList()
            : base()
        {

        }
    }

    #endregion
    #region "Sorting Routines"

    /// <summary>
    /// Orders constructs for display and listing. For example, a folder named "Zeta" sorts before a
    /// task named "Alpha", and two tasks named "b" and "a" give a positive result, so "a" comes
    /// first.
    /// </summary>
    public class ObjectConstructSorter : IComparer<ObjectConstruct>
        {
            #region IComparer Members

            /// <summary>
            /// A null a or b throws at the Type access, so lists passed to Sort must not contain
            /// null entries.
            /// </summary>
            public int Compare(ObjectConstruct a, ObjectConstruct b)
            {
                // Items of different types are ordered only by whether one of them is a folder.
                // Folders always sort before non-folders.
                if (a.Type != b.Type)
                {
                    // If the types differ and neither is a folder, neither branch returns, and
                    // control falls through to the name comparison below.
                    if (a.Type == ConstructType.Folder)
                    {
                        return -1;
                    }
                    else if (b.Type == ConstructType.Folder)
                    {
                        return 1;
                    }
                }

                // Two folders, or two non-folders of any types, are ordered by name. The
                // comparison is culture-sensitive and case-aware through string.CompareTo, and a
                // null Name on the first item throws.
                return (a.Name.CompareTo(b.Name));
            }
            #endregion
        }
        public class AutomationConstructSorter : IComparer<AutomationConstruct>
        {
            #region IComparer Members

            /// <summary>
            /// An AutomationConstruct can be passed straight to the object sorter because it is an
            /// ObjectConstruct, so both comparers give the same order for the same items.
            /// </summary>
            public int Compare(AutomationConstruct a, AutomationConstruct b)
            {
                // The folder-first, then-by-name rule lives in one place in ObjectConstructSorter.
                // A new sorter is created on every comparison; it holds no state, so sharing one
                // instance would give the same result.
                ObjectConstructSorter sorter = new ObjectConstructSorter();
                return sorter.Compare(a, b);
            }
            #endregion
        }

        public class AutomationObjectInfoConstructSorter : IComparer<AutomationObjectInfoConstruct>
        {
            #region IComparer Members

            public int Compare(AutomationObjectInfoConstruct a, AutomationObjectInfoConstruct b)
            {
                // Same delegation as the automation sorter, so AutomationObjectInfoConstruct lists
                // follow the folder-first, then-by-name order.
                ObjectConstructSorter sorter = new ObjectConstructSorter();
                return sorter.Compare(a, b);
            }
            #endregion
        }

        #endregion
    #endregion

    #region "Serializable constructs"

    /// <summary>
    /// A named automation construct that holds a list of agent ID strings. Its Type is set to
    /// AgentGroup so that code which switches on ConstructType can tell it apart.
    /// </summary>
    [DataContract]
    public class AgentGroupConstruct : AutomationConstruct
    {
        /// <summary>
        /// Starts as null and is replaced by an empty list in the constructor. The data-contract
        /// serializer does not run constructors, so a payload without AgentIDs deserializes with
        /// this left null.
        /// </summary>
        private List<String> m_AgentIDs = null;
        [DataMember]
        public List<String> AgentIDs { get { return m_AgentIDs; } set { m_AgentIDs = value; } }

        public AgentGroupConstruct()
            : base()
        {
            this.m_AgentIDs = new List<String>();
            // Set after base() returns, so it overrides whatever type the base constructor
            // assigned.
            this.m_Type = ConstructType.AgentGroup;

        }

    }

    /// <summary>
    /// A record of one finished task run. The fixed GUID keeps the COM class identity stable, and
    /// because AutoDual exposes the class interface in member order, adding or reordering public
    /// members changes what COM clients bind to.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("A1112F18-EFEF-4635-AAE8-FC4BC6CCC2A7")]
    public class CompletedTaskConstruct
    {
        protected string m_TaskName = string.Empty;
        protected string m_TaskID = string.Empty;
        protected string m_InstanceID = string.Empty;
        /// <summary>
        /// Left at DateTime.MinValue until assigned, because it has no initializer.
        /// </summary>
        protected DateTime m_StartTime;
        protected int m_TaskStatus;
        /// <summary>
        /// Unlike the other string fields, this one has no initializer, so it is null rather than
        /// empty until set.
        /// </summary>
        protected string m_Variables;

        [DataMember]
        public string TaskName
        {
            get { return m_TaskName; }
            set { m_TaskName = value; }
        }

        [DataMember]
        public string TaskID
        {
            get { return m_TaskID; }
            set { m_TaskID = value; }
        }

        [DataMember]
        public string InstanceID
        {
            get { return m_InstanceID; }
            set { m_InstanceID = value; }
        }

        [DataMember]
        public DateTime StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        [DataMember]
        public int TaskStatus
        {
            get { return m_TaskStatus; }
            set { m_TaskStatus = value; }
        }

        [DataMember]
        public string Variables
        {
            get { return m_Variables; }
            set { m_Variables = value; }
        }
    }

    /// <summary>
    /// One history entry for a task instance, with a start and end time, the machine and the run
    /// result.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("A217B7BD-012F-43FB-8CF7-3CED313EB546")]
    public class TaskServiceTaskHistoryEventConstruct
    {
        protected string m_TaskName = string.Empty;
        protected string m_TaskID = string.Empty;
        protected string m_InstanceID = string.Empty;
        protected string m_Description = string.Empty;
        protected string m_MachineName = string.Empty;
        /// <summary>
        /// Both times start at DateTime.MinValue, so a record whose end is still MinValue has had
        /// no end time assigned.
        /// </summary>
        protected DateTime m_StartDateTime = DateTime.MinValue;
        protected DateTime m_EndDateTime = DateTime.MinValue;
        /// <summary>
        /// Stays Undefined until the producer sets a result.
        /// </summary>
        protected RunResult m_ExecutionResult = RunResult.Undefined;

        [DataMember]
        public string TaskName
        {
            get { return m_TaskName; }
            set { m_TaskName = value; }
        }

        [DataMember]
        public string TaskID
        {
            get { return m_TaskID; }
            set { m_TaskID = value; }
        }

        [DataMember]
        public string InstanceID
        {
            get { return m_InstanceID; }
            set { m_InstanceID = value; }
        }

        [DataMember]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        [DataMember]
        public DateTime StartDateTime
        {
            get { return m_StartDateTime; }
            set { m_StartDateTime = value; }
        }

        [DataMember]
        public DateTime EndDateTime
        {
            get { return m_EndDateTime; }
            set { m_EndDateTime = value; }
        }

        [DataMember]
        public string MachineName
        {
            get { return m_MachineName; }
            set { m_MachineName = value; }
        }

        [DataMember]
        public RunResult ExecutionResult
        {
            get { return m_ExecutionResult; }
            set { m_ExecutionResult = value; }
        }



    }

    /// <summary>
    /// Carries one item through a cut, copy and paste operation. It holds the item's ID, name,
    /// folder flag and its AML text, together with the conflict state chosen for the paste.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("6B510388-4D8F-4FCF-A170-4C9C70CDAE59")]
    public class CutCopyPasteConstruct
    {
        protected string m_ID = string.Empty;
        protected string m_Name = string.Empty;
        protected bool m_IsFolder = false;
        /// <summary>
        /// Holds the item's AML content as a string, so the pasted item can be rebuilt from this
        /// record alone.
        /// </summary>
        protected string m_AML = string.Empty;
        /// <summary>
        /// NotSet until a conflict decision is recorded for this item.
        /// </summary>
        protected PasteConflictState_t m_ConflictState = PasteConflictState_t.NotSet;

        [DataMember]
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [DataMember]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [DataMember]
        public bool IsFolder
        {
            get { return m_IsFolder; }
            set { m_IsFolder = value; }
        }

        [DataMember]
        public string AML
        {
            get { return m_AML; }
            set { m_AML = value; }
        }

        [DataMember]
        public PasteConflictState_t ConflictState
        {
            get { return m_ConflictState; }
            set { m_ConflictState = value; }
        }

    }

    /// <summary>
    /// Triggers is an untyped ArrayList, so the data-contract serializer can only write and read
    /// elements whose runtime types appear in this KnownType list. A new trigger class stored in
    /// Triggers must be added here, or serialization fails for it. Repeating an entry has no
    /// further effect.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [KnownType(typeof(TriggerConstruct))]
    [KnownType(typeof(EventLogTriggerConstruct))]
    [KnownType(typeof(FileTriggerConstruct))]
    [KnownType(typeof(EmailTriggerConstruct))]
    [KnownType(typeof(IdleTriggerConstruct))]
    [KnownType(typeof(KeyTriggerConstruct))]
    [KnownType(typeof(WMIPerformanceTriggerConstruct))]
    [KnownType(typeof(ProcessTriggerConstruct))]
    [KnownType(typeof(TimeTriggerConstruct))]
    [KnownType(typeof(ServiceTriggerConstruct))]
    [KnownType(typeof(SNMPTriggerConstruct))]
    [KnownType(typeof(WMIPerformanceTriggerConstruct))]
    [KnownType(typeof(WindowTriggerConstruct))]
    [KnownType(typeof(StartupTriggerConstruct))]
    [KnownType(typeof(TimeTriggerConstruct))]
    [KnownType(typeof(WMITriggerConstruct))]
    [KnownType(typeof(DatabaseTriggerConstruct))]
    [KnownType(typeof(SharePointTriggerConstruct))]
    [KnownType(typeof(ManagedTaskErrorRecordConstruct))]
    [GuidAttribute("3FCB77B9-07EF-4FFD-8DC3-A88F46D641BC")]
    public class ManagedTaskConstruct : TaskPropertiesConstruct
    {
        /// <summary>
        /// Run-state fields describe the last run. The remaining fields hold per-task error
        /// handling, logging and password protection settings.
        /// </summary>
        protected RunTaskResult_t m_LastRunResult = RunTaskResult_t.Unknown;
        protected DateTime m_LastRunDate;
        protected string m_LastRunErrorFunctionName = string.Empty;
        protected int m_LastRunErrorStepNumber = 0;
        protected DateTime m_NextScheduledLaunchDate;
        protected string m_TaskFile = string.Empty;
        /// <summary>
        /// Defaults to true, so a new construct reports its task file as present until told
        /// otherwise.
        /// </summary>
        protected bool m_TaskFileExists = true;
        /// <summary>
        /// Holds trigger objects as plain objects. Which types may go in it for serialization is
        /// fixed by the KnownType attributes on the class.
        /// </summary>
        protected ArrayList m_Triggers = null;
        /// <summary>
        /// Ordered list of error records. Equals compares it element by element and needs it to be
        /// non-null on both sides.
        /// </summary>
        protected List<ManagedTaskErrorRecordConstruct> m_ErrorStack = null;
        protected bool m_AMLEncrypted = false;
        protected string m_AMLEncryptionPassword = string.Empty;
        protected string m_ProtectionPassword = string.Empty;
        protected bool m_PasswordProtectedRead = false;
        protected bool m_PasswordProtectedWrite = false;
        protected bool m_PasswordProtectedExecute = false;
        protected bool m_ErrorNotifyEmailAttachTask = false;
        protected string m_ErrorLogFilePath = string.Empty;
        protected bool m_ErrorLogFileIncrement = false;
        protected string m_ErrorLogFileDateTimeMask = string.Empty;
        protected bool m_ErrorWriteToWindowsEventLog = false;
        protected bool m_LogExtendedInformation = false;
        protected bool m_LogToAdditionalLogFile = false;
        protected string m_LogToAddtionalLogFilePath = string.Empty;

        [DataMember]
        public bool ErrorWriteToWindowsEventLog
        {
            get { return m_ErrorWriteToWindowsEventLog; }
            set { m_ErrorWriteToWindowsEventLog = value; }
        }

        [DataMember]
        public bool ErrorNotifyEmailAttachTask
        {
            get { return m_ErrorNotifyEmailAttachTask; }
            set { m_ErrorNotifyEmailAttachTask = value; }
        }

        [DataMember]
        public string ErrorLogFilePath
        {
            get { return m_ErrorLogFilePath; }
            set { m_ErrorLogFilePath = value; }
        }

        [DataMember]
        public bool ErrorLogFileIncrement
        {
            get { return m_ErrorLogFileIncrement; }
            set { m_ErrorLogFileIncrement = value; }
        }

        [DataMember]
        public string ErrorLogFileDateTimeMask
        {
            get { return m_ErrorLogFileDateTimeMask; }
            set { m_ErrorLogFileDateTimeMask = value; }
        }

        [DataMember]
        public RunTaskResult_t LastRunResult
        {
            get { return m_LastRunResult; }
            set { m_LastRunResult = value; }
        }


        [DataMember]
        public DateTime LastRunDate
        {
            get { return m_LastRunDate; }
            set { m_LastRunDate = value; }
        }

        [DataMember]
        public string LastRunErrorFunctionName
        {
            get { return m_LastRunErrorFunctionName; }
            set { m_LastRunErrorFunctionName = value; }
        }

        [DataMember]
        public int LastRunErrorStepNumber
        {
            get { return m_LastRunErrorStepNumber; }
            set { m_LastRunErrorStepNumber = value; }
        }


        [DataMember]
        public DateTime NextScheduledLaunchDate
        {
            get { return m_NextScheduledLaunchDate; }
            set { m_NextScheduledLaunchDate = value; }
        }

        [DataMember]
        public string TaskFile
        {
            get { return m_TaskFile; }
            set { m_TaskFile = value; }
        }

        [DataMember]
        public bool TaskFileExists
        {
            get { return m_TaskFileExists; }
            set { m_TaskFileExists = value; }
        }

        [DataMember]
        public ArrayList Triggers
        {
            get { return m_Triggers; }
            set { m_Triggers = value; }
        }


        [DataMember]
        public bool AMLEncrypted
        {
            get { return m_AMLEncrypted; }
            set { m_AMLEncrypted = value; }
        }

        [DataMember]
        public string AMLEncryptionPassword
        {
            get { return m_AMLEncryptionPassword; }
            set { m_AMLEncryptionPassword = value; }
        }

        [DataMember]
        public string ProtectionPassword
        {
            get { return m_ProtectionPassword; }
            set { m_ProtectionPassword = value; }
        }

        [DataMember]
        public bool PasswordProtectedRead
        {
            get { return m_PasswordProtectedRead; }
            set { m_PasswordProtectedRead = value; }
        }

        [DataMember]
        public bool PasswordProtectedWrite
        {
            get { return m_PasswordProtectedWrite; }
            set { m_PasswordProtectedWrite = value; }
        }

        [DataMember]
        public bool PasswordProtectedExecute
        {
            get { return m_PasswordProtectedExecute; }
            set { m_PasswordProtectedExecute = value; }
        }

        [DataMember]
        public bool LogExtendedInformation
        {
            get { return m_LogExtendedInformation; }
            set { m_LogExtendedInformation = value; }
        }
        
        [DataMember]
        public bool LogToAdditionalLogFile
        {
            get { return m_LogToAdditionalLogFile; }
            set { m_LogToAdditionalLogFile = value; }
        }

        [DataMember]
        public string LogToAddtionalLogFilePath
        {
            get { return m_LogToAddtionalLogFilePath; }
            set { m_LogToAddtionalLogFilePath = value; }
        }


        /// <summary>
        /// Excluded from COM because generic List types cannot be exposed through the COM class
        /// interface, but it is still serialized as a data member.
        /// </summary>
        [DataMember]
        [ComVisible(false)]
        public List<ManagedTaskErrorRecordConstruct> ErrorStack
        {
            get { return m_ErrorStack; }
            set { m_ErrorStack = value; }
        }

        /// <summary>
        /// Both collections start empty rather than null, so the Count access in Equals works for
        /// constructs built here. Instances created by deserialization get whatever the payload
        /// holds.
        /// </summary>
        public ManagedTaskConstruct() : base()
        {
            // Set after base() so that it overrides the type set by the task-properties base
            // constructor.
            this.m_Type = ConstructType.ManagedTaskProperties;
            this.m_Triggers = new ArrayList();
            this.m_ErrorStack = new List<ManagedTaskErrorRecordConstruct>();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // This is an exact type match, so an instance of a derived class never equals a
            // ManagedTaskConstruct through this overload, even with the same values.
            if (obj.GetType() != typeof(ManagedTaskConstruct)) return false;
            return (Equals((ManagedTaskConstruct)obj));
        }

        /// <summary>
        /// The base part is compared first, then the listed settings, then the error stack. Each
        /// stage runs only if the one before it matched. Triggers, AMLEncrypted and
        /// AMLEncryptionPassword take no part in the comparison.
        /// </summary>
        public bool Equals(ManagedTaskConstruct theOtherConstruct)
        {
            // The base class decides equality of the inherited task properties. If it returns
            // false, the field checks below are skipped entirely.
            bool equal = base.Equals(theOtherConstruct);
            if (equal)
            {
                // The string comparisons use ==, which compares content ordinally, and two null
                // strings count as equal. DateTime values match only when their ticks are equal.
                equal = (this.LastRunResult == theOtherConstruct.LastRunResult) &&
                      (this.LastRunDate == theOtherConstruct.LastRunDate) &&
                      (this.LastRunErrorFunctionName == theOtherConstruct.LastRunErrorFunctionName) &&
                      (this.LastRunErrorStepNumber == theOtherConstruct.LastRunErrorStepNumber) &&
                      (this.NextScheduledLaunchDate == theOtherConstruct.NextScheduledLaunchDate) &&
                      (this.TaskFile == theOtherConstruct.TaskFile) &&
                      (this.TaskFileExists == theOtherConstruct.TaskFileExists) &&
                      (this.ProtectionPassword == theOtherConstruct.ProtectionPassword) &&
                      (this.PasswordProtectedRead == theOtherConstruct.PasswordProtectedRead) &&
                      (this.PasswordProtectedWrite == theOtherConstruct.PasswordProtectedWrite) &&
                      (this.PasswordProtectedExecute == theOtherConstruct.PasswordProtectedExecute) &&
                      (this.ErrorNotifyEmailAttachTask == theOtherConstruct.ErrorNotifyEmailAttachTask) &&
                      (this.ErrorLogFilePath == theOtherConstruct.ErrorLogFilePath) &&
                      (this.ErrorLogFileIncrement == theOtherConstruct.ErrorLogFileIncrement) &&
                      (this.ErrorLogFileDateTimeMask == theOtherConstruct.ErrorLogFileDateTimeMask) &&
                      (this.ErrorWriteToWindowsEventLog == theOtherConstruct.ErrorWriteToWindowsEventLog) &&
                      (this.LogExtendedInformation == theOtherConstruct.LogExtendedInformation) &&
                      (this.LogToAdditionalLogFile == theOtherConstruct.LogToAdditionalLogFile) &&
                      (this.LogToAddtionalLogFilePath == theOtherConstruct.LogToAddtionalLogFilePath);
            }

            // The stacks must have the same length and equal records at each index. For example, a
            // stack of [A, B] does not equal one of [B, A]. A null stack on either side throws
            // here.
            if (equal)
            {
                equal = (this.ErrorStack.Count == theOtherConstruct.ErrorStack.Count);
                // The loop condition also tests equal, so it stops at the first record that
                // differs.
                for (int i = 0; i < this.ErrorStack.Count && equal; i++)
                {
                    equal = this.ErrorStack[i].Equals(theOtherConstruct.ErrorStack[i]);
                }
            }
            return equal;
        }

        /// <summary>
        /// Uses the base hash, which covers only inherited state. Two constructs that Equals treats
        /// as equal share that state, so they still get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// One error entry in a managed task's error stack. It holds the task and instance IDs, the
    /// failing function, the step, the error text and code, and the error stack XML.
    /// </summary>
    [DataContract]
    [ClassInterface( ClassInterfaceType.AutoDual )]
    [ComVisibleAttribute( true )]
    [GuidAttribute( "6A478BE4-822A-43C3-B26B-AB25830A1D94" )]
    public class ManagedTaskErrorRecordConstruct
    {
        private string m_TaskID;

        [DataMember]
        public string TaskID
        {
            get { return m_TaskID; }
            set { m_TaskID = value; }
        }

        private string m_InstanceID;

        [DataMember]
        public string InstanceID
        {
            get { return m_InstanceID; }
            set { m_InstanceID = value; }
        }

        private string m_TaskName;

        [DataMember]
        public string TaskName
        {
            get { return m_TaskName; }
            set { m_TaskName = value; }
        }

        private RunTaskResult_t m_Result;

        [DataMember]
        public RunTaskResult_t Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }

        private string m_ErrorText;

        [DataMember]
        public string ErrorText
        {
            get { return m_ErrorText; }
            set { m_ErrorText = value; }
        }

        private int m_StepNumber;

        [DataMember]
        public int StepNumber
        {
            get { return m_StepNumber; }
            set { m_StepNumber = value; }
        }

        private DateTime m_TimeStamp;

        [DataMember]
        public DateTime TimeStamp
        {
            get { return m_TimeStamp; }
            set { m_TimeStamp = value; }
        }

        private string m_ErrorStackXML;

        [DataMember]
        public string ErrorStackXML
        {
            get { return m_ErrorStackXML; }
            set { m_ErrorStackXML = value; }
        }


        private string m_FunctionName;

        [DataMember]
        public string FunctionName
        {
            get { return m_FunctionName; }
            set { m_FunctionName = value; }
        }
        

        private int m_ErrorCode;

        [DataMember]
        public int ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
        }


        /// <summary>
        /// The base() call reaches only object, so every field starts at its type default: strings
        /// null, numbers zero, and TimeStamp at DateTime.MinValue.
        /// </summary>
        public ManagedTaskErrorRecordConstruct()
            : base()
        {
        }

        /// <summary>
        /// An exact type check, as in ManagedTaskConstruct, so derived record types never compare
        /// equal through this overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(ManagedTaskErrorRecordConstruct)) return false;
            return (Equals((ManagedTaskErrorRecordConstruct)obj));
        }

        /// <summary>
        /// TimeStamp is the only field left out of the comparison, so two records that differ only
        /// in when they were stamped count as equal. A null argument throws at the first field
        /// access.
        /// </summary>
        public bool Equals(ManagedTaskErrorRecordConstruct theOtherConstruct)
        {
            // String fields default to null here, and == treats two nulls as equal, so two newly
            // created records compare equal.
            bool equal = (this.TaskID == theOtherConstruct.TaskID) &&
                  (this.InstanceID == theOtherConstruct.InstanceID) &&
                  (this.TaskName == theOtherConstruct.TaskName) &&
                  (this.FunctionName == theOtherConstruct.FunctionName) &&
                  (this.ErrorStackXML == theOtherConstruct.ErrorStackXML) &&
                  (this.StepNumber == theOtherConstruct.StepNumber) &&
                  (this.ErrorText == theOtherConstruct.ErrorText) &&
                  (this.Result == theOtherConstruct.Result) &&
                  (this.ErrorCode == theOtherConstruct.ErrorCode);
            return equal;
        }

        /// <summary>
        /// For example, StepNumber 3 and ErrorCode 5 XOR to 6, and that value is XORed with the
        /// TaskID hash. A null TaskID is hashed as the empty string so that it does not throw.
        /// </summary>
        public override int GetHashCode()
        {
            // Taken from fields that Equals compares, so equal records hash alike.
            return (TaskID ?? string.Empty).GetHashCode() ^ StepNumber ^ ErrorCode;
        }
    }

    /// <summary>
    /// A snapshot of one running or queued task instance, with its path, the current step, the
    /// start time and the process ID.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("65518F90-3465-4220-B921-CE2D2E402B02")]
    public class RunningTaskConstruct
    {
        protected string m_TaskName = string.Empty;
        protected string m_TaskPath = string.Empty;
        protected string m_TaskID = string.Empty;
        protected string m_InstanceID = string.Empty;
        /// <summary>
        /// Starts at -1 until a step number is assigned.
        /// </summary>
        protected int m_StepNumber = -1;
        protected DateTime m_StartTime;
        /// <summary>
        /// Starts at -1 until a process ID is assigned, and IsQueued tells a queued entry apart
        /// from a running one.
        /// </summary>
        protected int m_ProcessID = -1;
        protected bool m_IsQueued = false;


        [DataMember]
        public string TaskName
        {
            get { return m_TaskName; }
            set { m_TaskName = value; }
        }

        [DataMember]
        public string TaskPath
        {
            get { return m_TaskPath; }
            set { m_TaskPath = value; }
        }
        [DataMember]
        public string TaskID
        {
            get { return m_TaskID; }
            set { m_TaskID = value; }
        }

        [DataMember]
        public string InstanceID
        {
            get { return m_InstanceID; }
            set { m_InstanceID = value; }
        }

        [DataMember]
        public int StepNumber
        {
            get { return m_StepNumber; }
            set { m_StepNumber = value; }
        }

        [DataMember]
        public DateTime StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        [DataMember]
        public int ProcessID
        {
            get { return m_ProcessID; }
            set { m_ProcessID = value; }
        }

        [DataMember]
        public bool IsQueued
        {
            get { return m_IsQueued; }
            set { m_IsQueued = value; }
        }
    }

    /// <summary>
    /// Extends the general event record with an audit event type, an ID and a flag that marks
    /// configuration events.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("6ACC0CC4-7E02-4AD2-9F95-DAD11149D1DE")]
    public class TaskServiceAuditEventConstruct : TaskServiceEventConstruct
    {
        /// <summary>
        /// This is separate from the inherited Type, which the constructor fixes as Audit.
        /// EventType narrows the kind within audit events.
        /// </summary>
        protected TaskServiceAuditEventType_t m_EventType;
        /// <summary>
        /// Starts at -1 until an ID is assigned.
        /// </summary>
        protected int m_ID = -1;
        protected bool m_ConfigurationEvent = false;

        [DataMember]
        public TaskServiceAuditEventType_t EventType
        {
            get { return m_EventType; }
            set { m_EventType = value; }
        }

        [DataMember]
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [DataMember]
        public bool ConfigurationEvent
        {
            get { return m_ConfigurationEvent; }
            set { m_ConfigurationEvent = value; }
        }

        public TaskServiceAuditEventConstruct(): base()
	    {
            // Overrides the Unknown default set by the base field initializer, so the log type is
            // Audit from the moment the object is built.
            this.m_Type = TaskServiceEventLogType_t.Audit;
	    }
    }

    /// <summary>
    /// Base event record. The time is split into a DateTime and a separate millisecond count, and
    /// there is a numeric code with its text, plus a result code and a description.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("69EF79A3-FE71-4510-B17B-1E960192DADF")]
    public class TaskServiceEventConstruct
    {
        protected TaskServiceEventLogType_t m_Type = TaskServiceEventLogType_t.Unknown;
        protected string m_TaskName = string.Empty;
        /// <summary>
        /// Has no initializer, so it stays at DateTime.MinValue until set. The property that
        /// exposes it shares the name of the DateTime type.
        /// </summary>
        protected DateTime m_DateTime;
        /// <summary>
        /// Held apart from m_DateTime, so a producer that fills only the DateTime leaves this at
        /// zero.
        /// </summary>
        protected int m_Milliseconds;
        protected string m_MachineName = string.Empty;
        protected int m_Code;
        protected string m_CodeText = string.Empty;
        protected int m_ResultCode;
        protected string m_Description = string.Empty;
        
        [DataMember]
        public TaskServiceEventLogType_t Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        [DataMember]
        public string TaskName
        {
            get { return m_TaskName; }
            set { m_TaskName = value; }
        }
        [DataMember]
        public DateTime DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }

        [DataMember]
        public int Milliseconds
        {
            get { return m_Milliseconds; }
            set { m_Milliseconds = value; }
        }

        [DataMember]
        public string MachineName
        {
            get { return m_MachineName; }
            set { m_MachineName = value; }
        }

        [DataMember]
        public int Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }


        [DataMember]
        public string CodeText
        {
            get { return m_CodeText; }
            set { m_CodeText = value; }
        }

        [DataMember]
        public int ResultCode
        {
            get { return m_ResultCode; }
            set { m_ResultCode = value; }
        }

        [DataMember]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
    }

    /// <summary>
    /// Status of the service as a whole: its version, the impersonation state, the OS level flag,
    /// whether triggers are enabled, the running and queued counts, the start time and the total
    /// number of tasks executed.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [GuidAttribute("80226A32-3B98-43BC-AE4E-BA6AAF0454BA")]
    public class TaskServiceInformationConstruct
    {
        protected int m_VersionNumber;
        protected string m_VersionText = string.Empty;
        protected bool m_Impersonating = false;
        /// <summary>
        /// Defaults to true, so a newly created object reports the newer OS level until a producer
        /// sets the real value.
        /// </summary>
        protected bool m_VistaOrHigher = true;
        /// <summary>
        /// Also true by default, while all three counters start at zero.
        /// </summary>
        protected bool m_TriggersEnabled=true;
        protected int m_RunningTaskCount=0;
        protected int m_QueuedTaskCount=0;
        protected DateTime m_StartedOn;
        protected int m_TotalTasksExecuted = 0;

        [DataMember]
        public int VersionNumber
        {
            get { return m_VersionNumber; }
            set { m_VersionNumber = value; }
        }

        [DataMember]
        public string VersionText
        {
            get { return m_VersionText; }
            set { m_VersionText = value; }
        }

        [DataMember]
        public bool Impersonating
        {
            get { return m_Impersonating; }
            set { m_Impersonating = value; }
        }

        [DataMember]
        public bool VistaOrHigher
        {
            get { return m_VistaOrHigher;}
            set { m_VistaOrHigher = value; }
        }

        [DataMember]
        public bool TriggersEnabled
        {
            get { return m_TriggersEnabled; }
            set { m_TriggersEnabled = value; }
        }
        [DataMember]
        public int RunningTaskCount
        {
            get { return m_RunningTaskCount; }
            set { m_RunningTaskCount = value; }
        }
        [DataMember]
        public int QueuedTaskCount
        {
            get { return m_QueuedTaskCount; }
            set { m_QueuedTaskCount = value; }
        }

        [DataMember]
        public DateTime StartedOn
        {
            get { return m_StartedOn; }
            set { m_StartedOn = value; }
        }

        [DataMember]
        public int TotalTasksExecuted
        {
            get { return m_TotalTasksExecuted; }
            set { m_TotalTasksExecuted = value; }
        }
    }
#endregion

}
