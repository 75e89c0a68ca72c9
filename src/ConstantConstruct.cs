/*
 * Models a named constant whose public Value is the stored form, while ClearTextValue holds the
 * plain text. Reading Value encrypts the plain text when the constant is hidden or encrypted and
 * puts a one-character flag in front. Writing Value reads that flag back, decrypts, and restores
 * both flags. Only ClearTextValue is excluded from XML, so XML carries the value only in its
 * stored form.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
	[DataContract]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("CFB0D63F-C086-4FF3-8477-687B6D8365C5")]
	public class ConstantConstruct : ObjectConstruct
	{

		#region Public Properties
		/// <summary>
		/// Passes through getValue and setValue, so setting this property also resets Hidden and
		/// Encrypted.
		/// </summary>
		[DataMember]
		public String Value
		{
			get
			{
				return getValue();
			}
			set
			{
				setValue(value);
			}
		}
		[DataMember]
		[XmlIgnoreAttribute]
		public String ClearTextValue
		{
			get
			{
				return m_ClearTextValue;
			}
			set
			{
				m_ClearTextValue = value;
			}
		}
		[DataMember]
		public String Comment
		{
			get
			{
				return m_Comment;
			}
			set
			{
				m_Comment = value;
			}
		}
		[DataMember]
		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
			}
		}
		[DataMember]
		public bool Encrypted
		{
			get
			{
				return m_Encrypted;
			}
			set
			{
				m_Encrypted = value;
			}
		}
		[DataMember]
		public bool Hidden
		{
			get
			{
				return m_Hidden;
			}
			set
			{
				m_Hidden = value;
			}
		}
		[DataMember]
		public ConstantUsageType ConstantUsage
		{
			get
			{
				return m_ConstantUsage;
			}
			set
			{
				m_ConstantUsage = value;
			}
		}
		#endregion

		#region Private Fields
		private String m_ClearTextValue = String.Empty;
		private String m_Comment = String.Empty;
		private bool   m_Enabled = true;
		private bool   m_Encrypted = false;
		private bool   m_Hidden = false;
		private ConstantUsageType m_ConstantUsage = ConstantUsageType.Constant;
		#endregion

		#region Public Members

		public ConstantConstruct()
		{
			m_Type = ConstructType.Constant;
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Hidden takes precedence over Encrypted. Each path passes its own fixed string to the
		/// encryptor, and setValue uses the same string for the same flag. If the encrypt call
		/// returns false, no flag is added and whatever the ref argument holds is returned.
		/// </summary>
		private string getValue()
		{
			Utilities.v11.StringManager sm = new Utilities.v11.StringManager();
			String sConstantValue = m_ClearTextValue;
			if (m_Hidden)
			{
				if (sm.EncryptAutoMateString(m_ClearTextValue, "The constant is already in use", ref sConstantValue ))
					sConstantValue = "0" + sConstantValue;
			}
			else
			{
				if (m_Encrypted)
				{
					if (sm.EncryptAutoMateString(m_ClearTextValue, "The constant contains invalid characters", ref sConstantValue ))
						sConstantValue = "1" + sConstantValue;
				}
			}
			return sConstantValue;
		}

		/// <summary>
		/// With clear text "abc" and Hidden set, getValue returns "0" plus the encrypted text, and
		/// passing that back here restores Hidden, Encrypted and "abc". A value whose flag does not
		/// decrypt is kept as given, prefix included, with both flags false.
		/// </summary>
		private void setValue(String value)
		{
			m_Hidden = false;
			m_Encrypted = false;
			m_ClearTextValue = value; 

			Utilities.v11.StringManager sm = new Utilities.v11.StringManager();
			
			// A null or empty string skips the flag check, leaving that clear value.
			if (!String.IsNullOrEmpty(value))
			{
				String valueWithoutFlag = m_ClearTextValue;
				// A one-character value such as "0" has no remainder, so the whole string is
				// passed to decryption.
				if (m_ClearTextValue.Length >= 2)
					valueWithoutFlag = m_ClearTextValue.Substring(1, (m_ClearTextValue.Length - 1 ));  
				if (value[0] == '0')
				{
					// hidden
					string sdecryptValue = string.Empty;
					if (sm.DecryptAutoMateString(valueWithoutFlag, "The constant is already in use",true, ref sdecryptValue))
					{
						// A hidden constant is also marked encrypted, so both flags come back
						// true.
						m_Hidden = true;
						m_Encrypted = true;
						m_ClearTextValue = sdecryptValue;
					}
				}
				else if (value[0] == '1')
				{
					// encrypted
					string sdecryptValue = string.Empty;
					if (sm.DecryptAutoMateString(valueWithoutFlag, "The constant contains invalid characters", true, ref sdecryptValue))
					{
						m_Hidden = false;
						m_Encrypted = true;
						m_ClearTextValue = sdecryptValue;
					}
				}
			}

		}
		#endregion
	}
}
