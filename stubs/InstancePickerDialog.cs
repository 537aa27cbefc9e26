// Stand-in for the Service Manager console's instance picker: it lists the objects on the console and reads the number typed; not Microsoft's code.
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.EnterpriseManagementFramework;
using Microsoft.EnterpriseManagement.UI.DataModel;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Microsoft.EnterpriseManagement.UI.WpfControls
{
	public class InstancePickerDialog
	{
		private readonly Guid classId;

		public InstancePickerDialog(Guid classId)
		{
			this.classId = classId;
		}

		public SelectionMode SelectionMode { get; set; }

		public IList<IDataItem> PickedInstances { get; } = new List<IDataItem>();

		// True when an object was picked; false for an empty or unknown answer, as Cancel.
		public bool? ShowDialog()
		{
			EnterpriseManagementGroup group = FrameworkServices.GetService<IManagementGroupSession>().ManagementGroup;
			List<EnterpriseManagementObject> objects = group.EntityObjects.All.FindAll(managementObject => managementObject.Class.Id == this.classId);
			List<object> ids = objects.ConvertAll(managementObject =>
			{
				object id;
				managementObject.Values.TryGetValue("Id", out id);
				return id;
			});
			for (int i = 0; i < objects.Count; i++)
			{
				Console.WriteLine("{0}: {1}", i + 1, ids[i]);
			}
			Console.Write("Number of the object: ");
			int number;
			if (!int.TryParse(Console.ReadLine(), out number) || number < 1 || number > objects.Count)
			{
				return false;
			}
			DataItem item = new DataItem();
			item.Values["$Id$"] = objects[number - 1].Id;
			item.Values["Id"] = ids[number - 1];
			this.PickedInstances.Add(item);
			return true;
		}

		private class DataItem : IDataItem
		{
			public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

			public object this[string propertyName]
			{
				get { return this.Values[propertyName]; }
			}
		}
	}
}
