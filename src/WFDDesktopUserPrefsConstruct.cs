namespace AutoMate.Constructs.v11
{
	using System;
	using System.IO;
	using System.Security.AccessControl;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Implementation of the WFDDesktopUserPrefsConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	[DataContract, XmlInclude(typeof(MachineConnConstruct))]
	public class WFDDesktopUserPrefsConstruct : ObjectConstruct
	{
		#region Private data members
		/// <summary>
		/// int.MaxValue is the value of each size, position and splitter field until a saved file
		/// is loaded or the property is set.
		/// </summary>
		protected int  m_MainFormHeight = int.MaxValue;
		protected int  m_MainFormWidth = int.MaxValue;
		protected int  m_MainFormTop = int.MaxValue;
		protected int  m_MainFormLeft = int.MaxValue;
		protected bool m_MainFormMaximized = false;
		protected int  m_SidebarSplitterX = int.MaxValue;
		protected int  m_DiagramSplitterY = int.MaxValue;
		protected bool m_ShowGrid = false;
		protected bool m_SnapToGrid = true;
		protected float m_VerticalGridSpacing = 5;
		protected float m_HorizontalGridSpacing = 5;
		/// <summary>
		/// Null until set. As an XmlAttribute a byte array is written as base64 text.
		/// </summary>
		protected byte[] m_DockPanelsLayout = null;
		protected bool m_AllowUnbuiltItems = true;

		#endregion

		#region Class Properties (2 Items)

		[DataMember(), XmlAttribute]
		public int MainFormHeight
		{
			get
			{
				return m_MainFormHeight;
			}
			set
			{
				m_MainFormHeight = value;
			}
		}

		[DataMember(), XmlAttribute]
		public int MainFormWidth
		{
			get
			{
				return m_MainFormWidth;
			}
			set
			{
				m_MainFormWidth = value;
			}
		}

		[DataMember(), XmlAttribute]
		public int MainFormTop
		{
			get
			{
				return m_MainFormTop;
			}
			set
			{
				m_MainFormTop = value;
			}
		}

		[DataMember(), XmlAttribute]
		public int MainFormLeft
		{
			get
			{
				return m_MainFormLeft;
			}
			set
			{
				m_MainFormLeft = value;
			}
		}

		[DataMember(), XmlAttribute]
		public bool MainFormMaximized
		{
			get
			{
				return m_MainFormMaximized;
			}
			set
			{
				m_MainFormMaximized = value;
			}
		}

		/// <summary>
		/// The property name, not the field name m_SidebarSplitterX, names both the XML attribute
		/// and the data member.
		/// </summary>
		[DataMember(), XmlAttribute]
		public int SidebarSplitter
		{
			get
			{
				return m_SidebarSplitterX;
			}
			set
			{
				m_SidebarSplitterX = value;
			}
		}

		[DataMember(), XmlAttribute]
		public int DiagramSplitterY
		{
			get
			{
				return m_DiagramSplitterY;
			}
			set
			{
				m_DiagramSplitterY = value;
			}
		}

		[DataMember(), XmlAttribute]
		public bool ShowGrid
		{
			get
			{
				return m_ShowGrid;
			}
			set
			{
				m_ShowGrid = value;
			}
		}

		[DataMember(), XmlAttribute]
		public bool SnapToGrid
		{
			get
			{
				return m_SnapToGrid;
			}
			set
			{
				m_SnapToGrid = value;
			}
		}

		[DataMember(), XmlAttribute]
		public float VerticalGridSpacing
		{
			get
			{
				return m_VerticalGridSpacing;
			}
			set
			{
				m_VerticalGridSpacing = value;
			}
		}

		[DataMember(), XmlAttribute]
		public float HorizontalGridSpacing
		{
			get
			{
				return m_HorizontalGridSpacing;
			}
			set
			{
				m_HorizontalGridSpacing = value;
			}
		}

		[DataMember(), XmlAttribute]
		public byte[] DockPanelsLayout
		{
			get
			{
				return m_DockPanelsLayout;
			}
			set
			{
				m_DockPanelsLayout = value;
			}
		}

		[DataMember(), XmlAttribute]
		public bool AllowUnbuiltItems
		{
			get
			{
				return m_AllowUnbuiltItems;
			}
			set
			{
				m_AllowUnbuiltItems = value;
			}
		}
		#endregion

		public WFDDesktopUserPrefsConstruct()
		{
			m_Type = ConstructType.UserPreferences;
		}

		/// <summary>
		/// Any non-zero value, negatives included, gives true.
		/// </summary>
		protected bool IntToBool(int value)
		{
			if(value == 0) return false;
			return true;
		}

		/// <summary>
		/// Creates the folder as a side effect, so a following Save has somewhere to write. The
		/// path and file name are joined with no separator, so path must end in one, e.g.
		/// "C:\Prefs\" + "ui.xml".
		/// </summary>
		protected bool DoesXmlFileExist(string path, string filename)
		{
			bool bFolderExists = Directory.Exists(path);
			if(!bFolderExists) Directory.CreateDirectory(path);

			bool bFileExists = File.Exists(path + filename);
			return bFileExists;
		}

		#region Xml Save & Load functions

		/// <summary>
		/// Reads the file into a separate instance, then copies each public property that can be
		/// both read and written onto this one.
		/// </summary>
		public virtual void LoadFromXml(string path)
		{
			// Opens a file and deserializes (reads) it to our object
			XmlSerializer s = new XmlSerializer (typeof (WFDDesktopUserPrefsConstruct));
			WFDDesktopUserPrefsConstruct obj = null;
			FileStream fs = null ;

			try
			{
				// Create and open the input file
				fs = new FileStream (path, FileMode.Open);	
												
				obj = (WFDDesktopUserPrefsConstruct) s.Deserialize (fs);

			}
			catch (Exception e)
			{
				throw(e);
			}
			finally
			{
				// Done with reading the file, close and clean up.
				if (fs != null)
				{
					fs.Flush();
					fs.Close();
				}
			}

			// The serializer is built for WFDDesktopUserPrefsConstruct, so obj is always that
			// type. Properties added by a subclass are left untouched by a load.
			PropertyInfo[] props = (obj.GetType()).GetProperties();

			foreach(PropertyInfo prop in props)
			{
				if(prop.CanRead && prop.CanWrite)
				{
					object val = prop.GetValue(obj, null);
					prop.SetValue(this, val, null);
				}
			}
		}

		/// <summary>
		/// Saves the user construct to the specified path
		/// </summary>
		/// <param name="path">fully qualified path for the saved file</param>
		public virtual void SaveToXml(string path)
		{
			// Serializes (writes) this object to the file specified
			XmlSerializer s = new XmlSerializer (typeof (WFDDesktopUserPrefsConstruct));
			FileStream fs = null;

			try
			{
				// Open the file for writing
				fs = new FileStream(path, FileMode.Create, FileSystemRights.WriteData, FileShare.Write, 2096, FileOptions.None);														
		
				// Pass the object graph to the serializer and then close the file
				s.Serialize (fs, this);
			}
			catch (Exception e)
			{
				throw(e);
			}
			finally
			{
				// Done with writing the file, close and clean up.
				if (fs != null)
				{
					fs.Flush();
					fs.Close();
				}
			}
		}
		#endregion

		/// <summary>
		/// A missing file or one that fails to load is replaced by saving the current values, so
		/// the next Load finds a readable file. Exceptions from that Save are not caught.
		/// </summary>
		public void Load(string path, string filename)
		{
			bool bExists = DoesXmlFileExist(path, filename);
			if(bExists)
			{
				try
				{
					LoadFromXml(path + filename);
				}
				catch(Exception)
				{
					bExists = false;
				}
			}

			// If it doesn't exist
			if(!bExists) Save(path + filename);
		}

		/// <summary>
		/// Takes the full file path, whereas Load takes folder and file name separately.
		/// </summary>
		public void Save(string path)
		{
			SaveToXml(path);
		}
	}
}
