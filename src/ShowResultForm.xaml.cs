/*
 * Shows a rendered notification in a window: the subject in a text box, the text in a source box
 * and, in HTML mode, the same text in an embedded browser tab that is hidden otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace obsaLin.NotificationTemplateTester
{
	public partial class ShowResultForm : Window
	{
		public bool IsHtmlFormat
		{
			get
			{
				// HTML mode is read back from the browser tab's visibility, so setting it also
				// decides how the Message setter behaves.
				return this.tabHTMLText.Visibility == System.Windows.Visibility.Visible;
			}
			set
			{
				if (value)
				{
					this.tabHTMLText.Visibility = System.Windows.Visibility.Visible;
					this.tabSource.Header = "Source";
					return;
				}
				this.tabHTMLText.Visibility = System.Windows.Visibility.Collapsed;
				this.tabSource.Header = "Plain text";
			}
		}

		public string Message
		{
			get
			{
				return "";
			}
			set
			{
				if (this.IsHtmlFormat)
				{
					this.boxBrowser.NavigateToString(value);
				}
				this.boxSource.Text = value;
			}
		}

		public string Subject
		{
			get
			{
				return this.boxSubject.Text;
			}
			set
			{
				this.boxSubject.Text = value;
			}
		}

		public ShowResultForm(bool IsHtmlMode, string Subject, string Message)
		{
			this.InitializeComponent();
			if (!IsHtmlMode)
			{
				this.tabHTMLText.Visibility = System.Windows.Visibility.Collapsed;
				this.tabSource.Header = "Plain text";
				// The browser tab is collapsed here, so the source tab is selected to show the
				// text.
				this.tabSource.IsSelected = true;
			}
			else
			{
				this.tabHTMLText.Visibility = System.Windows.Visibility.Visible;
				this.tabSource.Header = "Source";
				// Prepends a head that declares UTF-8 before handing the string to the browser.
				this.boxBrowser.NavigateToString("<head><meta http-equiv='Content-Type' content='text/html;charset=UTF-8'></head>" + Message);
			}
			this.boxSubject.Text = Subject;
			this.boxSource.Text = Message;
		}
	}
}
