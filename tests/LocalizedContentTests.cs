/*
 * Checks GetLocalizedContent on a body built as ExecuteCommand builds one. The culture's language
 * yields its element, and a culture with no element or a null culture yields null. Load runs the
 * non-public AdjustXml by reflection and puts its result under a Constants.Root element.
 */
using System.Globalization;
using System.Reflection;
using System.Xml;
using Xunit;

namespace obsaLin.NotificationTemplateTester.Tests
{
	public class LocalizedContentTests : TestNotificationTemplateTask
	{
		// The document as ExecuteCommand builds it from a stored template value.
		private XmlDocument Load(string stored)
		{
			// The test class derives from the task, so the method can be invoked on this.
			MethodInfo adjustXml = typeof(TestNotificationTemplateTask).GetMethod("AdjustXml", BindingFlags.NonPublic | BindingFlags.Instance);
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement(Constants.Root);
			document.AppendChild(root);
			root.InnerXml = (string)adjustXml.Invoke(this, new object[] { stored });
			return document;
		}

		[Fact]
		public void GivesTheTextOfTheCulturesLanguageOnly()
		{
			XmlDocument body = this.Load("<1033>&lt;b&gt;Hello&lt;/b&gt; $Context/Property[Type='X']/Title$</1033><1031>Hallo</1031>");

			Assert.Equal("<b>Hello</b> $Context/Property[Type='X']/Title$", this.GetLocalizedContent(new CultureInfo("en-US"), body).InnerText);
			Assert.Equal("Hallo", this.GetLocalizedContent(new CultureInfo("de-DE"), body).InnerText);
			// fr-FR has no element in the body, so the result is null rather than another
			// language's text.
			Assert.Null(this.GetLocalizedContent(new CultureInfo("fr-FR"), body));
			Assert.Null(this.GetLocalizedContent(null, body));
		}
	}
}
