// Stand-in for the Service Manager SDK's management pack types (Microsoft.EnterpriseManagement.Configuration); not Microsoft's code.
using System;
using System.Collections.Generic;

namespace Microsoft.EnterpriseManagement.Configuration
{
	public class ManagementPack
	{
	}

	public class ManagementPackClass
	{
		public ManagementPackClass(string name)
		{
			this.Name = name;
		}

		public Guid Id { get; } = Guid.NewGuid();

		public string Name { get; }
	}

	public class ManagementPackObjectTemplate
	{
		private readonly ManagementPack managementPack;

		public ManagementPackObjectTemplate(ManagementPack managementPack)
		{
			this.managementPack = managementPack;
		}

		public Guid Id { get; } = Guid.NewGuid();

		public string DisplayName { get; set; }

		// The values that the template sets, keyed by the property's Guid.
		public IDictionary<Guid, object> Values { get; } = new Dictionary<Guid, object>();

		public ManagementPack GetManagementPack()
		{
			return this.managementPack;
		}
	}
}
