// Stand-in for the Service Manager notification workflows (Microsoft.EnterpriseManagement.Notifications.Workflows); not Microsoft's code.
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.EnterpriseManagementFramework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.EnterpriseManagement.Notifications.Workflows
{
	public class SeedPathElement
	{
	}

	public class UserSettings
	{
		public UserSettings(CultureInfo culture, TimeZoneInfo timeZone)
		{
			this.Culture = culture;
			this.TimeZone = timeZone;
		}

		public CultureInfo Culture { get; }

		public TimeZoneInfo TimeZone { get; }
	}

	public static class NotificationUtility
	{
		public static ManagementPackClass ResolveClassFromReference(EnterpriseManagementGroup managementGroup, string reference)
		{
			return managementGroup.Classes.Find(managementPackClass => managementPackClass.Name == reference);
		}

		// The stand-in holds no relationships, so there is nothing related and no path is added.
		public static IDictionary<SeedPathElement, IDictionary<Guid, IList<EnterpriseManagementObject>>> GetRelatedObjects(EnterpriseManagementGroup managementGroup, IList<Guid> ids, HashSet<SeedPathElement> seedPath)
		{
			return new Dictionary<SeedPathElement, IDictionary<Guid, IList<EnterpriseManagementObject>>>();
		}
	}

	public class RecipientGroupMessage
	{
		private static readonly Regex PropertyToken = new Regex(@"\$Context/Property\[Type='[^']*'\]/(?<Name>[^$]+)\$");

		private readonly string subject;

		private readonly string body;

		/// <summary>
		/// managementPack, seedClass, template and seedPath are only accepted here; the stub keeps
		/// just the raw subject and body.
		/// </summary>
		public RecipientGroupMessage(string subject, string body, ManagementPack managementPack, ManagementPackClass seedClass, CreatableEnterpriseManagementObject template, HashSet<SeedPathElement> seedPath)
		{
			this.subject = subject;
			this.body = body;
		}

		public string FinalSubject { get; private set; }

		public string FinalBody { get; private set; }

		// Replaces each $Context/Property[Type='…']/Name$ token with the seed object's value of Name, written in the user's culture.
		public void PopulateTokenValues(EnterpriseManagementObject seed, UserSettings settings, IDictionary<SeedPathElement, IDictionary<Guid, IList<EnterpriseManagementObject>>> relatedObjects)
		{
			// Only the seed's own properties are filled here, and relatedObjects and
			// settings.TimeZone go unused, unlike the SDK's workflow, which also fills tokens that
			// follow relationships.
			MatchEvaluator fill = match =>
			{
				object value;
				return seed.Values.TryGetValue(match.Groups["Name"].Value, out value) ? Convert.ToString(value, settings.Culture) : string.Empty;
			};
			this.FinalSubject = PropertyToken.Replace(this.subject, fill);
			this.FinalBody = PropertyToken.Replace(this.body, fill);
		}
	}
}
