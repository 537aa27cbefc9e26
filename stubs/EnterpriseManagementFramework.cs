// Stand-in for the Service Manager management server (a management group held in memory); not Microsoft's code.
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using System;
using System.Collections.Generic;

namespace Microsoft.EnterpriseManagement.EnterpriseManagementFramework
{
	public interface IManagementGroupSession
	{
		EnterpriseManagementGroup ManagementGroup { get; }
	}

	public class EnterpriseManagementGroup
	{
		internal readonly List<ManagementPackClass> Classes = new List<ManagementPackClass>();

		public TemplateStore Templates { get; } = new TemplateStore();

		public EntityObjectStore EntityObjects { get; } = new EntityObjectStore();

		public void AddClass(ManagementPackClass managementPackClass)
		{
			this.Classes.Add(managementPackClass);
		}

		public void AddObject(EnterpriseManagementObject managementObject)
		{
			this.EntityObjects.All.Add(managementObject);
		}

		public void AddTemplate(ManagementPackObjectTemplate template)
		{
			this.Templates.All.Add(template);
		}
	}

	public class TemplateStore
	{
		internal readonly List<ManagementPackObjectTemplate> All = new List<ManagementPackObjectTemplate>();

		public ManagementPackObjectTemplate GetObjectTemplate(Guid id)
		{
			return this.All.Find(template => template.Id == id) ?? throw new KeyNotFoundException("No template " + id);
		}
	}

	public class EntityObjectStore
	{
		internal readonly List<EnterpriseManagementObject> All = new List<EnterpriseManagementObject>();

		/// <summary>
		/// options is ignored in this stub, whereas in the SDK it decides how the object's
		/// properties are retrieved.
		/// </summary>
		public T GetObject<T>(Guid id, ObjectQueryOptions options) where T : EnterpriseManagementObject
		{
			return (T)this.All.Find(managementObject => managementObject.Id == id) ?? throw new KeyNotFoundException("No object " + id);
		}
	}
}
