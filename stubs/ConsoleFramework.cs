// Stand-in for the Service Manager console's framework (Microsoft.EnterpriseManagement.ConsoleFramework and UI.*); not Microsoft's code.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.EnterpriseManagement.ConsoleFramework
{
	public class NavigationModelNodeBase
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public object this[string key]
		{
			get { return this.values[key]; }
			set { this.values[key] = value; }
		}
	}

	public class NavigationModelNodeTask
	{
	}

	// The services that the host registered.
	public static class FrameworkServices
	{
		private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public static void AddService<T>(T service)
		{
			services[typeof(T)] = service;
		}

		public static T GetService<T>()
		{
			return (T)services[typeof(T)];
		}
	}

	public static class UIThreadFactory
	{
		// The culture of the user's preferences, null where the user set none.
		public static CultureInfo UserCulture { get; set; }

		public static CultureInfo CurrentUICulture
		{
			get { return CultureInfo.CurrentUICulture; }
		}
	}
}

namespace Microsoft.EnterpriseManagement.UI.DataModel
{
	public interface IDataItem
	{
		object this[string propertyName] { get; }
	}
}

namespace Microsoft.EnterpriseManagement.UI.SdkDataAccess
{
	using Microsoft.EnterpriseManagement.ConsoleFramework;

	public abstract class ConsoleCommand
	{
		public abstract void ExecuteCommand(IList<NavigationModelNodeBase> nodes, NavigationModelNodeTask task, ICollection<string> parameters);
	}
}
