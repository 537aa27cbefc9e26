// Stand-in for the Service Manager SDK's objects (Microsoft.EnterpriseManagement.Common), held in memory; not Microsoft's code.
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.EnterpriseManagementFramework;
using System;
using System.Collections.Generic;

namespace Microsoft.EnterpriseManagement.Common
{
	public class EnterpriseManagementObject
	{
		public EnterpriseManagementObject(ManagementPackClass managementPackClass)
		{
			this.Class = managementPackClass;
		}

		public Guid Id { get; } = Guid.NewGuid();

		public ManagementPackClass Class { get; }

		public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
	}

	public class CreatableEnterpriseManagementObject
	{
		private readonly ManagementPackObjectTemplate template;

		/// <summary>
		/// The management group argument is ignored in this stub, unlike the SDK's class, which
		/// creates the object in that group.
		/// </summary>
		public CreatableEnterpriseManagementObject(EnterpriseManagementGroup managementGroup, ManagementPackObjectTemplate template)
		{
			this.template = template;
		}

		public PropertyValue this[Guid propertyId]
		{
			get
			{
				object value;
				return new PropertyValue(this.template.Values.TryGetValue(propertyId, out value) ? value : null);
			}
		}
	}

	public class PropertyValue
	{
		public PropertyValue(object value)
		{
			this.Value = value;
		}

		public object Value { get; }
	}

	public class ObjectQueryOptions
	{
		public static ObjectQueryOptions Default { get; } = new ObjectQueryOptions();
	}
}
