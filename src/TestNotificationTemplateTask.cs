/*
 * Adds a console command that previews notification templates. For each selected node it loads the
 * template and reads its subject, body and seed class. It then asks the user to pick one object of
 * the seed class, fills the template's tokens from that object and its related objects, and shows
 * the result in a ShowResultForm. Subject and body are stored as per-language elements, so they
 * are wrapped, renamed by AdjustXml and then searched by GetLocalizedContent for the user's
 * culture. Every dialog is modal, so the nodes are handled one after another.
 */
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.EnterpriseManagementFramework;
using Microsoft.EnterpriseManagement.Notifications.Workflows;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess;
using Microsoft.EnterpriseManagement.UI.WpfControls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace obsaLin.NotificationTemplateTester
{
	public class TestNotificationTemplateTask : ConsoleCommand
	{
		public override void ExecuteCommand(IList<NavigationModelNodeBase> nodes, NavigationModelNodeTask task, ICollection<string> parameters)
		{
			try
			{
				foreach (NavigationModelNodeBase node in nodes)
				{
					ManagementPackObjectTemplate ManagementPackObjectTemplate = MG.Templates.GetObjectTemplate((Guid)node["Id"]);
					ManagementPack ManagementPack = ManagementPackObjectTemplate.GetManagementPack();
					// Falls back to the current UI culture when no user culture is set. The chosen
					// culture selects both the language element and the formatting settings.
					CultureInfo UICulture = UIThreadFactory.UserCulture ?? UIThreadFactory.CurrentUICulture;
					CreatableEnterpriseManagementObject CreatableEnterpriseManagementObject = new CreatableEnterpriseManagementObject(this.MG, ManagementPackObjectTemplate);
					String StringBody = (String)CreatableEnterpriseManagementObject[Constants.System_Notification_Template_Property_Content_Reference].Value;
					string StringSubject = (string)CreatableEnterpriseManagementObject[Constants.System_Notification_Template_SMTP_Property_Subject_Reference].Value;
					string StringSeedClass = (string)CreatableEnterpriseManagementObject[Constants.System_Notification_Template_SMTP_Property_SeedClass_Reference].Value;
					// Keeps only the text before the first '$', so 'A$B' becomes 'A'; a value
					// without any '$' is kept whole.
					StringSeedClass = StringSeedClass.Split('$')[0];
					ManagementPackClass SeedClass = NotificationUtility.ResolveClassFromReference(this.MG, StringSeedClass);
					// When the class cannot be resolved, the node is skipped without any message.
					if (SeedClass != null)
					{
						try
						{
							XmlDocument SubjectDocument = new XmlDocument();
							XmlElement SubjectRoot = SubjectDocument.CreateElement(Constants.Root);
							SubjectDocument.AppendChild(SubjectRoot);
							// Assigning InnerXml parses the adjusted text as child elements of
							// Root; malformed text raises an XmlException.
							SubjectRoot.InnerXml = AdjustXml(StringSubject);
							XmlDocument BodyDocument = new XmlDocument();
							XmlElement BodyRoot = BodyDocument.CreateElement(Constants.Root);
							BodyDocument.AppendChild(BodyRoot);
							BodyRoot.InnerXml = AdjustXml(StringBody);
							string StringLocalizedSubject = string.Empty;
							XmlElement LocaleSubjectContent = GetLocalizedContent(UICulture, SubjectDocument);
							if (LocaleSubjectContent != null)
							{
								StringLocalizedSubject = LocaleSubjectContent.InnerText;
							}
							string StringLocalizedBody = string.Empty;
							XmlElement LocaleBodyContent = GetLocalizedContent(UICulture, BodyDocument);
							if (LocaleBodyContent != null)
							{
								StringLocalizedBody = LocaleBodyContent.InnerText;
							}
							if (!String.IsNullOrEmpty(StringLocalizedBody))
							{
								// The same set instance goes to the message constructor and later
								// to GetRelatedObjects.
								HashSet<SeedPathElement> seedPath = new HashSet<SeedPathElement>();
								RecipientGroupMessage Message = new RecipientGroupMessage(StringLocalizedSubject, StringLocalizedBody, ManagementPack, SeedClass, CreatableEnterpriseManagementObject, seedPath);
								UserSettings Settings = new UserSettings(UICulture, TimeZoneInfo.Local);
								InstancePickerDialog SelectObject = new InstancePickerDialog(SeedClass.Id);
								SelectObject.SelectionMode = SelectionMode.Single;
								Nullable<Boolean> showSelectObject = SelectObject.ShowDialog();
								// Only an explicit true result continues; a cancel or a null
								// result skips the preview for this node.
								if ((showSelectObject.HasValue) && (showSelectObject.Value))
								{
									IDataItem ObjectResult = SelectObject.PickedInstances[0];
									Guid ObjectGuid = (Guid)ObjectResult["$Id$"];
									IList<Guid> guidList = new List<Guid>() { ObjectGuid };
									IDictionary<SeedPathElement, IDictionary<Guid, IList<EnterpriseManagementObject>>> relatedObjects = NotificationUtility.GetRelatedObjects(this.MG, guidList, seedPath);
									Message.PopulateTokenValues(this.MG.EntityObjects.GetObject<EnterpriseManagementObject>(ObjectGuid, ObjectQueryOptions.Default), Settings, relatedObjects);
									string StringFinalSubject = Message.FinalSubject;
									String StringFinalBody = Message.FinalBody;
									// A missing HTML flag counts as plain text.
									Boolean IsHtmlMode = (CreatableEnterpriseManagementObject[Constants.System_Notification_Template_SMTP_Property_IsBodyHtml_Reference].Value != null) && (bool)CreatableEnterpriseManagementObject[Constants.System_Notification_Template_SMTP_Property_IsBodyHtml_Reference].Value;
									ShowResultForm ResultForm = new ShowResultForm(IsHtmlMode, StringFinalSubject, StringFinalBody);
									ResultForm.Title = String.Format("Result for '{0}' based on '{1}'", ManagementPackObjectTemplate.DisplayName, ObjectResult["Id"]);
									ResultForm.ShowDialog();
								}
							}
							else
							{
								MessageBox.Show(string.Format("The Body is empty for {0} language", UICulture.Name), "Warning!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}
						}
						catch (XmlException XmlEx)
						{
							// Both handlers rethrow, so a failure on one node ends the loop and
							// the remaining nodes are not previewed.
							throw XmlEx;
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		protected XmlElement GetLocalizedContent(CultureInfo localCulture, XmlDocument documentIn)
		{
			const string XmlLocaleFormat = "LCID{0}";

			if (localCulture == null)
			{
				return null;
			}
			// FirstChild is the Root wrapper. Its indexer returns the first child element named
			// 'LCID' followed by the culture's LCID in invariant digits, for example 'LCID1033',
			// or null when that language is absent.
			XmlElement XmlLocalLocale = documentIn.FirstChild[string.Format(CultureInfo.InvariantCulture, XmlLocaleFormat, localCulture.LCID)];
			if (XmlLocalLocale != null)
			{
				return XmlLocalLocale;
			}
			return null;
		}

		private string AdjustXml(string stringIn)
		{
			// Prefixes every element name with 'LCID' so that numeric tags become valid XML names:
			// '<1033>Hi</1033>' first becomes '<LCID1033>Hi<LCID/1033>' and then
			// '<LCID1033>Hi</LCID1033>'.
			return stringIn.Replace("<", "<LCID").Replace("<LCID/", "</LCID");
		}

		private EnterpriseManagementGroup MG
		{
			// Looks the session up on every access rather than caching the management group.
			get { return FrameworkServices.GetService<IManagementGroupSession>().ManagementGroup; }
		}
	}
}
