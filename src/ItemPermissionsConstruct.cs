/*
 * Carries per-item permission flags stored under a ConstructID and GroupID, and lists which of
 * those flags apply to each kind of construct. Each flag is a private Boolean starting false
 * behind a [DataMember] property, and both IDs start as empty strings. The constructor stamps the
 * inherited m_Type as ItemPermissions. The static MapTypeToDisplayAndValuePair needs no instance:
 * for a given ConstructType it builds a fresh ordered list of (resource text, property name)
 * tuples, optionally without the five revision entries. Within this class, the list and the
 * properties are tied only by each Item2 string equaling a property name declared here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AutoMate.Utilities.v11;


namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// [DataContract] makes serialization opt-in, so with DataContractSerializer only the
    /// [DataMember] properties travel; the m_ fields carry no attribute and are reached only
    /// through those properties.
    /// </summary>
    [DataContract]
    public class ItemPermissionsConstruct : ObjectConstruct
    {
        #region Private Members
        /// <summary>
        /// Starts as String.Empty when built with new, but DataContractSerializer creates instances
        /// without running field initializers, so a payload that omits ConstructID leaves it null
        /// rather than empty.
        /// </summary>
        String m_ConstructID = String.Empty;
        /// <summary>
        /// Same rule as ConstructID: empty after new, null after deserializing a payload that lacks
        /// GroupID.
        /// </summary>
        String m_GroupID = String.Empty;

        /// <summary>
        /// Every flag starts false, so a permission is on only after a setter or deserialization
        /// sets it.
        /// </summary>
        bool m_CreatePermission = false;
        bool m_ReadPermission = false;
        bool m_EditPermission = false;
        bool m_DeletePermission = false;
        bool m_MovePermission = false;
        bool m_EnablePermission = false;
        bool m_RunPermission = false;
        bool m_StopPermission = false;
        bool m_ImportPermission = false;
        bool m_ExportPermission = false;
        bool m_StagingPermission = false;
        bool m_AssignPermission = false;
        bool m_SecurityPermission = false;
        bool m_ResurrectPermission = false;
        bool m_ResumePermission = false;
        bool m_RunFromHerePermission = false;
        bool m_LockPermission = false;
        /// <summary>
        /// UpgradePermission is the one flag that MapTypeToDisplayAndValuePair offers only for
        /// Agent.
        /// </summary>
        bool m_UpgradePermission = false;
        /// <summary>
        /// These five revision flags, through m_RestoreRevisionFromRecycleBinPermission, are
        /// offered only for WorkFlow, Task, Process and Trigger, and only when includeRevision is
        /// true.
        /// </summary>
        bool m_DeleteRevisionPermission = false;
        bool m_RestoreRevisionPermission = false;
        bool m_UpdateRevisionPermission = false;
        bool m_DeleteRevisionFromRecycleBinPermission = false;
        bool m_RestoreRevisionFromRecycleBinPermission = false;
        #endregion

        #region Public Members
        /// <summary>
        /// Plain pass-through with no validation: any string, including null, is stored and
        /// returned unchanged.
        /// </summary>
        [DataMember]
        public String ConstructID
        {
            get
            {
                return this.m_ConstructID;
            }
            set
            {
                this.m_ConstructID = value;
            }
        }
        /// <summary>
        /// Also unvalidated; the value is stored exactly as given.
        /// </summary>
        [DataMember]
        public String GroupID
        {
            get
            {
                return this.m_GroupID;
            }
            set
            {
                this.m_GroupID = value;
            }
        }
        /// <summary>
        /// Create, Read, Edit, Delete, Move, Enable, Security and Lock are the eight flags offered
        /// for every construct type that gets a non-empty list from MapTypeToDisplayAndValuePair.
        /// </summary>
        [DataMember]
        public Boolean CreatePermission
        {
            get
            {
                return this.m_CreatePermission;
            }
            set
            {
                this.m_CreatePermission = value;
            }
        }
        [DataMember]
        public Boolean ReadPermission
        {
            get
            {
                return this.m_ReadPermission;
            }
            set
            {
                this.m_ReadPermission = value;
            }
        }
        [DataMember]
        public Boolean EditPermission
        {
            get
            {
                return this.m_EditPermission;
            }
            set
            {
                this.m_EditPermission = value;
            }
        }
        [DataMember]
        public Boolean DeletePermission
        {
            get
            {
                return this.m_DeletePermission;
            }
            set
            {
                this.m_DeletePermission = value;
            }
        }
        [DataMember]
        public Boolean MovePermission
        {
            get
            {
                return this.m_MovePermission;
            }
            set
            {
                this.m_MovePermission = value;
            }
        }
        [DataMember]
        public Boolean EnablePermission
        {
            get
            {
                return this.m_EnablePermission;
            }
            set
            {
                this.m_EnablePermission = value;
            }
        }
        /// <summary>
        /// RunPermission and StopPermission are offered only for WorkFlow, Task and Process;
        /// Trigger and the agent and user types leave them out.
        /// </summary>
        [DataMember]
        public Boolean RunPermission
        {
            get
            {
                return this.m_RunPermission;
            }
            set
            {
                this.m_RunPermission = value;
            }
        }
        [DataMember]
        public Boolean StopPermission
        {
            get
            {
                return this.m_StopPermission;
            }
            set
            {
                this.m_StopPermission = value;
            }
        }
        /// <summary>
        /// Import and Export are offered for WorkFlow, Task, Process and Trigger, but not for
        /// Agent, AgentGroup, User or UserGroup.
        /// </summary>
        [DataMember]
        public Boolean ImportPermission
        {
            get
            {
                return this.m_ImportPermission;
            }
            set
            {
                this.m_ImportPermission = value;
            }
        }
        [DataMember]
        public Boolean ExportPermission
        {
            get
            {
                return this.m_ExportPermission;
            }
            set
            {
                this.m_ExportPermission = value;
            }
        }
        /// <summary>
        /// Staging and Assign are offered for WorkFlow, Task, Process, Trigger, Agent and
        /// AgentGroup, but not for User or UserGroup.
        /// </summary>
        [DataMember]
        public Boolean StagingPermission
        {
            get
            {
                return this.m_StagingPermission;
            }
            set
            {
                this.m_StagingPermission = value;
            }
        }
        [DataMember]
        public Boolean AssignPermission
        {
            get
            {
                return this.m_AssignPermission;
            }
            set
            {
                this.m_AssignPermission = value;
            }
        }
        [DataMember]
        public Boolean SecurityPermission
        {
            get
            {
                return this.m_SecurityPermission;
            }
            set
            {
                this.m_SecurityPermission = value;
            }
        }
        [DataMember]
        public Boolean ResurrectPermission
        {
            get
            {
                return this.m_ResurrectPermission;
            }
            set
            {
                this.m_ResurrectPermission = value;
            }
        }
        /// <summary>
        /// ResumePermission and RunFromHerePermission appear in the mapping only for WorkFlow, at
        /// indices 13 and 14.
        /// </summary>
        [DataMember]
        public Boolean ResumePermission
        {
            get
            {
                return this.m_ResumePermission;
            }
            set
            {
                this.m_ResumePermission = value;
            }
        }
        [DataMember]
        public Boolean RunFromHerePermission
        {
            get
            {
                return this.m_RunFromHerePermission;
            }
            set
            {
                this.m_RunFromHerePermission = value;
            }
        }
        [DataMember]
        public Boolean LockPermission
        {
            get
            {
                return this.m_LockPermission;
            }
            set
            {
                this.m_LockPermission = value;
            }
        }
        /// <summary>
        /// Appears in the mapping only for Agent, as its last entry.
        /// </summary>
        [DataMember]
        public Boolean UpgradePermission
        {
            get
            {
                return this.m_UpgradePermission;
            }
            set
            {
                this.m_UpgradePermission = value;
            }
        }
        /// <summary>
        /// The Item2 literals for the revision pairs repeat these property names exactly, so
        /// renaming a property here leaves its pair still carrying the old name.
        /// </summary>
        [DataMember]
        public Boolean DeleteRevisionPermission
        {
            get
            {
                return this.m_DeleteRevisionPermission;
            }
            set
            {
                this.m_DeleteRevisionPermission = value;
            }
        }
        [DataMember]
        public Boolean RestoreRevisionPermission
        {
            get
            {
                return this.m_RestoreRevisionPermission;
            }
            set
            {
                this.m_RestoreRevisionPermission = value;
            }
        }
        [DataMember]
        public Boolean UpdateRevisionPermission
        {
            get
            {
                return this.m_UpdateRevisionPermission;
            }
            set
            {
                this.m_UpdateRevisionPermission = value;
            }
        }
        [DataMember]
        public Boolean DeleteRevisionFromRecycleBinPermission
        {
            get
            {
                return this.m_DeleteRevisionFromRecycleBinPermission;
            }
            set
            {
                this.m_DeleteRevisionFromRecycleBinPermission = value;
            }
        }
        [DataMember]
        public Boolean RestoreRevisionFromRecycleBinPermission
        {
            get
            {
                return this.m_RestoreRevisionFromRecycleBinPermission;
            }
            set
            {
                this.m_RestoreRevisionFromRecycleBinPermission = value;
            }
        }
        #endregion

        /// <summary>
        /// Stamps the inherited m_Type for instances made with new; DataContractSerializer does not
        /// call constructors, so on deserialization this assignment is skipped.
        /// </summary>
        public ItemPermissionsConstruct()
        {
            this.m_Type = ConstructType.ItemPermissions;
        }

        #region Static Methods
        /// <summary>
        /// Maps the passed Construct Type to the display and value pairs of that type
        /// </summary>
        /// <param name="theConstructType">the construct type</param>
        /// <returns>a List<Tuple<String, String>> containing the display in Item1 and the value in Item2</returns>
        public static List<Tuple<String, String>> MapTypeToDisplayAndValuePair(ConstructType theConstructType, Boolean includeRevision = true)
        {
            //The list to pass back
            List<Tuple<String, String>> returnList = new List<Tuple<string, string>>();

            //Init common Tuples, so we don't have to keep initing them
            Tuple<String, String> createPermission = new Tuple<string, string>(ConstructResources.CreatePermissionText, "CreatePermission");
            // All 22 tuples are built on every call, even for types such as Folder that return
            // none of them. Each call returns new Tuple instances, but Tuple compares by value, so
            // entries from separate calls still test Equals as equal.
            Tuple<String, String> readPermission = new Tuple<string, string>(ConstructResources.ReadPermissionText, "ReadPermission");
            Tuple<String, String> editPermission = new Tuple<string, string>(ConstructResources.EditPermissionText, "EditPermission");
            Tuple<String, String> deletePermission = new Tuple<string, string>(ConstructResources.DeletePermissionText, "DeletePermission");
            Tuple<String, String> movePermission = new Tuple<string, string>(ConstructResources.MovePermissionText, "MovePermission");
            Tuple<String, String> enablePermission = new Tuple<string, string>(ConstructResources.EnablePermissionText, "EnablePermission");
            Tuple<String, String> runPermission = new Tuple<string, string>(ConstructResources.RunPermissionText, "RunPermission");
            Tuple<String, String> stopPermission = new Tuple<string, string>(ConstructResources.StopPermissionText, "StopPermission");
            Tuple<String, String> importPermission = new Tuple<string, string>(ConstructResources.ImportPermissionText, "ImportPermission");
            Tuple<String, String> exportPermission = new Tuple<string, string>(ConstructResources.ExportPermissionText, "ExportPermission");
            Tuple<String, String> stagingPermission = new Tuple<string, string>(ConstructResources.StagingPermissionText, "StagingPermission");
            Tuple<String, String> assignPermission = new Tuple<string, string>(ConstructResources.AssignPermissionText, "AssignPermission");
            Tuple<String, String> securityPermission = new Tuple<string, string>(ConstructResources.SecurityPermissionText, "SecurityPermission");
            Tuple<String, String> resumePermission = new Tuple<string, string>(ConstructResources.ResumePermissionText, "ResumePermission");
            Tuple<String, String> runFromHerePermission = new Tuple<string, string>(ConstructResources.RunFromHerePermissionText, "RunFromHerePermission");
            Tuple<String, String> lockPermission = new Tuple<string, string>(ConstructResources.LockPermissionText, "LockPermission");
            Tuple<String, String> upgradePermission = new Tuple<string, string>(ConstructResources.UpgradePermissionText, "UpgradePermission");
            Tuple<String, String> deleteRevisionPermission = new Tuple<string, string>(ConstructResources.DeleteRevisionPermissionText, "DeleteRevisionPermission");
            Tuple<String, String> restoreRevisionPermission = new Tuple<string, string>(ConstructResources.RestoreRevisionPermissionText, "RestoreRevisionPermission");
            Tuple<String, String> updateRevisionPermission = new Tuple<string, string>(ConstructResources.UpdateRevisionPermissionText, "UpdateRevisionPermission");
            Tuple<String, String> deleteRevisionFromRecycleBinPermission = new Tuple<string, string>(ConstructResources.DeleteRevisionFromRecycleBinPermissionText, "DeleteRevisionFromRecycleBinPermission");
            Tuple<String, String> restoreRevisionFromRecycleBinPermission = new Tuple<string, string>(ConstructResources.RestoreRevisionFromRecycleBinPermissionText, "RestoreRevisionFromRecycleBinPermission");    

            //Based on the construct type and display and value pair
            switch (theConstructType)
            {
                // Folder returns an empty list; so do the four types at the end of the switch and
                // any ConstructType value not named in it, because there is no default case. The
                // result is never null.
                case ConstructType.Folder:
                    break;

                // WorkFlow gets the largest set, 16 pairs or 21 with revision, and is the only
                // type that offers resume and run-from-here.
                case ConstructType.WorkFlow:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);
                    returnList.Add(runPermission);
                    returnList.Add(stopPermission);
                    returnList.Add(importPermission);
                    returnList.Add(exportPermission);
                    returnList.Add(stagingPermission);
                    returnList.Add(assignPermission);
                    returnList.Add(securityPermission);
                    returnList.Add(resumePermission);
                    returnList.Add(runFromHerePermission);
                    returnList.Add(lockPermission);
                    
                    // includeRevision defaults to true; false drops exactly these five, which sit
                    // at the end, so indices 0 to 15 are the same either way. For example,
                    // WorkFlow with includeRevision false yields 16 entries ending at
                    // LockPermission.
                    if (includeRevision)
                    {
                        returnList.Add(deleteRevisionPermission);
                        returnList.Add(restoreRevisionPermission);
                        returnList.Add(updateRevisionPermission);
                        returnList.Add(deleteRevisionFromRecycleBinPermission);
                        returnList.Add(restoreRevisionFromRecycleBinPermission);
                    }

                    break;

                // Task and Process share one set: WorkFlow's list minus resume and run-from-here,
                // giving 14 pairs, or 19 with revision.
                case ConstructType.Task:
                case ConstructType.Process:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);
                    returnList.Add(runPermission);
                    returnList.Add(stopPermission);
                    returnList.Add(importPermission);
                    returnList.Add(exportPermission);
                    returnList.Add(stagingPermission);
                    returnList.Add(assignPermission);
                    returnList.Add(securityPermission);
                    // Lock follows Security directly here, so LockPermission is index 13 for Task
                    // and Process but 15 for WorkFlow; an index found for one type does not carry
                    // over to another.
                    returnList.Add(lockPermission);

                    if (includeRevision)
                    {
                        returnList.Add(deleteRevisionPermission);
                        returnList.Add(restoreRevisionPermission);
                        returnList.Add(updateRevisionPermission);
                        returnList.Add(deleteRevisionFromRecycleBinPermission);
                        returnList.Add(restoreRevisionFromRecycleBinPermission);
                    }

                    break;

                // Trigger also leaves out run and stop, giving 12 pairs or 17 with revision;
                // ImportPermission moves from index 8 in the Task list to index 6 here.
                case ConstructType.Trigger:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);                    
                    returnList.Add(importPermission);
                    returnList.Add(exportPermission);
                    returnList.Add(stagingPermission);
                    returnList.Add(assignPermission);
                    returnList.Add(securityPermission);
                    returnList.Add(lockPermission);

                    if (includeRevision)
                    {
                        returnList.Add(deleteRevisionPermission);
                        returnList.Add(restoreRevisionPermission);
                        returnList.Add(updateRevisionPermission);
                        returnList.Add(deleteRevisionFromRecycleBinPermission);
                        returnList.Add(restoreRevisionFromRecycleBinPermission);
                    }

                    break;

                // Agent has no run, stop, import, export or revision pairs, so includeRevision
                // changes nothing; it is the only case adding UpgradePermission, last of 11
                // entries at index 10.
                case ConstructType.Agent:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);
                    returnList.Add(stagingPermission);
                    returnList.Add(assignPermission);
                    returnList.Add(securityPermission);
                    returnList.Add(lockPermission);
                    returnList.Add(upgradePermission);
                    break;

                // AgentGroup is Agent's set without UpgradePermission: 10 pairs, regardless of
                // includeRevision.
                case ConstructType.AgentGroup:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);
                    returnList.Add(stagingPermission);
                    returnList.Add(assignPermission);
                    returnList.Add(securityPermission);
                    returnList.Add(lockPermission);
                    break;

                // User also drops staging and assign, leaving only the eight pairs shared by every
                // non-empty case.
                case ConstructType.User:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);
                    returnList.Add(securityPermission);
                    returnList.Add(lockPermission);
                    break;

                // UserGroup returns the same eight pairs in the same order as User.
                case ConstructType.UserGroup:
                    returnList.Add(createPermission);
                    returnList.Add(readPermission);
                    returnList.Add(editPermission);
                    returnList.Add(deletePermission);
                    returnList.Add(movePermission);
                    returnList.Add(enablePermission);
                    returnList.Add(securityPermission);
                    returnList.Add(lockPermission);
                    break;

                // These four return an empty list, the same as Folder.
                case ConstructType.RootContainer:
                case ConstructType.Credential:
                case ConstructType.UserPreferences:
                case ConstructType.MachineConn:
                    break;                
            }
            
            //Pass it back
            return returnList;
        }
        #endregion
    }
}
