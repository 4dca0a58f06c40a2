/*
 * The main window: a tree of the samples grouped by category, the chosen entry's description
 * above the panel that hosts its sample, and a Run designer command for the samples that have a
 * designer.
 */
using System;
using System.Windows.Forms;
using PerpetuumSoft.Examples.Charts;

namespace SamplesCenter
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView samplesTreeView;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Panel hostPanel;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton runDesignerButton;

		public MainForm()
		{
			InitializeComponent();

			// Categories get a null control type, so choosing one shows only its description;
			// AddNode returns each category node so the samples after it can be added beneath it.
			TreeNode elements = AddNode(null, "Elements", null, "Samples of the elements an instrument is built of.");
			AddNode(elements, "Ticks", typeof(SamplesCenter.Elements.TicksControl),
				"Ticks of a scale: edit the Ticks1 element of the left gauge in the grid beside it; the right gauge is a finished sample.");
			TreeNode functionality = AddNode(null, "Functionality", null, "Samples of what the instrument widget can do.");
			AddNode(functionality, "Expressions", typeof(SamplesCenter.Functionality.ExpressionsSampleControl),
				"A gauge whose parts are driven by expressions; the link opens the instrument designer on a copy of the gauge.");
			AddNode(functionality, "Hit test", typeof(SamplesCenter.Functionality.GetHitTestControl),
				"Move the pointer over the gauge to name the element under it; press to edit that element in the grid.");
			TreeNode charts = AddNode(null, "Charts", null, "Samples of chart elements.");
			AddNode(charts, "Custom labels", typeof(PerpetuumSoft.Examples.Charts.ChartsElementsUsing.CustomLabelsExample),
				"A custom label scale on a sales chart: the boxes above set its docking, limits, label distance, padding and text angle.");
			// Expanded once here so every sample is visible without opening its category first.
			samplesTreeView.ExpandAll();
		}

		#region Designer generated code
		/// <summary>
		/// Docking is laid out from the last control added to the first. So toolStrip1 takes the
		/// top edge across the full width, the tree takes the left side below it, and the splitter
		/// sits beside the tree. The label then takes the top of what remains and hostPanel fills
		/// the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.samplesTreeView = new System.Windows.Forms.TreeView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.hostPanel = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.runDesignerButton = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// samplesTreeView
			// 
			this.samplesTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.samplesTreeView.HideSelection = false;
			this.samplesTreeView.Name = "samplesTreeView";
			this.samplesTreeView.Size = new System.Drawing.Size(180, 500);
			this.samplesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.samplesTreeView_AfterSelect);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter1.Name = "splitter1";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Padding = new System.Windows.Forms.Padding(4);
			this.descriptionLabel.Size = new System.Drawing.Size(800, 40);
			// 
			// hostPanel
			// 
			this.hostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hostPanel.Name = "hostPanel";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.runDesignerButton});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// runDesignerButton
			// 
			this.runDesignerButton.Enabled = false;
			this.runDesignerButton.Name = "runDesignerButton";
			this.runDesignerButton.Text = "Run designer";
			this.runDesignerButton.Click += new System.EventHandler(this.runDesignerButton_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(1180, 560);
			this.Controls.Add(this.hostPanel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.samplesTreeView);
			this.Controls.Add(this.toolStrip1);
			this.Name = "MainForm";
			this.Text = "Samples Center";
			this.toolStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// A null parent makes a top-level node; the tag carries the control type and description
		/// that AfterSelect reads back.
		/// </summary>
		private TreeNode AddNode(TreeNode parent, string text, Type controlType, string description)
		{
			TreeNode node = new TreeNode(text);
			node.Tag = new NodeTag(controlType, description);
			(parent == null ? samplesTreeView.Nodes : parent.Nodes).Add(node);
			return node;
		}

		private void samplesTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// A category has no panel, so it shows just its description.
			NodeTag tag = (NodeTag)e.Node.Tag;
			UserControl control = tag.GetControl();
			descriptionLabel.Text = tag.Description;
			// Cleared before adding, so the panel holds at most one sample and a category leaves
			// it empty.
			hostPanel.Controls.Clear();
			if (control != null)
				hostPanel.Controls.Add(control);
			// runDesignerButton_Click casts the panel's first control to BaseUserControl, so the
			// button has to be disabled whenever that cast could fail, including after a category
			// is chosen.
			runDesignerButton.Enabled = control is BaseUserControl;
		}

		private void runDesignerButton_Click(object sender, System.EventArgs e)
		{
			((BaseUserControl)hostPanel.Controls[0]).RunDesigner();
		}
	}
}
