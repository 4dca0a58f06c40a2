/*
 * One test for each sample and for the main window, run through the controls as the main window builds them.
 * Private fields and handlers are reached by reflection; a timer answers the modal windows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PerpetuumSoft.Charts.Windows.Forms;
using PerpetuumSoft.Examples.Charts.ChartsElementsUsing;
using PerpetuumSoft.Framework.Serialization;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using SamplesCenter;
using SamplesCenter.Elements;
using SamplesCenter.Functionality;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// The assembly attribute above runs these tests one at a time, because AnswerNextDialog closes
	/// whichever modal form is open in the process.
	/// </summary>
	public class SamplesTests
	{
		/// <summary>
		/// With these flags GetField finds private fields declared on the owner's runtime type, not
		/// those of its base classes; an unknown name gives null and so a NullReferenceException.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static void Call(object owner, string name, params object[] arguments)
		{
			owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
		}

		/// <summary>
		/// Showing the form creates the control's handle and raises its Load event; disposing the
		/// returned form also disposes the hosted control.
		/// </summary>
		private static Form Show(Control control)
		{
			Form form = new Form();
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			return form;
		}

		/// <summary>
		/// Closes the next modal window with the given result; the list gets its caption.
		/// </summary>
		private static List<string> AnswerNextDialog(DialogResult result)
		{
			List<string> captions = new List<string>();
			// A Windows Forms timer ticks on the UI thread, which ShowDialog keeps pumping, so the
			// tick runs while the caller is blocked in the modal call. That is why this is called
			// before the action that opens the dialog. The timer is disposed on its first find, so
			// it answers one dialog only.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog != null)
				{
					timer.Dispose();
					captions.Add(dialog.Text);
					dialog.DialogResult = result;
				}
			};
			timer.Start();
			return captions;
		}

		[Fact]
		public void MainWindowOpensEachSampleAndRunsTheChartDesigner()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				TreeView tree = Field<TreeView>(form, "samplesTreeView");
				Panel host = Field<Panel>(form, "hostPanel");
				ToolStripButton runDesigner = Field<ToolStripButton>(form, "runDesignerButton");
				// Only second-level nodes are visited, so categories are skipped. Each selection
				// raises AfterSelect, which has to leave exactly one control in the panel and
				// enable Run designer for Custom labels alone.
				foreach (TreeNode sample in tree.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()))
				{
					tree.SelectedNode = sample;
					Assert.Single(host.Controls);
					Assert.Equal(sample.Text == "Custom labels", runDesigner.Enabled);
				}
				tree.SelectedNode = tree.Nodes[0];
				Assert.Empty(host.Controls);

				// Third category, first sample: Custom labels, in the order the main window's
				// constructor adds them.
				tree.SelectedNode = tree.Nodes[2].Nodes[0];
				ChartViewer viewer = Field<ChartViewer>(host.Controls[0], "chartViewer1");
				PerpetuumSoft.Charts.Chart chart = viewer.Chart;
				// Cancel has to keep the very same Chart object. OK has to replace it with another
				// object, and since nothing is edited between the two, the copy's XML matches the
				// original's.
				AnswerNextDialog(DialogResult.Cancel);
				runDesigner.PerformClick();
				Assert.Same(chart, viewer.Chart);
				AnswerNextDialog(DialogResult.OK);
				runDesigner.PerformClick();
				Assert.NotSame(chart, viewer.Chart);
				Assert.Equal(XSerializationManager.Write(chart), XSerializationManager.Write(viewer.Chart));
			}
		}

		[Fact]
		public void TicksGridHidesGeneralPropertiesAndEditsRepaintTheGauge()
		{
			TicksControl control = new TicksControl();
			using (Show(control))
			{
				IndicatorWidget widget = Field<IndicatorWidget>(control, "indicatorWidget1");
				// The siblings of the selected grid item are the properties listed with it. They
				// are sorted before comparing, so grid order does not matter, and Name, Visible,
				// Style and Active are expected to be left out.
				GridItemCollection shown = Field<PropertyGrid>(control, "propertyGrid1").SelectedGridItem.Parent.GridItems;
				Assert.Equal(new[] { "Bounds", "Count", "Length", "Location", "Size" }, shown.Cast<GridItem>().Select(i => i.Label).OrderBy(n => n));

				bool repainted = false;
				widget.Invalidated += delegate { repainted = true; };
				// Set through the grid's property descriptor rather than the Count setter, because
				// only the descriptor's SetValue raises the value-changed handlers that
				// IndicatorWidget hooked to invalidate itself.
				shown["Count"].PropertyDescriptor.SetValue(widget.Instrument.GetByName("Ticks1"), 4);
				Assert.Equal(4, ((Ticks)widget.Instrument.GetByName("Ticks1")).Count);
				Assert.True(repainted);
			}
		}

		[Fact]
		public void ExpressionsDesignerOkTakesTheEditedCopyAndCancelKeepsTheGauge()
		{
			ExpressionsSampleControl control = new ExpressionsSampleControl();
			using (Show(control))
			{
				IndicatorWidget widget = Field<IndicatorWidget>(control, "widget11");
				Instrument instrument = widget.Instrument;
				AnswerNextDialog(DialogResult.Cancel);
				Call(control, "runDesignerLinkLabel_LinkClicked", null, null);
				Assert.Same(instrument, widget.Instrument);
				AnswerNextDialog(DialogResult.OK);
				Call(control, "runDesignerLinkLabel_LinkClicked", null, null);
				Assert.NotSame(instrument, widget.Instrument);
				Assert.Equal(XSerializationManager.Write(instrument), XSerializationManager.Write(widget.Instrument));
			}
		}

		[Fact]
		public void HitTestNamesTheElementUnderThePointerAndPressSelectsIt()
		{
			GetHitTestControl control = new GetHitTestControl();
			using (Show(control))
			{
				IndicatorWidget widget = Field<IndicatorWidget>(control, "widget11");
				Label infoLabel = Field<Label>(control, "infoLabel");
				Element slider = widget.Instrument.GetByName("Slider1");
				// Five pixels inside the slider's top-left corner, so GetElementAt returns the
				// slider unless a later visible element also covers that point.
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, slider.Location.X + 5, slider.Location.Y + 5, 0);
				Call(control, "widget11_MouseMove", widget, e);
				Assert.Contains("'Slider'", infoLabel.Text);
				Assert.Contains("'Slider1'", infoLabel.Text);
				Call(control, "widget11_MouseDown", widget, e);
				Assert.Same(slider, Field<SamplesCenter.Common.SpecificPropertyGrid>(control, "propertyGrid1").SelectedObject);
				Call(control, "widget11_MouseLeave", widget, null);
				Assert.Equal("", infoLabel.Text);
			}
		}

		[Fact]
		public void CustomLabelsChartHoldsEachRowAndTheBoxesSetItsScale()
		{
			CustomLabelsExample sample = new CustomLabelsExample();
			using (Show(sample))
			{
				ChartViewer viewer = Field<ChartViewer>(sample, "chartViewer1");
				Assert.Equal(Field<System.Data.DataTable>(sample, "SalesByYears").Rows.Count, Field<List<double>>(viewer, "values").Count);
				CustomLabels scale = (CustomLabels)viewer.Chart.GetByName("CustomLabels");
				Field<ComboBox>(sample, "dockComboBox").SelectedIndex = 2;
				Assert.Equal(ScaleDocking.Right, scale.Dock);

				ComboBox minLimit = Field<ComboBox>(sample, "minLimitComboBox");
				// A percentage limit: 0% gives min + (max - min) * 0 / 100, the low end of the
				// data's range.
				minLimit.Text = "0%";
				Assert.Equal("0%", scale.MinLimit.ToString());
				// Registered before the bad text is set, because that set blocks while the error
				// window is modal. "abc" makes SmartValue.Parse throw, and the sample is expected
				// to show a window captioned Exception and put back the last valid text.
				List<string> captions = AnswerNextDialog(DialogResult.OK);
				minLimit.Text = "abc";
				Assert.Equal(new[] { "Exception" }, captions);
				Assert.Equal("0%", minLimit.Text);
			}
		}
	}
}
