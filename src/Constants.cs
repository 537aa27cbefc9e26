/*
 * Holds the shared, read-only values the template tester works with: regular expressions that find
 * substitution tokens in notification text, format and name strings, and fixed Guid identifiers
 * for classes, properties, relationships and enumerations. Every field is assigned once in the
 * static constructor, which the runtime runs before the first access to any member, so callers
 * never see an unset value. Each regex puts its whole match in a named group whose name equals
 * RegExGroupName.
 */
using System;
using System.Text.RegularExpressions;

namespace obsaLin.NotificationTemplateTester
{
	internal static class Constants
	{
		public static readonly Regex ContextPathRegularExpression;

		public static readonly Regex GenericPropertyExpression;

		internal static readonly Regex GuidExpression;

		internal static readonly string GuidFormatString;

		internal static readonly string localHost;

		internal static readonly string nameCriteria;

		internal static readonly string RegExGroupName;

		internal static readonly Regex RelatedInstanceGenericPropertyExpression;

		internal static readonly string Root;

		public static readonly Regex SeedGenericPropertyExpression;

		internal static readonly string SMTP;

		internal static readonly Guid System_Notification_Endpoint_Class;

		internal static readonly Guid System_Notification_Endpoint_Property_ChannelName_Reference;

		internal static readonly Guid System_Notification_Endpoint_Property_TargetAddress_Reference;

		internal static readonly Guid System_Notification_Template_Property_Content_Reference;

		internal static readonly Guid System_Notification_Template_Property_Encoding_Reference;

		internal static readonly Guid System_Notification_Template_Property_Sender_Reference;

		internal static readonly Guid System_Notification_Template_SMTP_Property_IsBodyHtml_Reference;

		internal static readonly Guid System_Notification_Template_SMTP_Property_Priority_Reference;

		internal static readonly Guid System_Notification_Template_SMTP_Property_SeedClass_Reference;

		internal static readonly Guid System_Notification_Template_SMTP_Property_Subject_Reference;

		internal static readonly Guid System_Notification_Template_SMTP_Reference;

		internal static readonly Guid System_UserPreference_Localization_Class;

		internal static readonly Guid System_UserPreference_Localization_LocaleID;

		internal static readonly Guid System_UserPreference_Localization_Timezone;

		internal static readonly Guid System_User_Class;

		internal static readonly Guid System_Notification_Channel_SMTP_Class;

		internal static readonly Guid System_Notification_SMTPConfigurationSource_Class;

		internal static readonly Guid System_FileAttachment_Class;

		internal static readonly Guid System_FileAttachment_Content_Reference;

		internal static readonly Guid System_WorkItem_TroubleTicket_ActionLog_Class;

		internal static readonly Guid System_WorkItem_ActionLogEnum_EmailSent_Enum;

		internal static readonly Guid PELDAREX_SendMail_UI_SendHelpCreatedByUser_Relationship;

		internal static readonly Guid PELDAREX_SendMail_UI_SendHelperForWorkItem_Relationship;

		internal static readonly Guid System_WorkItem_TroubleTicketHasActionLog_Relationship;

		internal static readonly Guid IncidentStatusEnum_Active_Pending_Enum;

		internal static readonly Guid System_WorkItem_Incident_Class;

		public static readonly Regex TargetPathRegularExpression;

		static Constants()
		{
			// Matches a token that starts with '$Context/' in any letter case, continues over one
			// or more characters that are neither '$' nor '<', and ends at '$' or at '</'. The
			// terminator is inside the Expression group, so in 'Hi $Context/Name$!' the group is
			// '$Context/Name$', and in '<b>$Context/Name</b>' it is '$Context/Name</'.
			Constants.ContextPathRegularExpression = new Regex("(?<Expression>(\\$[Cc][Oo][Nn][Tt][Ee][Xx][Tt]/([^$<])+)(\\$|</))", RegexOptions.Compiled);
			// Matches a bare property token of letters and digits between '?$' and '$?', such as
			// '?$DisplayName$?'; no other characters are allowed inside it.
			Constants.GenericPropertyExpression = new Regex("(?<Expression>(\\?\\$[a-zA-Z0-9]+\\$\\?))", RegexOptions.Compiled);
			// Anchored at both ends, so the whole string must be one Guid in 8-4-4-4-12 hex
			// groups. The opening brace and the closing brace are each tested as optional on their
			// own.
			Constants.GuidExpression = new Regex("^(\\{){0,1}[0-9a-fA-F]{8}\\-[0-9a-fA-F]{4}\\-[0-9a-fA-F]{4}\\-[0-9a-fA-F]{4}\\-[0-9a-fA-F]{12}(\\}){0,1}$", RegexOptions.Compiled);
			// The standard 'D' format writes a Guid as 32 hex digits in hyphenated groups, without
			// braces.
			Constants.GuidFormatString = "D";
			Constants.localHost = "localhost";
			// Composite format string: formatting it with 'Mail' yields Name = 'Mail'.
			Constants.nameCriteria = "Name = '{0}'";
			// Must stay equal to the group name written inside every regex in this class, or
			// looking up the match group by this name returns an unsuccessful group.
			Constants.RegExGroupName = "Expression";
			// Case-sensitive, unlike the context pattern. It requires exactly one
			// '$Context/Path...$' segment directly followed by a '?$name$?' token, so
			// '$Context/Path[X]$?$Id$?' matches as a whole, while '$Context/Path[X]$' on its own
			// does not.
			Constants.RelatedInstanceGenericPropertyExpression = new Regex("(?<Expression>(\\$Context/Path[^$]+\\$){1}(\\?\\$[a-zA-Z0-9]+\\$\\?))", RegexOptions.Compiled);
			// Name of the wrapper element that TestNotificationTemplateTask places around subject
			// and body text, so that several sibling elements form one well-formed document.
			Constants.Root = "Root";
			// Matches a property token attached straight to the context prefix, as in
			// '$Context/?$Id$?'.
			Constants.SeedGenericPropertyExpression = new Regex("(?<Expression>(\\$Context/\\?\\$[a-zA-Z0-9]+\\$\\?))", RegexOptions.Compiled);
			Constants.SMTP = "SMTP";
			Constants.System_Notification_Endpoint_Class = new Guid("C08E20E3-C0FE-66B8-8C12-BCC1F3F11D5D");
			Constants.System_Notification_Endpoint_Property_ChannelName_Reference = new Guid("57DEED7F-BAC3-9044-81A3-1DA00A5C044E");
			Constants.System_Notification_Endpoint_Property_TargetAddress_Reference = new Guid("0E6323BC-55F2-EED8-1B6A-A5100417500B");
			// TestNotificationTemplateTask uses this as an indexer key on a template-built object
			// to read the message body text. The subject, seed class and HTML flag keys are used
			// the same way.
			Constants.System_Notification_Template_Property_Content_Reference = new Guid("F9292EB1-33BA-04F2-7983-E63104A535B2");
			Constants.System_Notification_Template_Property_Encoding_Reference = new Guid("D7FCD89B-4476-3412-BC48-F3D3D86C89B0");
			Constants.System_Notification_Template_Property_Sender_Reference = new Guid("674BE430-CA1A-65ED-78E6-76B0677F10B5");
			Constants.System_Notification_Template_SMTP_Property_IsBodyHtml_Reference = new Guid("3E3EADD4-F558-12E7-067B-A2C9B08A1386");
			Constants.System_Notification_Template_SMTP_Property_Priority_Reference = new Guid("26375C85-499E-D5D9-5AF5-7DBF02BBAC35");
			Constants.System_Notification_Template_SMTP_Property_SeedClass_Reference = new Guid("121ACBFD-2B26-17C6-FA91-4AE72F595846");
			Constants.System_Notification_Template_SMTP_Property_Subject_Reference = new Guid("EA0FC320-A749-D424-662E-798C87B15C66");
			Constants.System_Notification_Template_SMTP_Reference = new Guid("0814D9A7-8332-A5DF-2EC8-34D07F3D40DB");
			Constants.System_UserPreference_Localization_Class = new Guid("EFA8BBD3-3FA4-2F37-D0D5-7A6BF53BE7C8");
			Constants.System_UserPreference_Localization_LocaleID = new Guid("620C28F9-3EE0-6686-9DE8-AE71FF1BFBEC");
			Constants.System_UserPreference_Localization_Timezone = new Guid("664C0D5A-D0C0-93FC-70B1-08EB88CAF14D");
			Constants.System_User_Class = new Guid("943D298F-D79A-7A29-A335-8833E582D252");
			Constants.System_Notification_Channel_SMTP_Class = new Guid("AB15D533-0D6F-190C-D682-6B16534164AB");
			Constants.System_Notification_SMTPConfigurationSource_Class = new Guid("D928B34E-7B52-2A2A-D100-74CB58EB365A");
			Constants.System_FileAttachment_Class = new Guid("68a35b6d-ca3d-8d90-f93d-248ceff935c0");
			Constants.System_FileAttachment_Content_Reference = new Guid("88aee6e7-0df7-2c06-a92d-8589864781d6");
			Constants.System_WorkItem_TroubleTicket_ActionLog_Class = new Guid("dbb6a632-0a7e-cef8-1fc9-405d5cd4d911");
			Constants.System_WorkItem_ActionLogEnum_EmailSent_Enum = new Guid("15e86d4a-1b55-01be-c9fa-660a3cb3fc26");
			Constants.PELDAREX_SendMail_UI_SendHelpCreatedByUser_Relationship = new Guid("e2afa1c9-9054-2d15-0083-58e246e947a5");
			Constants.PELDAREX_SendMail_UI_SendHelperForWorkItem_Relationship = new Guid("0c766e49-5710-c1b3-5a24-1d635ad04cbd");
			Constants.System_WorkItem_TroubleTicketHasActionLog_Relationship = new Guid("a860c62e-e675-b121-f614-e52fcbd9ef2c");
			Constants.IncidentStatusEnum_Active_Pending_Enum = new Guid("b6679968-e84e-96fa-1fec-8cd4ab39c3de");
			Constants.System_WorkItem_Incident_Class = new Guid("a604b942-4c7b-2fb2-28dc-61dc6f465c68");
			// Same shape as the context pattern, but for '$Target/' in any letter case:
			// '$Target/Address$' yields the group '$Target/Address$'.
			Constants.TargetPathRegularExpression = new Regex("(?<Expression>(\\$[Tt][Aa][Rr][Gg][Ee][Tt]/([^$<])+)(\\$|</))", RegexOptions.Compiled);
		}
	}
}
