/*
 * Stand-in for the outside instrument designer: a list of the instrument and its elements, a
 * property grid over the one chosen, and OK and Cancel buttons.
 */
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms.Design
{
	/// <summary>
	/// Lists the instrument followed by its elements and selects the instrument. It shows the
	/// chosen item in a plain PropertyGrid, and OK and Cancel set the dialog result.
	/// </summary>
	public class DesignerForm : Form
	{
		private Instrument instrument;
		private ListBox elementsListBox = new ListBox();
		private PropertyGrid propertyGrid = new PropertyGrid();

		public DesignerForm()
		{
			Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
			buttonsPanel.Controls.AddRange(new Control[] { cancelButton, okButton });
			elementsListBox.Dock = DockStyle.Left;
			elementsListBox.DisplayMember = "Name";
			elementsListBox.SelectedIndexChanged += delegate { propertyGrid.SelectedObject = elementsListBox.SelectedItem; };
			propertyGrid.Dock = DockStyle.Fill;
			Controls.AddRange(new Control[] { propertyGrid, elementsListBox, buttonsPanel });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			Text = "Designer";
			Size = new System.Drawing.Size(500, 400);
		}

		public Instrument Instrument
		{
			get { return instrument; }
			set
			{
				instrument = value;
				elementsListBox.Items.Clear();
				elementsListBox.Items.Add(value);
				elementsListBox.Items.AddRange(value.Elements.ToArray());
				elementsListBox.SelectedIndex = 0;
			}
		}
	}
}
