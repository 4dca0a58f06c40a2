/*
 * A combo box item that keeps a value's name for parsing and shows its description.
 */
namespace PerpetuumSoft.Examples.Charts
{
	public class EnumValue
	{
		private string name;
		private string description;

		public EnumValue(string name, string description)
		{
			this.name = name;
			this.description = description;
		}

		public string Name { get { return name; } }

		public string Description { get { return description; } }

		public override string ToString()
		{
			return description;
		}
	}
}
