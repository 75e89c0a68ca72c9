using AutoMate.Constructs.v11;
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
			EmailServerConstruct mail = server.ConfigurationConstruct.EmailServer;
			mail.Password = "p1";
			mail.Passphrase = "p2";
			mail.ProxyPassword = "p3";
			mail.ClientID = "p4";
			mail.ClientSecret = "p5";
			mail.TenantID = "p6";

			TransportHelper.SecureServerPropertiesContruct(server);

			string[] secured = { server.ConnectionString, ((ConstantConstruct)server.SqlConnectionConstants[0]).ClearTextValue, mail.Password, mail.Passphrase, mail.ProxyPassword, mail.ClientID, mail.ClientSecret, mail.TenantID };
			Assert.DoesNotContain("Data Source=db;Password=pw;", secured);
			Assert.DoesNotContain("Server=x;", secured);
			Assert.DoesNotContain("p1", secured);
			Assert.DoesNotContain("p6", secured);

			TransportHelper.SecureServerPropertiesContruct(server, true);

			Assert.Equal("Data Source=db;Password=pw;", server.ConnectionString);
			Assert.Equal("Server=x;", ((ConstantConstruct)server.SqlConnectionConstants[0]).ClearTextValue);
			Assert.Equal(new[] { "p1", "p2", "p3", "p4", "p5", "p6" }, new[] { mail.Password, mail.Passphrase, mail.ProxyPassword, mail.ClientID, mail.ClientSecret, mail.TenantID });
		}

		[Fact]
		public void HiddenAndEncryptedConstantValuesRoundTripThroughValue()
		{
			ConstantConstruct hidden = new ConstantConstruct { ClearTextValue = "secret", Hidden = true };
			ConstantConstruct encrypted = new ConstantConstruct { ClearTextValue = "secret", Encrypted = true };

			string hiddenValue = hidden.Value;
			string encryptedValue = encrypted.Value;
			Assert.StartsWith("0", hiddenValue);
			Assert.StartsWith("1", encryptedValue);
			Assert.DoesNotContain("secret", hiddenValue + encryptedValue);

			ConstantConstruct hiddenCopy = new ConstantConstruct { Value = hiddenValue };
			ConstantConstruct encryptedCopy = new ConstantConstruct { Value = encryptedValue };

			Assert.Equal(new object[] { "secret", true, true }, new object[] { hiddenCopy.ClearTextValue, hiddenCopy.Hidden, hiddenCopy.Encrypted });
			Assert.Equal(new object[] { "secret", false, true }, new object[] { encryptedCopy.ClearTextValue, encryptedCopy.Hidden, encryptedCopy.Encrypted });
		}
	}
}
