/*
 * Holds a tree entry's description and builds its panel from the stored type on the first
 * GetControl call, caching it so later calls return the same instance.
 */
using System;
using System.Windows.Forms;

namespace SamplesCenter
{
	public class NodeTag
	{
		private Type controlType;
		private UserControl control;
		private string description;

		public NodeTag(Type controlType, string description)
		{
			this.controlType = controlType;
			this.description = description;
		}

		public UserControl GetControl()
		{
			// A null panel is never cached, so entries without a type run this check again on
			// every call.
			if (control == null)
			{
				if (controlType != null)
				{
					control = Activator.CreateInstance(controlType) as UserControl;
					// Fill docking makes the panel take up its whole host area.
					control.Dock = DockStyle.Fill;
				}
			}
			return control;
		}

		public string Description { get { return description; } }
	}
}
