// Does the Service Manager console's part, in the terms of the stand-in from stubs/: a management group with
// incidents and one notification template, its session registered, and the task run for that template.
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.EnterpriseManagementFramework;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace obsaLin.NotificationTemplateTester.Example
{
	/// <summary>
	/// Holds the management group for code that later asks FrameworkServices for an
	/// IManagementGroupSession; Main registers an instance of it before the task runs.
	/// </summary>
	public class Session : IManagementGroupSession
	{
		public EnterpriseManagementGroup ManagementGroup { get; set; }
	}

	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			EnterpriseManagementGroup group = new EnterpriseManagementGroup();
			ManagementPackClass incident = new ManagementPackClass("System.WorkItem.Incident");
			group.AddClass(incident);
			// Each pair is an Id and then a Title; both incidents go into the group under the
			// incident class, so the instance picker lists IR1 and IR2 for that class.
			foreach (string[] values in new[] { new[] { "IR1", "Printer is out of paper" }, new[] { "IR2", "Mail does not start" } })
			{
				EnterpriseManagementObject managementObject = new EnterpriseManagementObject(incident);
				managementObject.Values["Id"] = values[0];
				managementObject.Values["Title"] = values[1];
				group.AddObject(managementObject);
			}

			// The stored subject and body wrap their text in an element named by this number (1033
			// for en-US), so the template carries text for the current UI culture's language.
			int lcid = CultureInfo.CurrentUICulture.LCID;
			const string Title = "$Context/Property[Type='WorkItem!System.WorkItem']/Title$";
			ManagementPackObjectTemplate template = new ManagementPackObjectTemplate(new ManagementPack()) { DisplayName = "Incident assigned" };
			template.Values[Constants.System_Notification_Template_SMTP_Property_Subject_Reference] = string.Format("<{0}>Assigned: {1}</{0}>", lcid, Title);
			// The markup is escaped as &lt; and &gt;, so after the value is loaded the element's
			// text holds the literal HTML, as the test's "<b>Hello</b>" case shows.
			template.Values[Constants.System_Notification_Template_Property_Content_Reference] = string.Format("<{0}>&lt;p&gt;The incident &lt;b&gt;{1}&lt;/b&gt; is assigned to you.&lt;/p&gt;</{0}>", lcid, Title);
			// The seed class is stored by name, the value
			// NotificationUtility.ResolveClassFromReference matches against
			// ManagementPackClass.Name.
			template.Values[Constants.System_Notification_Template_SMTP_Property_SeedClass_Reference] = incident.Name;
			template.Values[Constants.System_Notification_Template_SMTP_Property_IsBodyHtml_Reference] = true;
			group.AddTemplate(template);

			// This must come before ExecuteCommand, because the instance picker reads the session
			// through GetService, whose dictionary indexer throws KeyNotFoundException for a type
			// that was never added.
			FrameworkServices.AddService<IManagementGroupSession>(new Session { ManagementGroup = group });

			NavigationModelNodeBase node = new NavigationModelNodeBase();
			// The node's Id entry carries the template's Guid, the key by which
			// TemplateStore.GetObjectTemplate looks up templates.
			node["Id"] = template.Id;
			new TestNotificationTemplateTask().ExecuteCommand(new List<NavigationModelNodeBase> { node }, new NavigationModelNodeTask(), new List<string>());
		}
	}
}
