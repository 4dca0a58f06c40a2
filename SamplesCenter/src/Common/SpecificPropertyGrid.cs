/*
 * A property grid that lists, for the object it is given, only the properties that the
 * FilterProperty handlers leave included. The grid is handed a descriptor of the object whose
 * properties still read and write the object itself.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SamplesCenter.Common
{
	public delegate void FilterPropertyEventHandler(object sender, FilterPropertyEvantArgs e);

	public class FilterPropertyEvantArgs : EventArgs
	{
		private PropertyDescriptor propertyDescriptor;
		private bool include = true;

		public FilterPropertyEvantArgs(PropertyDescriptor propertyDescriptor)
		{
			this.propertyDescriptor = propertyDescriptor;
		}

		public PropertyDescriptor PropertyDescriptor { get { return propertyDescriptor; } }

		/// <summary>
		/// True unless a handler leaves the property out.
		/// </summary>
		public bool Include { get { return include; } set { include = value; } }
	}

	public class SpecificPropertyGrid : PropertyGrid
	{
		private object selectedObject;

		public event FilterPropertyEventHandler FilterProperty;

		public new object SelectedObject
		{
			get { return selectedObject; }
			set
			{
				selectedObject = value;
				base.SelectedObject = value == null ? null : new FilteredDescriptor(this, value);
			}
		}

		private bool Include(PropertyDescriptor property)
		{
			FilterPropertyEvantArgs e = new FilterPropertyEvantArgs(property);
			if (FilterProperty != null)
				FilterProperty(this, e);
			return e.Include;
		}

		private class FilteredDescriptor : CustomTypeDescriptor
		{
			private SpecificPropertyGrid grid;
			private object target;

			public FilteredDescriptor(SpecificPropertyGrid grid, object target)
				: base(TypeDescriptor.GetProvider(target).GetTypeDescriptor(target))
			{
				this.grid = grid;
				this.target = target;
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>().Where(grid.Include).ToArray());
			}

			public override object GetPropertyOwner(PropertyDescriptor pd)
			{
				return target;
			}
		}
	}
}
