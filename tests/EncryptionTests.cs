/*
 * Checks the encryption rules of the construct classes. TransportHelper's Secure methods encrypt
 * sensitive fields in place and restore them when passed true. Constants carry their hidden or
 * encrypted state as a prefix on the stored Value, and the text renderers of constant lists write
 * encrypted values only in stored form. Further tests cover how user passwords are stored and
 * validated, how a vault connection reads plain or encrypted JSON, how the log data source is
 * encrypted only once, and how Dispose clears constants. Each test builds its own objects, so no
 * state is shared between them.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using AutoMate.Constructs.v11;
using AutoMate.Constructs.v11.Constructs.CredentialsConnections;
using AutoMate.TaskBuilder.Constructs;
using AutoMate.Utilities.v11;
using Xunit;

namespace Constructs.Tests
{
	public class EncryptionTests
	{
		[Fact]
		public void TransportHelperEncryptsThenRestoresServerProperties()
		{
			ServerPropertiesConstruct server = new ServerPropertiesConstruct { ConnectionString = "Data Source=db;Password=pw;" };
			server.SqlConnectionConstants.Add(new ConstantConstruct { Name = "sql", ClearTextValue = "Server=x;" });
			server.ConfigurationConstruct.EmailServer = NewEmailServer();
			// The delegate rereads the fields on each call, so the same list can be compared
			// before encryption, after it and after restoring.
			System.Func<string[]> fields = () => new[] { server.ConnectionString, ((ConstantConstruct)server.SqlConnectionConstants[0]).ClearTextValue }
				.Concat(MailFields(server.ConfigurationConstruct.EmailServer)).ToArray();
			string[] clear = fields();

			TransportHelper.SecureServerPropertiesContruct(server);
			// No secured field may still equal any of the clear values, so Intersect would catch a
			// field left untouched.
			Assert.Empty(fields().Intersect(clear));
			// Passing true runs the same fields the other way. The fixed array order lets Equal
			// check each field against its own original.
			TransportHelper.SecureServerPropertiesContruct(server, true);
			Assert.Equal(clear, fields());
		}

		private static EmailServerConstruct NewEmailServer()
		{
			return new EmailServerConstruct { Password = "m1", Passphrase = "m2", ProxyPassword = "m3", ClientID = "m4", ClientSecret = "m5", TenantID = "m6" };
		}

		private static string[] MailFields(EmailServerConstruct mail)
		{
			return new[] { mail.Password, mail.Passphrase, mail.ProxyPassword, mail.ClientID, mail.ClientSecret, mail.TenantID };
		}

		[Fact]
		public void HiddenAndEncryptedConstantValuesRoundTripThroughValue()
		{
			ConstantConstruct hidden = new ConstantConstruct { ClearTextValue = "secret", Hidden = true };
			ConstantConstruct encrypted = new ConstantConstruct { ClearTextValue = "secret", Encrypted = true };

			string hiddenValue = hidden.Value;
			string encryptedValue = encrypted.Value;
			// The first character of the stored form records the state, 0 for hidden and 1 for
			// encrypted, and the rest holds no trace of the clear text.
			Assert.StartsWith("0", hiddenValue);
			Assert.StartsWith("1", encryptedValue);
			Assert.DoesNotContain("secret", hiddenValue + encryptedValue);

			// Only the stored string is given, yet the copies get back both the clear text and the
			// flags. A hidden value also comes back as encrypted.
			ConstantConstruct hiddenCopy = new ConstantConstruct { Value = hiddenValue };
			ConstantConstruct encryptedCopy = new ConstantConstruct { Value = encryptedValue };

			Assert.Equal(new object[] { "secret", true, true }, new object[] { hiddenCopy.ClearTextValue, hiddenCopy.Hidden, hiddenCopy.Encrypted });
			Assert.Equal(new object[] { "secret", false, true }, new object[] { encryptedCopy.ClearTextValue, encryptedCopy.Hidden, encryptedCopy.Encrypted });
		}

		private static TaskServicePreferencesConstruct NewAgentProperties()
		{
			TaskServicePreferencesConstruct agent = new TaskServicePreferencesConstruct
			{
				DefaultRunAsDomain = "dom", DefaultRunAsUserName = "user", DefaultRunAsPassword = "pw",
				ProxyHost = "proxy", ProxyUserID = "puser", ProxyPassword = "ppw",
			};
			agent.SqlConnectionConstants.Add(new ConstantConstruct { ClearTextValue = "Server=x;" });
			agent.ConfigurationConstruct.EmailServer = NewEmailServer();
			return agent;
		}

		/// <summary>
		/// Indexes 0 to 5 are the run-as and proxy fields, 6 is the SQL constant and 7 onward are
		/// the six email server fields. The runtime checks below rely on these positions.
		/// </summary>
		private static string[] Fields(AgentPropertiesConstruct agent)
		{
			return new[] { agent.DefaultRunAsDomain, agent.DefaultRunAsUserName, agent.DefaultRunAsPassword, agent.ProxyHost, agent.ProxyUserID, agent.ProxyPassword,
				((ConstantConstruct)agent.SqlConnectionConstants[0]).ClearTextValue }.Concat(MailFields(agent.ConfigurationConstruct.EmailServer)).ToArray();
		}

		[Fact]
		public void TransportHelperEncryptsThenRestoresAgentProperties()
		{
			TaskServicePreferencesConstruct agent = NewAgentProperties();
			string[] clear = Fields(agent);

			TransportHelper.SecureAgentPropertiesContruct(agent);
			Assert.Empty(Fields(agent).Intersect(clear));
			TransportHelper.SecureAgentPropertiesContruct(agent, true);
			Assert.Equal(clear, Fields(agent));

			// The runtime variant secures only the proxy password and the email server fields.
			TransportHelper.SecureAgentPropertiesContructForRuntime(agent);
			string[] secured = Fields(agent);
			// Indexes 0 to 4 and 6 must be untouched: the run-as fields, proxy host, proxy user
			// and the SQL constant.
			Assert.Equal(clear.Take(5).Concat(new[] { clear[6] }), secured.Take(5).Concat(new[] { secured[6] }));
			// Index 5, the proxy password, and every email field from 7 on must differ from all
			// the clear values.
			Assert.Empty(secured.Skip(7).Concat(new[] { secured[5] }).Intersect(clear));
			TransportHelper.SecureAgentPropertiesContructForRuntime(agent, true);
			Assert.Equal(clear, Fields(agent));
		}

		[Fact]
		public void EmailServerFieldsAreNotEncryptedTwiceButEmptyFieldsStayEmpty()
		{
			TaskServicePreferencesConstruct agent = NewAgentProperties();
			agent.ProxyHost = string.Empty;
			agent.ConfigurationConstruct.EmailServer.Passphrase = null;

			// These are two encryptions and one decryption. The email fields end in clear text, so
			// the second encryption left them as they were.
			TransportHelper.SecureAgentPropertiesContruct(agent);
			TransportHelper.SecureAgentPropertiesContruct(agent);
			TransportHelper.SecureAgentPropertiesContruct(agent, true);

			Assert.Equal(new[] { "m1", null, "m3", "m4", "m5", "m6" }, MailFields(agent.ConfigurationConstruct.EmailServer));
			// An empty proxy host and a null passphrase are passed over rather than turned into
			// cipher text.
			Assert.Equal(string.Empty, agent.ProxyHost);
			// The run-as fields have no such check: two encryptions need two decryptions.
			Assert.NotEqual("dom", agent.DefaultRunAsDomain);
			TransportHelper.SecureAgentPropertiesContruct(agent, true);
			Assert.Equal("dom", agent.DefaultRunAsDomain);
		}

		[Fact]
		public void TransportHelperEncryptsThenRestoresEmailTrigger()
		{
			EmailTriggerConstruct trigger = new EmailTriggerConstruct
			{
				UserName = "u", Password = "p", EmailAddress = "a@example.org", ProxyPassword = "pp", ProxyUserName = "pu",
				ProxyServer = "ps", Passphrase = "ph", TenantId = "t", ClientId = "c", ClientSecret = "cs",
			};
			System.Func<string[]> fields = () => new[] { trigger.UserName, trigger.Password, trigger.EmailAddress, trigger.ProxyPassword, trigger.ProxyUserName,
				trigger.ProxyServer, trigger.Passphrase, trigger.TenantId, trigger.ClientId, trigger.ClientSecret };
			string[] clear = fields();

			// Each of the ten trigger fields is expected to change, the user name and address
			// included.
			TransportHelper.SecureEmailTrigger(trigger);
			Assert.Empty(fields().Intersect(clear));
			TransportHelper.SecureEmailTrigger(trigger, true);
			Assert.Equal(clear, fields());
		}

		[Fact]
		public void AssigningAStoredValueSetsTheFlagsOnlyWhenItDecrypts()
		{
			ConstantConstruct hidden = new ConstantConstruct { ClearTextValue = "x", Hidden = true };
			// A plain value with no prefix is taken as clear text and leaves both flags off.
			ConstantConstruct constant = new ConstantConstruct { Value = "plain" };
			Assert.Equal(new object[] { "plain", "plain", false, false }, new object[] { constant.Value, constant.ClearTextValue, constant.Hidden, constant.Encrypted });

			// The hidden form under the encrypted flag was made with the other object ID.
			foreach (string stored in new[] { "1" + hidden.Value.Substring(1), "123", "0", "" })
			{
				// Each of these strings either fails to decrypt or has nothing after the prefix,
				// so it is kept as clear text and both flags stay false.
				constant.Value = stored;
				Assert.Equal(new object[] { stored, false, false }, new object[] { constant.ClearTextValue, constant.Hidden, constant.Encrypted });
			}
		}

		[Fact]
		public void ConstantListsRenderAsText()
		{
			// The CredentialConstruct is in the list to show that ConstantsAsText leaves it out.
			ConstantsArrayList list = new ConstantsArrayList
			{
				new ConstantConstruct { Name = "a", ClearTextValue = "1", Comment = "first" },
				new ConstantConstruct { Name = "b", ClearTextValue = "2", Enabled = false, Encrypted = true },
				new CredentialConstruct { Name = "skipped" },
			};
			string text = list.ConstantsAsText();
			// The encrypted constant is written in its stored form, which starts with 1. Capturing
			// it lets the test mask it in the layout check and verify it separately.
			string encryptedValue = Regex.Match(text, "NAME=\"b\"\r\nVALUE=\"(1[^\"]+)\"").Groups[1].Value;

			// Feeding the captured string back through Value shows that it decrypts to the
			// original 2.
			Assert.Equal("2", new ConstantConstruct { Value = encryptedValue }.ClearTextValue);
			// Each entry gives NAME, VALUE, COMMENT, ENABLED and ENCRYPTED on CRLF-ended lines. A
			// missing comment is written as empty quotes and the flags as 1 or 0.
			Assert.Equal("NAME=\"a\"\r\nVALUE=\"1\"\r\nCOMMENT=\"first\"\r\nENABLED=1\r\nENCRYPTED=0\r\n"
				+ "NAME=\"b\"\r\nVALUE=\"<b>\"\r\nCOMMENT=\"\"\r\nENABLED=0\r\nENCRYPTED=1\r\n", text.Replace(encryptedValue, "<b>"));
			// ConnectionStringsAsText uses the same layout without the ENCRYPTED line, and its
			// encrypted value is masked by its own pattern.
			Assert.Equal("NAME=\"a\"\r\nVALUE=\"1\"\r\nCOMMENT=\"first\"\r\nENABLED=1\r\n"
				+ "NAME=\"b\"\r\nVALUE=\"<b>\"\r\nCOMMENT=\"\"\r\nENABLED=0\r\n", Regex.Replace(list.ConnectionStringsAsText(), "1ENC1:[^\"]+", "<b>"));
		}

		[Fact]
		public void UserPasswordsValidateForCipherAndPlainStoredPasswords()
		{
			UserConstruct user = new UserConstruct { Username = "ann", Password = "right" };
			// Setting Password stores only a cipher in CipherPassword and leaves Password reading
			// as empty.
			Assert.NotEqual("right", user.CipherPassword);
			Assert.Equal(string.Empty, user.Password);
			Assert.True(user.ValidatePassword("right"));
			Assert.False(user.ValidatePassword("wrong"));
			// Submitting the stored cipher itself fails validation.
			Assert.False(user.ValidatePassword(user.CipherPassword));
			Assert.False(user.ShouldValidateByAD());

			// A CipherPassword that holds no cipher is still matched, compared as plain text.
			UserConstruct legacy = new UserConstruct { Username = "bob", CipherPassword = "stored-plain" };
			Assert.True(legacy.ValidatePassword("stored-plain"));
			Assert.False(legacy.ValidatePassword("other"));

			// The marker switches to directory validation whether it is set through CipherPassword
			// or through Password.
			Assert.True(new UserConstruct { CipherPassword = "<!*!>" }.ShouldValidateByAD());
			Assert.True(new UserConstruct { Password = "<!*!>" }.ShouldValidateByAD());
		}

		[Fact]
		public void VaultConnectionReadsPlainAndEncryptedJson()
		{
			CyberArkConnectionConstruct connection = new CyberArkConnectionConstruct { EndPoint = "vault.example.org", Port = "443", Password = "pw", UseCertificate = true };
			string json = CyberArkConnectionConstruct.SerializeObject(connection);
			Assert.Contains("\"EndPoint\":\"vault.example.org\"", json);
			// A null connection serializes to an empty string rather than to JSON.
			Assert.Equal(string.Empty, CyberArkConnectionConstruct.SerializeObject(null));

			// Deserialization accepts both the plain JSON and its EncryptWithMostAdvanced form and
			// yields the same fields from each.
			foreach (string stored in new[] { json, StringManager.EncryptWithMostAdvanced(json) })
			{
				CyberArkConnectionConstruct copy = CyberArkConnectionConstruct.DeserializeObject(stored);
				Assert.Equal(new object[] { "vault.example.org", "443", "pw", true }, new object[] { copy.EndPoint, copy.Port, copy.Password, copy.UseCertificate });
			}
		}

		[Fact]
		public void DataSourceIsStoredEncryptedOnceAndReadInClear()
		{
			TaskServicePreferencesConstruct preferences = new TaskServicePreferencesConstruct { DbLogDataSourceClearValue = "Server=logs;" };
			// Setting the clear value stores cipher text in DbLogDataSource, and the clear-value
			// getter decrypts it again.
			string stored = preferences.DbLogDataSource;
			Assert.NotEqual("Server=logs;", stored);
			Assert.Equal("Server=logs;", preferences.DbLogDataSourceClearValue);

			// Assigning an already encrypted string as the clear value keeps it as it is rather
			// than encrypting it twice.
			preferences.DbLogDataSourceClearValue = stored;
			Assert.Equal(stored, preferences.DbLogDataSource);
			Assert.Equal("Server=logs;", preferences.DbLogDataSourceClearValue);

			// A plain string written straight to the stored property reads back unchanged through
			// the clear-value getter.
			preferences.DbLogDataSource = "plain";
			Assert.Equal("plain", preferences.DbLogDataSourceClearValue);

			preferences.DbLogDataSourceClearValue = StringManager.EncryptWithMostAdvanced("Server=logs3;");
			Assert.Equal("Server=logs3;", preferences.DbLogDataSourceClearValue);

			// A data contract carries the data source only in its stored, encrypted form.
			DataContractSerializer serializer = new DataContractSerializer(typeof(TaskServicePreferencesConstruct));
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.WriteObject(stream, preferences);
				Assert.DoesNotContain("Server=logs3;", Encoding.UTF8.GetString(stream.ToArray()));
				// WriteObject leaves the stream at its end, so it is rewound before ReadObject.
				stream.Position = 0;
				Assert.Equal("Server=logs3;", ((TaskServicePreferencesConstruct)serializer.ReadObject(stream)).DbLogDataSourceClearValue);
			}
		}

		[Fact]
		public void DisposingInterpreterSettingsClearsTheSqlConstants()
		{
			ConstantConstruct constant = new ConstantConstruct { Name = "sql", ClearTextValue = "Server=x;" };
			InterpreterSettingsConstruct settings = new InterpreterSettingsConstruct();
			settings.SqlConnectionConstants.Add(constant);

			// Dispose sets the list to null and clears the name and value of each constant it
			// held. Any other reference to those constants sees them emptied.
			settings.Dispose();

			Assert.Null(settings.SqlConnectionConstants);
			Assert.Null(constant.Name);
			Assert.Null(constant.ClearTextValue);

			ConstantConstruct hidden = new ConstantConstruct { Name = "pw", ClearTextValue = "hush", Hidden = true, Encrypted = true };
			ConstantConstruct plain = new ConstantConstruct { Name = "dir", ClearTextValue = "C:\\", Comment = "c" };
			TaskPropertiesConstruct properties = new TaskPropertiesConstruct();
			properties.Constants.Add(hidden);
			properties.Constants.Add(plain);

			properties.Dispose();

			Assert.Null(properties.Constants);
			foreach (ConstantConstruct cleared in new[] { hidden, plain })
				Assert.Equal(new object[] { null, null, null, null, false, false }, new object[] { cleared.Name, cleared.Value, cleared.Comment, cleared.ID, cleared.Hidden, cleared.Encrypted });
		}
	}
}
