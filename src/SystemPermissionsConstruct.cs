/*
 * Carries a group's system-wide permission flags and supplies the ordered (resource text, property
 * name) pairs that describe them. Each of the 21 flags is a private Boolean starting false behind
 * a [DataMember] property, alongside a GroupID that starts empty; the constructor stamps the
 * inherited m_Type as SystemPermissions. The static GetDisplayAndValuePairs takes no construct
 * type: each call returns a new list holding every flag's pair in field order, except that
 * includeRevision false removes the three revision and recycle-bin pairs from the middle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AutoMate.Utilities.v11;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// Opt-in contract: DataContractSerializer writes only the [DataMember] properties below, never
    /// the unmarked m_ fields directly.
    /// </summary>
    [DataContract]
    public class SystemPermissionsConstruct : ObjectConstruct
    {
        #region Private Members
        /// <summary>
        /// The only identifier on this class; unlike ItemPermissionsConstruct there is no
        /// ConstructID, so these flags are keyed by GroupID alone. Empty after new, but null after
        /// deserializing a payload that omits it, since initializers are skipped.
        /// </summary>
        string m_GroupID = String.Empty;
        
        /// <summary>
        /// Fields are declared in the same order GetDisplayAndValuePairs adds their pairs, so in
        /// the full list index i matches the i-th flag below.
        /// </summary>
        bool m_DeployPermission = false;
        bool m_ViewReportsPermission = false;
        bool m_ViewPreferencesPermission = false;
        bool m_EditPreferencesPermission = false;
        bool m_ViewServerSettingsPermission = false;
        bool m_EditServerSettingsPermission = false;
        bool m_ViewDefaultPropertiesPermission = false;
        bool m_EditDefaultPropertiesPermission = false;
        bool m_ViewLicensingPermission = false;
        bool m_EditLicensingPermission = false;
        bool m_ToggleTriggeringPermission = false;
        bool m_ViewDashboardPermission = false;
        bool m_EditDashboardPermission = false;
        bool m_ViewCalendarPermission = false;
        /// <summary>
        /// These three are the only flags whose pairs depend on includeRevision; the recycle-bin
        /// flag is grouped with the two revision-management flags.
        /// </summary>
        bool m_ViewRevisionManagementPermission = false;
        bool m_EditRevisionManagementPermission = false;
        bool m_ViewRecycleBinPermission = false;
        /// <summary>
        /// Credential and vault flags come after the optional block and are always listed, at
        /// indices 17 to 20, or 14 to 17 without revision.
        /// </summary>
        bool m_ViewCredentialsPermission = false;
        bool m_EditCredentialsPermission = false;
        bool m_ViewVaultConnectionsPermission = false;
        bool m_EditVaultConnectionsPermission = false;
        #endregion

        #region Public Members
        /// <summary>
        /// No validation: null or any string is stored as given.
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
        /// DeployPermission is always the first pair, index 0.
        /// </summary>
        [DataMember]
        public Boolean DeployPermission
        {
            get
            {
                return this.m_DeployPermission;
            }
            set
            {
                this.m_DeployPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewReportsPermission
        {
            get
            {
                return this.m_ViewReportsPermission;
            }
            set
            {
                this.m_ViewReportsPermission = value;
            }
        }
        /// <summary>
        /// Preferences, server settings, default properties and licensing each come as a view flag
        /// followed by an edit flag, at indices 2 to 9.
        /// </summary>
        [DataMember]
        public Boolean ViewPreferencesPermission
        {
            get
            {
                return this.m_ViewPreferencesPermission;
            }
            set
            {
                this.m_ViewPreferencesPermission = value;
            }
        }
        [DataMember]
        public Boolean EditPreferencesPermission
        {
            get
            {
                return this.m_EditPreferencesPermission;
            }
            set
            {
                this.m_EditPreferencesPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewServerSettingsPermission
        {
            get
            {
                return this.m_ViewServerSettingsPermission;
            }
            set
            {
                this.m_ViewServerSettingsPermission = value;
            }
        }
        [DataMember]
        public Boolean EditServerSettingsPermission
        {
            get
            {
                return this.m_EditServerSettingsPermission;
            }
            set
            {
                this.m_EditServerSettingsPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewDefaultPropertiesPermission
        {
            get
            {
                return this.m_ViewDefaultPropertiesPermission;
            }
            set
            {
                this.m_ViewDefaultPropertiesPermission = value;
            }
        }
        [DataMember]
        public Boolean EditDefaultPropertiesPermission
        {
            get
            {
                return this.m_EditDefaultPropertiesPermission;
            }
            set
            {
                this.m_EditDefaultPropertiesPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewLicensingPermission
        {
            get
            {
                return this.m_ViewLicensingPermission;
            }
            set
            {
                this.m_ViewLicensingPermission = value;
            }
        }
        [DataMember]
        public Boolean EditLicensingPermission
        {
            get
            {
                return this.m_EditLicensingPermission;
            }
            set
            {
                this.m_EditLicensingPermission = value;
            }
        }
        /// <summary>
        /// ToggleTriggeringPermission is index 10 in either list.
        /// </summary>
        [DataMember]
        public Boolean ToggleTriggeringPermission
        {
            get
            {
                return this.m_ToggleTriggeringPermission;
            }
            set
            {
                this.m_ToggleTriggeringPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewDashboardPermission
        {
            get
            {
                return this.m_ViewDashboardPermission;
            }
            set
            {
                this.m_ViewDashboardPermission = value;
            }
        }
        [DataMember]
        public Boolean EditDashboardPermission
        {
            get
            {
                return this.m_EditDashboardPermission;
            }
            set
            {
                this.m_EditDashboardPermission = value;
            }
        }
        /// <summary>
        /// ViewCalendarPermission, index 13, is the last pair placed before the optional revision
        /// block.
        /// </summary>
        [DataMember]
        public Boolean ViewCalendarPermission
        {
            get
            {
                return this.m_ViewCalendarPermission;
            }
            set
            {
                this.m_ViewCalendarPermission = value;
            }
        }
        /// <summary>
        /// Listed at index 14 only when includeRevision is true; otherwise index 14 holds
        /// ViewCredentialsPermission.
        /// </summary>
        [DataMember]
        public Boolean ViewRevisionManagementPermission
        {
            get
            {
                return this.m_ViewRevisionManagementPermission;
            }
            set
            {
                this.m_ViewRevisionManagementPermission = value;
            }
        }
        [DataMember]
        public Boolean EditRevisionManagementPermission
        {
            get
            {
                return this.m_EditRevisionManagementPermission;
            }
            set
            {
                this.m_EditRevisionManagementPermission = value;
            }
        }
        /// <summary>
        /// ViewRecycleBinPermission, index 16, is dropped along with the revision-management pairs
        /// when includeRevision is false.
        /// </summary>
        [DataMember]
        public Boolean ViewRecycleBinPermission
        {
            get
            {
                return this.m_ViewRecycleBinPermission;
            }
            set
            {
                this.m_ViewRecycleBinPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewCredentialsPermission
        {
            get
            {
                return this.m_ViewCredentialsPermission;
            }
            set
            {
                this.m_ViewCredentialsPermission = value;
            }
        }
        [DataMember]
        public Boolean EditCredentialsPermission
        {
            get
            {
                return this.m_EditCredentialsPermission;
            }
            set
            {
                this.m_EditCredentialsPermission = value;
            }
        }
        [DataMember]
        public Boolean ViewVaultConnectionsPermission
        {
            get
            {
                return this.m_ViewVaultConnectionsPermission;
            }
            set
            {
                this.m_ViewVaultConnectionsPermission = value;
            }
        }
        /// <summary>
        /// Always the last pair: index 20, or 17 without revision.
        /// </summary>
        [DataMember]
        public Boolean EditVaultConnectionsPermission
        {
            get
            {
                return this.m_EditVaultConnectionsPermission;
            }
            set
            {
                this.m_EditVaultConnectionsPermission = value;
            }
        }
        #endregion

        /// <summary>
        /// Sets the inherited m_Type for instances made with new; DataContractSerializer does not
        /// run constructors, so deserialized instances skip this assignment.
        /// </summary>
        public SystemPermissionsConstruct()
        {
            this.m_Type = ConstructType.SystemPermissions;
        }

        #region Static Methods
        /// <summary>
        /// Get All Display and Value Pairs for a System Permissions Construct
        /// </summary>
        /// <param name="includeRevision">Whether to include revision or not (true by default)</param>
        /// <returns>a List<Tuple<String, String>> containing the display in "item1" and the value in "item2"</returns>
        public static List<Tuple<String, String>> GetDisplayAndValuePairs(Boolean includeRevision = true)
        {
            // A new list on each call, so callers may add to or reorder it without affecting later
            // calls.
            List<Tuple<String, String>> returnList = new List<Tuple<string, string>>();

            //Setup all of the display values
            Tuple<String, String> deployPermission = new Tuple<string, string>(ConstructResources.DeployPermissionText, "DeployPermission");
            // All 21 tuples are created on every call, including the three that are dropped when
            // includeRevision is false; Item2 of each repeats its property name exactly.
            Tuple<String, String> viewReportsPermission = new Tuple<string, string>(ConstructResources.ViewReportsPermissionText, "ViewReportsPermission");
            Tuple<String, String> viewPreferencesPermission = new Tuple<string, string>(ConstructResources.ViewPreferencesPermissionText, "ViewPreferencesPermission");
            Tuple<String, String> editPreferencesPermission = new Tuple<string, string>(ConstructResources.EditPreferencesPermissionText, "EditPreferencesPermission");
            Tuple<String, String> viewServerSettingsPermission = new Tuple<string, string>(ConstructResources.ViewServerSettingsPermissionText, "ViewServerSettingsPermission");
            Tuple<String, String> editServerSettingsPermission = new Tuple<string, string>(ConstructResources.EditServerSettingsPermissionText, "EditServerSettingsPermission");
            Tuple<String, String> viewDefaultPropertiesPermission = new Tuple<string, string>(ConstructResources.ViewDefaultPropertiesPermissionText, "ViewDefaultPropertiesPermission");
            Tuple<String, String> editDefaultPropertiesPermission = new Tuple<string, string>(ConstructResources.EditDefaultPropertiesPermissionText, "EditDefaultPropertiesPermission");
            Tuple<String, String> viewLicensingPermission = new Tuple<string, string>(ConstructResources.ViewLicensingPermissionText, "ViewLicensingPermission");
            Tuple<String, String> editLicensingPermission = new Tuple<string, string>(ConstructResources.EditLicensingPermissionText, "EditLicensingPermission");
            Tuple<String, String> toggleTriggeringPermission = new Tuple<string, string>(ConstructResources.ToggleTriggeringPermissionText, "ToggleTriggeringPermission");
            Tuple<String, String> viewDashboardPermission = new Tuple<string, string>(ConstructResources.ViewDashboardPermissionText, "ViewDashboardPermission");
            Tuple<String, String> editDashboardPermission = new Tuple<string, string>(ConstructResources.EditDashboardPermissionText, "EditDashboardPermission");
            Tuple<String, String> viewCalendarPermission = new Tuple<string, string>(ConstructResources.ViewCalendarPermissionText, "ViewCalendarPermission");
            Tuple<String, String> viewRevisionManagementPermission = new Tuple<string, string>(ConstructResources.ViewRevisionManagementPermissionText, "ViewRevisionManagementPermission");
            Tuple<String, String> editRevisionManagementPermission = new Tuple<string, string>(ConstructResources.EditRevisionManagementPermissionText, "EditRevisionManagementPermission");
            Tuple<String, String> viewRecycleBinPermission = new Tuple<string, string>(ConstructResources.ViewRecycleBinPermissionText, "ViewRecycleBinPermission");
            Tuple<String, String> viewCredentialsPermission = new Tuple<string, string>(ConstructResources.ViewCredentialsPermissionText, "ViewCredentialsPermission");
            Tuple<String, String> editCredentialsPermission = new Tuple<string, string>(ConstructResources.EditCredentialsPermissionText, "EditCredentialsPermission");
            Tuple<String, String> viewVaultConnectionsPermission = new Tuple<string, string>(ConstructResources.ViewVaultConnectionsPermissionText, "ViewVaultConnectionsPermission");
            Tuple<String, String> editVaultConnectionsPermission = new Tuple<string, string>(ConstructResources.EditVaultConnectionsPermissionText, "EditVaultConnectionsPermission");
            
            //Add them
            returnList.Add(deployPermission);
            // The Add order is the list order callers see; moving a line changes the index of
            // every pair after it.
            returnList.Add(viewReportsPermission);
            returnList.Add(viewPreferencesPermission);
            returnList.Add(editPreferencesPermission);
            returnList.Add(viewServerSettingsPermission);
            returnList.Add(editServerSettingsPermission);
            returnList.Add(viewDefaultPropertiesPermission);
            returnList.Add(editDefaultPropertiesPermission);
            returnList.Add(viewLicensingPermission);
            returnList.Add(editLicensingPermission);
            returnList.Add(toggleTriggeringPermission);
            returnList.Add(viewDashboardPermission);
            returnList.Add(editDashboardPermission);
            returnList.Add(viewCalendarPermission);
            
            // Worked example: true gives 14 + 3 + 4 = 21 pairs; false gives 14 + 4 = 18.
            if (includeRevision)
            {
                returnList.Add(viewRevisionManagementPermission);
                returnList.Add(editRevisionManagementPermission);
                returnList.Add(viewRecycleBinPermission);
            }
            
            // Appended after the optional block, so these four move up by three positions when
            // revision is excluded.
            returnList.Add(viewCredentialsPermission);
            returnList.Add(editCredentialsPermission);
            returnList.Add(viewVaultConnectionsPermission);
            returnList.Add(editVaultConnectionsPermission);

            //Pass it back
            return returnList;
        }
        #endregion
    }
}
