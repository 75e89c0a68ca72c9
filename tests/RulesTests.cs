/*
 * Checks several small rule classes. These are the sorters and sorted list for folders, tasks and
 * workflows, and the filtering of credentials by their allowed-users field. They also include the
 * deny or allow IP list with host, subnet and hostname entries, the CAL count and equality of
 * license validations, and the text form of email filters with trigger defaults. The Validation
 * helper gives every agent a CAL size of 5, so the expected counts are multiples of 5 before any
 * cap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using AutoMate.Constructs.v11;
using AutoMate.Constructs.v11.Licensing;
using AutoMate.Utilities.UI.Attributes;
using Xunit;

namespace Constructs.Tests
{
	public class RulesTests
	{
		[Fact]
		public void SortersPutFoldersFirstThenOrderByName()
		{
			FolderConstruct zeta = new FolderConstruct { Name = "Zeta" };
			FolderConstruct alphaFolder = new FolderConstruct { Name = "Alpha" };
			TaskConstruct beta = new TaskConstruct { Name = "Beta" };
			TaskConstruct alpha = new TaskConstruct { Name = "Alpha" };

			List<ObjectConstruct> objects = new List<ObjectConstruct> { beta, zeta, alpha, alphaFolder };
			objects.Sort(new ObjectConstructSorter());
			// Folders come before every other object and each group is ordered by name, so the
			// Alpha folder leads and the Beta task ends the list.
			Assert.Equal(new ObjectConstruct[] { alphaFolder, zeta, alpha, beta }, objects);

			List<AutomationConstruct> automations = new List<AutomationConstruct> { beta, zeta, alpha, alphaFolder };
			automations.Sort(new AutomationConstructSorter());
			Assert.Equal(new AutomationConstruct[] { alphaFolder, zeta, alpha, beta }, automations);

			AutomationObjectInfoConstruct folderInfo = new AutomationObjectInfoConstruct(zeta);
			AutomationObjectInfoConstruct taskInfo = new AutomationObjectInfoConstruct(alpha);
			// The info sorter keeps the same rule: a task's info compares after a folder's info.
			Assert.True(new AutomationObjectInfoConstructSorter().Compare(taskInfo, folderInfo) > 0);

			// Non-folders of different types are ordered by name too.
			List<ObjectConstruct> mixed = new List<ObjectConstruct> { new WorkFlowConstruct { Name = "Wf2" }, new WorkFlowConstruct { Name = "wf1" },
				new TaskConstruct { Name = "delta" }, new TaskConstruct { Name = "Alpha" }, new TaskConstruct { Name = "charlie" },
				new FolderConstruct { Name = "Zeta" }, new FolderConstruct { Name = "beta" } };
			mixed.Sort(new ObjectConstructSorter());
			// Case does not split the order, since beta comes before Zeta, which an ordinal
			// compare would not give. Non-folders are ordered by name alone.
			Assert.Equal(new[] { "beta", "Zeta", "Alpha", "charlie", "delta", "wf1", "Wf2" }, mixed.Select(o => o.Name));

			SortedConstructList sorted = new SortedConstructList { { "b", beta }, { "a", alpha }, { "c", zeta } };
			Assert.Equal(new[] { "a", "b", "c" }, sorted.Keys);
			// Keys are kept sorted, and adding a key that is already present throws
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => sorted.Add("a", zeta));
		}

		[Fact]
		public void CredentialsAreRenderedAndFilteredByAllowedUsers()
		{
			const string everyUser = "{CF0A8EFD-08A7-47b1-9A2A-335B743D284A}";
			const string allCredentials = "{6AD627E8-373B-4104-81B7-9670A9D2F430}";
			// Allowed users are brace-wrapped IDs joined by commas.
			CredentialConstruct forAnn = new CredentialConstruct { Name = "ann-only", Value = "v1", Comment = "c1", AllowedUsers = "{ann},{bob}" };
			CredentialConstruct forAll = new CredentialConstruct { Name = "shared", Value = "v2", AllowedUsers = everyUser, Enabled = false };
			CredentialConstruct forCarl = new CredentialConstruct { Name = "carl-only", AllowedUsers = "{carl}" };
			CredentialsArrayList list = new CredentialsArrayList { forAnn, forAll, forCarl, new ConstantConstruct() };

			// Credentials render like constants but with an AllowedUsers line and no ENCRYPTED
			// line. Only the start of the text is checked.
			Assert.StartsWith("NAME=\"ann-only\"\r\nVALUE=\"v1\"\r\nCOMMENT=\"c1\"\r\nAllowedUsers=\"{ann},{bob}\"\r\nENABLED=1\r\n"
				+ "NAME=\"shared\"\r\nVALUE=\"v2\"\r\nCOMMENT=\"\"\r\nAllowedUsers=\"" + everyUser + "\"\r\nENABLED=0\r\n", list.CredentialsAsText());

			// A caller list matches an entry that shares any one ID, here the second one, and the
			// entry open to every user matches as well.
			Assert.Equal(new[] { forAnn, forAll }, list.GetCredentialsArrayListForAllowedUsers("{x},{bob}").Cast<CredentialConstruct>());
			// With no caller list, only the entry open to every user is returned.
			Assert.Equal(new[] { forAll }, list.GetCredentialsArrayListForAllowedUsers(null).Cast<CredentialConstruct>());
			// The all-credentials ID returns each credential, whatever its allowed users, but not
			// the plain constant.
			Assert.Equal(new[] { forAnn, forAll, forCarl }, list.GetCredentialsArrayListForAllowedUsers(allCredentials).Cast<CredentialConstruct>());
			// GetCredentialListForAllowedUsers gives the same answers as a typed list, and the
			// all-credentials ID works anywhere in the caller list. Unlike the other method, it
			// throws on null.
			Assert.Equal(new[] { forAll, forCarl }, list.GetCredentialListForAllowedUsers("{carl}"));
			Assert.Equal(new[] { forAnn, forAll, forCarl }, list.GetCredentialListForAllowedUsers("{x}," + allCredentials));
			Assert.Throws<NullReferenceException>(() => list.GetCredentialListForAllowedUsers(null));
		}

		[Fact]
		public void DenyAndAllowListsMatchHostsAndSubnetsButNeverLoopback()
		{
			IPBlocksList list = new IPBlocksList();
			list.Add(IPAddress.Parse("10.0.0.0"), IPAddress.Parse("255.255.0.0"));
			list.Add(IPAddress.Parse("192.168.1.5"), IPAddress.Parse("255.255.255.255"));
			// An entry given as a host address with a network mask stands for the whole network.
			list.Add(IPAddress.Parse("172.16.5.9"), IPAddress.Parse("255.255.0.0"));
			Func<string, bool> blocked = address => list.IPShouldBeBlocked(IPAddress.Parse(address));

			Assert.Equal(new[] { true, true, false, false, false, true }, new[] { "10.0.7.9", "192.168.1.5", "192.168.1.6", "10.1.0.1", "127.0.0.1", "172.16.1.1" }.Select(blocked));
			list.BlockListType = IPFilterType.Allow;
			// Allow mode inverts the result for every address except loopback, which stays
			// unblocked.
			Assert.Equal(new[] { false, false, true, true, false, false }, new[] { "10.0.7.9", "192.168.1.5", "192.168.1.6", "10.1.0.1", "127.0.0.1", "172.16.1.1" }.Select(blocked));

			// Find by address alone matches only the single-host entry. The network entry at index
			// 0 is found only together with its mask, and an unparsable string gives -1.
			Assert.Equal(1, list.Find(IPAddress.Parse("192.168.1.5")));
			Assert.Equal(-1, list.Find(IPAddress.Parse("10.0.0.0")));
			Assert.Equal(0, list.Find("10.0.0.0", "255.255.0.0"));
			Assert.Equal(1, list.Find("192.168.1.5"));
			Assert.Equal(-1, list.Find("not an address"));
		}

		[Fact]
		public void HostnameEntriesMatchOnceResolved()
		{
			IPBlocksList list = new IPBlocksList();
			list.Add("localhost");
			// A hostname entry has no address until ResolveHostnames runs, and until then it
			// blocks nothing.
			Assert.Null(list[0].FilterIPAddress);
			Assert.False(list.IPShouldBeBlocked(IPAddress.Parse("10.0.0.1")));

			// Resolving localhost fills in a loopback address with a single-machine mask, which
			// Find then locates.
			list.ResolveHostnames();

			IPAddress resolved = list[0].FilterIPAddress;
			Assert.True(IPAddress.IsLoopback(resolved));
			Assert.True(list[0].IsSingleMachineSubnet);
			Assert.Equal(0, list.Find(resolved));
			// The resolved entry still leaves other addresses unblocked in the default mode.
			Assert.False(list.IPShouldBeBlocked(IPAddress.Parse("10.0.0.1")));
		}

		private static MainLicenseValidation Validation(ProductSKU sku, int maxCALs, params LicenseValidationResult[] agentResults)
		{
			// Each agent gets a CAL size of 5, so each counted agent adds 5.
			return new MainLicenseValidation
			{
				ProductSKU = sku,
				MaxCALNumber = maxCALs,
				AgentValidations = agentResults.Select(r => new AgentValidation { CALSize = 5, ValidationResult = r }).ToList(),
			};
		}

		[Fact]
		public void AvailableCALsCountValidAgentsAndCapBySku()
		{
			LicenseValidationResult[] counting = { LicenseValidationResult.Success, LicenseValidationResult.ExpirationWarningYellow, LicenseValidationResult.ExpirationWarningRed, LicenseValidationResult.ConnectionWarning };
			LicenseValidationResult[] mixed = counting.Concat(new[] { LicenseValidationResult.NotSet }).ToArray();

			// Four counted results give 4 × 5 = 20 on Enterprise, and NotSet adds nothing.
			// Standard with no maximum caps the 20 at 10.
			Assert.Equal(20, Validation(ProductSKU.BPA_Enterprise, 0, mixed).AvailableCALs);
			Assert.Equal(10, Validation(ProductSKU.BPA_Standard, 0, mixed).AvailableCALs);
			// With a maximum of 50, the three counted agents give 15, which is under the maximum.
			Assert.Equal(15, Validation(ProductSKU.BPA_Standard, 50, counting.Skip(1).ToArray()).AvailableCALs);
			// Evaluation yields 3 and the agent-only SKU yields 0, whatever the agents.
			Assert.Equal(3, Validation(ProductSKU.Evaluation, 0, mixed).AvailableCALs);
			Assert.Equal(0, Validation(ProductSKU.BPA_Agent, 0, mixed).AvailableCALs);
			// Only NotSet results, or no agent list at all, give 0.
			Assert.Equal(0, Validation(ProductSKU.BPA_Enterprise, 0, LicenseValidationResult.NotSet).AvailableCALs);
			Assert.Equal(0, new MainLicenseValidation { ProductSKU = ProductSKU.BPA_Enterprise }.AvailableCALs);

			MainLicenseValidation standard = Validation(ProductSKU.BPA_Standard, 0, LicenseValidationResult.Success);
			// The read is kept for its side effect: on Standard with MaxCALNumber 0 it sets the
			// maximum to 10.
			int unused = standard.AvailableCALs;
			Assert.Equal(10, standard.MaxCALNumber);
		}

		[Fact]
		public void ValidationsAreEqualWhenTheirLicensingFieldsAndCALsMatch()
		{
			MainLicenseValidation first = Validation(ProductSKU.BPA_Standard, 0, LicenseValidationResult.Success, LicenseValidationResult.Success, LicenseValidationResult.Success);
			MainLicenseValidation second = Validation(ProductSKU.BPA_Standard, 0, LicenseValidationResult.Success, LicenseValidationResult.Success);
			second.LicenseID = "other";
			second.TimeStamp = DateTime.Now;
			// Both count to 10 CALs, the first 15 capped at 10 and the second 10. So the different
			// agent counts, LicenseID and TimeStamp do not break equality.
			Assert.True(first.IsEqualValidation(second));

			second.AgentValidations.RemoveAt(0);
			// Removing an agent drops the second validation to 5 CALs, so the pair no longer
			// matches.
			Assert.False(first.IsEqualValidation(second));
			MainLicenseValidation third = Validation(ProductSKU.BPA_Standard, 0, LicenseValidationResult.Success, LicenseValidationResult.Success);
			third.Username = "someone";
			// A different Username also makes them unequal, and a null argument throws.
			Assert.False(first.IsEqualValidation(third));
			Assert.Throws<NullReferenceException>(() => first.IsEqualValidation(null));
		}

		[Fact]
		public void EmailFiltersRoundTripThroughTheirTextForm()
		{
			EmailFilter filter = new EmailFilter { FieldName = "Subject", Operator = "Contains", FieldValue = "a#b" };
			string text = filter.ToAmlString();
			// Fields are joined with #, and a # inside the value is doubled, so a#b is written as
			// a##b.
			Assert.Equal("Subject#Contains#a##b", text);

			EmailFilter parsed = text.ToEmailFilter();
			Assert.Equal(new[] { "Subject", "Contains", "a#b" }, new[] { parsed.FieldName, parsed.Operator, parsed.FieldValue });
			// Parsing builds a new filter, so its ID differs from the original's.
			Assert.NotEqual(filter.ID, parsed.ID);

			// With no operator and a blank value, the text form is empty.
			Assert.Equal(string.Empty, new EmailFilter { FieldName = "Subject", FieldValue = " " }.ToAmlString());

			// Each protocol is labelled with its own name.
			foreach (HttpProtocol protocol in new[] { HttpProtocol.Http, HttpProtocol.Https })
			{
				// Each enum field's EnumMarkupAttribute names a static resource property, whose
				// value is read by reflection.
				EnumMarkupAttribute markup = (EnumMarkupAttribute)Attribute.GetCustomAttribute(typeof(HttpProtocol).GetField(protocol.ToString()), typeof(EnumMarkupAttribute));
				Assert.Equal(protocol.ToString().ToUpperInvariant(), markup.ResourceClass.GetProperty(markup.LabelResource).GetValue(null));
			}
			// Text with too few parts, too many parts or none at all parses to null.
			Assert.Null("Subject#Contains".ToEmailFilter());
			Assert.Null("a#b#c#d".ToEmailFilter());
			Assert.Null("".ToEmailFilter());

			EmailTriggerConstruct trigger = new EmailTriggerConstruct();
			// A new trigger defaults to the email trigger type, EWS, Inbox, Auto, received
			// filtering, a polling interval of 10 and no filters.
			Assert.Equal(new object[] { TriggerType.Email, GetEmailProtocol.EWS, "Inbox", "Auto", EmailFilterType.Received, 10, 0 },
				new object[] { trigger.TriggerType, trigger.ProtocolType, trigger.CurrentFolder, trigger.AuthType, trigger.EmailFilterType, trigger.PollingInterval, trigger.EmailFilters.Count });
		}
	}
}
