/*
 * Tests that server, management and desktop settings files are written and read back correctly,
 * with a separate random temporary folder for each test. xUnit creates a new class instance for
 * every test, so each test gets its own folder, and Dispose deletes that folder with its contents
 * afterwards. The tests cover: a first Load writing the current values when no file exists, Save
 * writing secrets in a changed form while leaving the in-memory values clear, failed saves, an
 * unreadable file that must be kept, and management settings seeded from a template file.
 */
using System;
using System.IO;
using System.Net;
using AutoMate.Constructs.v11;
using AutoMate.Utilities.v11;
using Xunit;

namespace Constructs.Tests
{
	public class SettingsFileTests : IDisposable
	{
		/// <summary>
		/// The trailing separator lets the tests build file paths by plain concatenation. The
		/// folder is not created here; the first Load or an explicit CreateDirectory creates it.
		/// </summary>
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

		public void Dispose()
		{
			if (Directory.Exists(m_Folder))
				Directory.Delete(m_Folder, true);
		}

		[Fact]
		public void ServerSettingsAreSavedEncryptedAndLoadedBack()
		{
			ServerPropertiesConstruct server = new ServerPropertiesConstruct { ConnectionString = "Data Source=db;Password=pw;", ServerPort = 9800, BlockListType = IPFilterType.Allow, SMTPPassword = "smtp-pw" };
			server.BlockedIPList.Add(IPAddress.Parse("10.1.0.0"), IPAddress.Parse("255.255.0.0"));
			Assert.Equal(new[] { false, true }, new[] { server.BlockedIPList.IPShouldBeBlocked(IPAddress.Parse("10.1.2.3")), server.BlockedIPList.IPShouldBeBlocked(IPAddress.Parse("192.168.0.9")) });
			server.Constants.Add(new ConstantConstruct { Name = "plain", ClearTextValue = "const-value" });
			server.Constants.Add(new ConstantConstruct { Name = "hidden", ClearTextValue = "hidden-value", Hidden = true });
			server.SqlConnectionConstants.Add(new ConstantConstruct { Name = "sql", ClearTextValue = "Server=sql;" });
			// The folder and file do not exist yet, so this Load writes the current values out.
			// The File.Exists check confirms the file was created.
			server.Load(m_Folder, "server.xml");
			Assert.True(File.Exists(m_Folder + "server.xml"));

			server.Save(m_Folder + "server.xml");
			string file = File.ReadAllText(m_Folder + "server.xml");
			// The saved file must not hold the connection string, the constant values, the SQL
			// constant or the SMTP password in clear text. Meanwhile the object in memory keeps
			// the clear values.
			Assert.DoesNotContain("Password=pw", file);
			Assert.DoesNotContain("const-value", file);
			Assert.DoesNotContain("Server=sql;", file);
			Assert.DoesNotContain("smtp-pw", file);
			Assert.Equal("Data Source=db;Password=pw;", server.ConnectionString);
			// Saving into a folder that does not exist throws, and the next line shows the clear
			// secrets in memory are left as they were.
			Assert.Throws<DirectoryNotFoundException>(() => server.Save(m_Folder + "missing/server.xml"));
			Assert.Equal(new[] { "Data Source=db;Password=pw;", "smtp-pw" }, new[] { server.ConnectionString, server.SMTPPassword });

			ServerPropertiesConstruct loaded = new ServerPropertiesConstruct();
			// A fresh instance reads the file back with every secret restored to clear text, the
			// Hidden flags intact and the address list working the same way.
			loaded.Load(m_Folder, "server.xml");

			Assert.Equal(new object[] { "Data Source=db;Password=pw;", 9800, "smtp-pw" }, new object[] { loaded.ConnectionString, loaded.ServerPort, loaded.SMTPPassword });
			ConstantConstruct plain = (ConstantConstruct)loaded.Constants[0];
			ConstantConstruct hidden = (ConstantConstruct)loaded.Constants[1];
			Assert.Equal(new object[] { "plain", "const-value", false }, new object[] { plain.Name, plain.ClearTextValue, plain.Hidden });
			Assert.Equal(new object[] { "hidden", "hidden-value", true }, new object[] { hidden.Name, hidden.ClearTextValue, hidden.Hidden });
			Assert.Equal("Server=sql;", ((ConstantConstruct)loaded.SqlConnectionConstants[0]).ClearTextValue);
			Assert.Equal(new[] { false, true }, new[] { loaded.BlockedIPList.IPShouldBeBlocked(IPAddress.Parse("10.1.2.3")), loaded.BlockedIPList.IPShouldBeBlocked(IPAddress.Parse("192.168.0.9")) });
		}

		[Fact]
		public void LoadWritesTheCurrentValuesOverAMissingFileButKeepsAnUnreadableOne()
		{
			ServerPropertiesConstruct server = new ServerPropertiesConstruct { ServerPort = 9900 };
			// No file exists yet, so Load writes port 9900. The separate instance confirms the
			// value reached the disk.
			server.Load(m_Folder, "server.xml");
			ServerPropertiesConstruct check = new ServerPropertiesConstruct();
			check.LoadFromXml(m_Folder + "server.xml");
			Assert.Equal(9900, check.ServerPort);

			File.WriteAllText(m_Folder + "server.xml", "not xml");
			server.ServerPort = 9901;
			// The file now holds text that is not XML. Load throws, and the file keeps its content
			// instead of being overwritten with 9901.
			Assert.ThrowsAny<Exception>(() => server.Load(m_Folder, "server.xml"));
			Assert.Equal("not xml", File.ReadAllText(m_Folder + "server.xml"));
		}

		[Fact]
		public void ManagementSettingsComeFromTheTemplateThenFromTheSavedFile()
		{
			string template = Path.Combine(InfoManager.GetExePath(), "ManagementServer.config.xml");
			string templateCopy = m_Folder + "template.xml";
			Directory.CreateDirectory(m_Folder);
			// The template is copied aside first, because loading below removes it from its place.
			// The finally block puts it back.
			File.Copy(template, templateCopy);
			try
			{
				ManagementServerPropertiesConstruct management = new ManagementServerPropertiesConstruct();
				// With no management file present, the values come from the template, and the next
				// check shows the template is gone afterwards.
				management.LoadFromXml(m_Folder + "management.xml");
				Assert.False(File.Exists(template));
				Assert.Equal(new object[] { 9703, 9710, string.Empty }, new object[] { management.ManagementServerPort, management.InterServerPort, management.ConnectionString });

				management.ConnectionString = "Data Source=mgmt;Password=pw;";
				management.ManagementServerPort = 9800;
				management.SaveToXml(m_Folder + "management.xml");
				Assert.DoesNotContain("Password=pw", File.ReadAllText(m_Folder + "management.xml"));
				// Assert.Throws demands the exact type, so this route raises a plain IOException
				// rather than the DirectoryNotFoundException that Save raises.
				Assert.Throws<IOException>(() => management.SaveToXml(m_Folder + "missing/management.xml"));
				Assert.Equal("Data Source=mgmt;Password=pw;", management.ConnectionString);

				ManagementServerPropertiesConstruct loaded = new ManagementServerPropertiesConstruct();
				loaded.LoadFromXml(m_Folder + "management.xml");
				// ServerID must match the saving instance, along with the changed port and the
				// decrypted connection string.
				Assert.Equal(new object[] { 9800, "Data Source=mgmt;Password=pw;", management.ServerID }, new object[] { loaded.ManagementServerPort, loaded.ConnectionString, loaded.ServerID });
			}
			finally
			{
				// The template is restored only if it is missing, because File.Copy without
				// overwrite throws when the target exists.
				if (!File.Exists(template))
					File.Copy(templateCopy, template);
			}
		}

		[Fact]
		public void DesktopPreferencesAreCreatedThenSavedAndLoaded()
		{
			WFDDesktopUserPrefsConstruct preferences = new WFDDesktopUserPrefsConstruct { MainFormWidth = 800, ShowGrid = true, DockPanelsLayout = new byte[] { 1, 2, 3 } };
			// The file does not exist yet, so Load writes the current values, including width 800.
			preferences.Load(m_Folder, "prefs.xml");
			Assert.True(File.Exists(m_Folder + "prefs.xml"));

			preferences.MainFormWidth = 1024;
			// Saving after the change replaces the 800 that the first Load wrote.
			preferences.Save(m_Folder + "prefs.xml");

			WFDDesktopUserPrefsConstruct loaded = new WFDDesktopUserPrefsConstruct();
			loaded.Load(m_Folder, "prefs.xml");
			// SnapToGrid is expected to be true even though this test never sets it. The byte
			// layout must come back byte for byte.
			Assert.Equal(new object[] { 1024, true, true }, new object[] { loaded.MainFormWidth, loaded.ShowGrid, loaded.SnapToGrid });
			Assert.Equal(new byte[] { 1, 2, 3 }, loaded.DockPanelsLayout);
		}
	}
}
