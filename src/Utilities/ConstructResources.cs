/*
 * Holds the display texts of item and system permissions as constants. The permission constructs
 * pair each text with the name of a bool property, and ConstructTests checks those pairs: the
 * texts must not be empty, the property names must exist, and the texts among the system
 * permissions must be distinct.
 */
namespace AutoMate.Utilities.v11
{
	/// <summary>
	/// Display texts of the item and system permissions, shown beside each permission flag.
	/// </summary>
	public static class ConstructResources
	{
		#region Item Permissions
		/// <summary>
		/// As const values, these strings are copied into every assembly that uses them when it is
		/// built, so a changed text reaches another assembly only after that assembly is rebuilt.
		/// </summary>
		public const string CreatePermissionText = "Create";
		public const string ReadPermissionText = "Read";
		public const string EditPermissionText = "Edit";
		public const string DeletePermissionText = "Delete";
		public const string MovePermissionText = "Move";
		public const string EnablePermissionText = "Enable";
		public const string RunPermissionText = "Run";
		public const string StopPermissionText = "Stop";
		public const string ImportPermissionText = "Import";
		public const string ExportPermissionText = "Export";
		public const string StagingPermissionText = "Staging";
		public const string AssignPermissionText = "Assign";
		public const string SecurityPermissionText = "Security";
		public const string ResumePermissionText = "Resume";
		/// <summary>
		/// The workflow list is expected to pair this text with RunFromHerePermission, so changing
		/// the text means changing the test too.
		/// </summary>
		public const string RunFromHerePermissionText = "Run From Here";
		public const string LockPermissionText = "Lock";
		public const string UpgradePermissionText = "Upgrade";
		public const string DeleteRevisionPermissionText = "Delete Revision";
		public const string RestoreRevisionPermissionText = "Restore Revision";
		public const string UpdateRevisionPermissionText = "Update Revision";
		public const string DeleteRevisionFromRecycleBinPermissionText = "Delete Revision From Recycle Bin";
		public const string RestoreRevisionFromRecycleBinPermissionText = "Restore Revision From Recycle Bin";
		#endregion

		#region System Permissions
		/// <summary>
		/// This region has 21 texts, the count the full system list must have; two equal texts here
		/// would fail the test's distinct check if both were listed.
		/// </summary>
		public const string DeployPermissionText = "Deploy";
		public const string ViewReportsPermissionText = "View Reports";
		public const string ViewPreferencesPermissionText = "View Preferences";
		public const string EditPreferencesPermissionText = "Edit Preferences";
		public const string ViewServerSettingsPermissionText = "View Server Settings";
		public const string EditServerSettingsPermissionText = "Edit Server Settings";
		public const string ViewDefaultPropertiesPermissionText = "View Default Properties";
		public const string EditDefaultPropertiesPermissionText = "Edit Default Properties";
		public const string ViewLicensingPermissionText = "View Licensing";
		public const string EditLicensingPermissionText = "Edit Licensing";
		public const string ToggleTriggeringPermissionText = "Toggle Triggering";
		public const string ViewDashboardPermissionText = "View Dashboard";
		public const string EditDashboardPermissionText = "Edit Dashboard";
		public const string ViewCalendarPermissionText = "View Calendar";
		public const string ViewRevisionManagementPermissionText = "View Revision Management";
		public const string EditRevisionManagementPermissionText = "Edit Revision Management";
		public const string ViewRecycleBinPermissionText = "View Recycle Bin";
		public const string ViewCredentialsPermissionText = "View Credentials";
		public const string EditCredentialsPermissionText = "Edit Credentials";
		public const string ViewVaultConnectionsPermissionText = "View Vault Connections";
		/// <summary>
		/// The test expects the system list to end with the pair for
		/// EditVaultConnectionsPermission, so a text added after this one and listed last would
		/// fail that check.
		/// </summary>
		public const string EditVaultConnectionsPermissionText = "Edit Vault Connections";
		#endregion
	}
}
