/*
 * Runs a throwaway slapd for the directory test. The LocalDirectory fixture picks a free loopback
 * port, writes a config and an LDIF file under a temp folder, loads the entries, starts the daemon
 * and polls until it answers. xUnit builds it once for DirectoryTests and disposes it afterwards,
 * which kills the daemon through its pid file and removes the folder. The test checks that a user
 * flagged for directory validation is accepted only when the password binds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AutoMate.Constructs.v11;
using Xunit;

namespace Constructs.Tests
{
	/// <summary>
	/// Debian's OpenLDAP server (packages slapd and ldap-utils) on the loopback address, holding
	/// dc=example,dc=org and one user, cn=alice. It stands in for the directory host that a user
	/// marked with the directory password binds to.
	/// </summary>
	public sealed class LocalDirectory : IDisposable
	{
		public const string UserDN = "cn=alice,dc=example,dc=org";
		public const string UserPassword = "alice-password";

		/// <summary>
		/// A fresh folder for each fixture keeps the config, database and pid file of separate
		/// fixtures apart.
		/// </summary>
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "slapd-" + Guid.NewGuid().ToString("N"));

		public int Port { get; private set; }

		public LocalDirectory()
		{
			Directory.CreateDirectory(Path.Combine(m_Folder, "db"));
			// Binding to port 0 lets the OS choose a free port. The listener is stopped at once so
			// slapd can take that port.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			string config = Path.Combine(m_Folder, "slapd.conf");
			// The access rules let an anonymous connection authenticate against userPassword,
			// which the validating bind needs, and let everything else be read.
			File.WriteAllText(config, string.Join("\n",
				"include /etc/ldap/schema/core.schema",
				"include /etc/ldap/schema/cosine.schema",
				"include /etc/ldap/schema/inetorgperson.schema",
				"pidfile " + Path.Combine(m_Folder, "slapd.pid"),
				"modulepath /usr/lib/ldap",
				"moduleload back_mdb",
				"database mdb",
				"suffix \"dc=example,dc=org\"",
				"rootdn \"cn=admin,dc=example,dc=org\"",
				"rootpw admin-password",
				"directory " + Path.Combine(m_Folder, "db"),
				"access to attrs=userPassword by anonymous auth by self read by * none",
				"access to * by * read", ""));
			string data = Path.Combine(m_Folder, "data.ldif");
			// The password is stored as the hash printed by slappasswd, so the test password is
			// checked by the server's bind and not by a text match.
			File.WriteAllText(data, string.Join("\n",
				"dn: dc=example,dc=org", "objectClass: dcObject", "objectClass: organization", "o: Example", "dc: example", "",
				"dn: " + UserDN, "objectClass: inetOrgPerson", "cn: alice", "sn: Alice", "userPassword: " + Run("/usr/sbin/slappasswd", "-s " + UserPassword).Trim(), ""));

			// slapadd loads the entries offline, so it must run before slapd opens the database.
			Run("/usr/sbin/slapadd", "-f " + config + " -l " + data);
			Run("/usr/sbin/slapd", "-f " + config + " -h ldap://127.0.0.1:" + Port + "/");
			// Run returns once slapd has forked into the background, which can be before it
			// listens, so ldapwhoami is retried every 200 ms. Once attempt reaches 50 the filter
			// fails and the error escapes, giving up after 51 tries, about ten seconds.
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					Run("ldapwhoami", "-x -H ldap://127.0.0.1:" + Port + "/");
					break;
				}
				catch (InvalidOperationException) when (attempt < 50)
				{
					Thread.Sleep(200);
				}
			}
		}

		public void Dispose()
		{
			string pidFile = Path.Combine(m_Folder, "slapd.pid");
			if (File.Exists(pidFile))
			{
				// The pid file written by slapd is the handle on the daemon, because the process
				// Run started has already exited.
				using (Process server = Process.GetProcessById(int.Parse(File.ReadAllText(pidFile).Trim())))
				{
					server.Kill();
					server.WaitForExit(5000);
				}
			}
			Directory.Delete(m_Folder, true);
		}

		private static string Run(string program, string arguments)
		{
			// Both streams are read to the end before WaitForExit. A non-zero exit becomes an
			// InvalidOperationException carrying stderr, which the retry loop in the constructor
			// catches.
			ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				string error = process.StandardError.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException(program + " failed: " + error);
				return output;
			}
		}
	}

	/// <summary>
	/// IClassFixture makes xUnit build one LocalDirectory for all tests here and dispose it after
	/// them.
	/// </summary>
	public class DirectoryTests : IClassFixture<LocalDirectory>
	{
		private readonly LocalDirectory m_Directory;

		public DirectoryTests(LocalDirectory directory)
		{
			m_Directory = directory;
		}

		[Fact]
		public void DirectoryUserIsValidatedByBindingToTheServer()
		{
			// The suffix after the @ names the host and port, which is how the user is pointed at
			// this server.
			string server = "@127.0.0.1:" + m_Directory.Port;
			// The marker password is what makes ShouldValidateByAD true, so the real password is
			// then judged only by the bind.
			UserConstruct user = new UserConstruct { Username = LocalDirectory.UserDN + server, Password = "<!*!>" };
			Assert.True(user.ShouldValidateByAD());

			Assert.True(user.ValidatePassword(LocalDirectory.UserPassword));
			Assert.False(user.ValidatePassword("wrong-password"));
			Assert.False(user.ValidatePassword(string.Empty));
			// An unknown DN fails to bind even with a correct password, and the marker works the
			// same way when set through CipherPassword.
			Assert.False(new UserConstruct { Username = "cn=nobody,dc=example,dc=org" + server, CipherPassword = "<!*!>" }.ValidatePassword(LocalDirectory.UserPassword));
		}
	}
}
