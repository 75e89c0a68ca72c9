namespace AutoMate.Constructs.v11
{
	using System;
	using System.DirectoryServices;
	using System.Runtime.Serialization;
	using AutoMate.Utilities.v11;

	/// <summary>
	/// Implementation of the UserConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract]
	public class UserConstruct : AutomationConstruct
	{
		private string m_Username = string.Empty;
		private string m_Password = string.Empty;
		private RoleType m_Role = RoleType.Developer;
		private DateTime m_LockedOutOn = InfoManager.GetMinDateTime();
		private string m_WorkflowFolderID = string.Empty;
		private string m_TaskFolderID = string.Empty;
		private string m_ConditionFolderID = string.Empty;
		private string m_ProcessFolderID = string.Empty;

		[DataMember(Order = 0)]
		public string Username
		{
			get
			{
				return m_Username;
			}
			set
			{
				m_Username = value;
				// Keeps the inherited Name equal to Username. A later direct assignment to Name
				// breaks that equality.
				Name = value;
			}
		}	

		/// <summary>
		/// The getter always returns empty, so Password is written out as "". Order 2 runs its
		/// setter before CipherPassword (Order 3) on read-back. The empty value first clears
		/// m_Password, then CipherPassword restores the stored text. Reversing the orders would
		/// wipe the stored password.
		/// </summary>
		[DataMember(Order = 2)]
		public string Password
		{
			get
			{
				return string.Empty;
			}
			set
			{
				SetPassword(value);
			}
		}

		/// <summary>
		/// Raw stored value: whatever SetPassword produced, or the "&lt;!*!&gt;" marker.
		/// </summary>
		[DataMember(Order = 3)]
		public string CipherPassword
		{
			get
			{
				return m_Password;
			}
			set
			{
				m_Password = value;
			}
		}

		[DataMember(Order = 1)]
		public RoleType Role
		{
			get
			{
				return m_Role;
			}
			set
			{
				m_Role = value;
			}
		}

		[DataMember]
		public string WorkflowFolderID
		{
			get
			{
				return m_WorkflowFolderID;
			}
			set
			{
				m_WorkflowFolderID = value;
			}
		}

		[DataMember]
		public string TaskFolderID
		{
			get
			{
				return m_TaskFolderID;
			}
			set
			{
				m_TaskFolderID = value;
			}
		}

		[DataMember]
		public string ConditionFolderID
		{
			get
			{
				return m_ConditionFolderID;
			}
			set
			{
				m_ConditionFolderID = value;
			}
		}

		[DataMember]
		public string ProcessFolderID
		{
			get
			{
				return m_ProcessFolderID;
			}
			set
			{
				m_ProcessFolderID = value;
			}
		}

		[DataMember]
		public DateTime LockedOutOn
		{
			get
			{
				return m_LockedOutOn;
			}
			set
			{
				m_LockedOutOn = value;
			}
		}

		#region Constructors And Destructors (1 Items)

		// constructor
		public UserConstruct()
		{
			m_Type = ConstructType.User;
		}
		#endregion

		#region Class Methods (3 Items)

		/// <summary>
		/// Null and empty are stored as they are, without encryption. Any other value goes through
		/// EncryptWithMostAdvanced.
		/// </summary>
		private void SetPassword(string NewPassword)
		{
			if(!string.IsNullOrEmpty(NewPassword))
			{
				m_Password = StringManager.EncryptWithMostAdvanced(NewPassword);
			}
			else
			{
				m_Password = NewPassword;
			}
		}

		/// <summary>
		/// Validates the password to be verified.
		/// </summary>
		/// <param name="PasswordToVerify">The password to verify.</param>
		/// <returns>bool</returns>
		public bool ValidatePassword(string PasswordToVerify)
		{
			// If the "<!*!>" marker appears in the stored text, raw or decrypted, the check goes
			// to Active Directory. Otherwise the decrypted text is compared with the input.
			string DecryptedPw = StringManager.DecryptWithMostAdvanced(m_Password);
			if(m_Password == "<!*!>" || DecryptedPw == "<!*!>")
			{
				// Active Directory check. A blank password would make the bind anonymous, which
				// succeeds without proving who the user is.
				if(string.IsNullOrEmpty(PasswordToVerify))
					return false;
				try
				{
					string	strDomain = string.Empty;
					string	strUsername = string.Empty;
							
					int slashIndex = m_Username.LastIndexOf("\\");
					if(slashIndex > -1)
					{
						strDomain = m_Username.Substring(0, slashIndex);
						strUsername = m_Username.Substring(slashIndex + 1);
					}
					else
					{
						// Check for email domain
						slashIndex = m_Username.LastIndexOf("@");
						if(slashIndex > -1)
						{
							strUsername = m_Username.Substring(0, slashIndex);
							strDomain = m_Username.Substring(slashIndex + 1);
						}
						else
						{
							strUsername = m_Username;

							// Get current domain
							try
							{
								using(DirectoryEntry root = new DirectoryEntry("LDAP://RootDSE"))
									strDomain = (string)root.Properties["defaultNamingContext"][0];
							}
							catch(Exception)
							{
								// Swallow exception
								// If it can't be retrieved we'll just use the local machine,
								// where we assume ActiveDirectory exists.
							}
						}
					}

					using(DirectoryEntry de = new DirectoryEntry("LDAP://" + strDomain, strUsername, PasswordToVerify, AuthenticationTypes.Secure))
					{
						// DirectoryEntry binds only on first property access. Reading Name forces
						// the bind, so bad credentials throw here and end in false.
						string name = de.Name.ToString();
					}
					return(true);					
				}
				catch(Exception)
				{
					// Swallow exception
				}
				return false;
			}
			else
			{
				// DecryptedPw is the stored text itself when that is not encrypted, so the stored
				// cipher text never passes as the password.
				if(DecryptedPw == PasswordToVerify)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Verifies whether we should verify the users password
		/// using AD
		/// </summary>
		/// <returns></returns>
		public bool ShouldValidateByAD()
		{
			// Same marker test as ValidatePassword, but a failed decryption is caught and counts
			// as not AD.
			if(m_Password == "<!*!>") return true;
			try
			{
				// For backward compatibility with AutoMate 5.x
				string DecryptedPw = StringManager.DecryptWithMostAdvanced(m_Password);
				if(DecryptedPw == "<!*!>")
				{
					return true;
				}
			}
			catch(Exception)
			{
				// Swallow exception
			}
			return false;
		}

		#endregion
	}

}
