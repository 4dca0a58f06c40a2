/*
 * Shows a gauge beside a property grid and reports, on every mouse move, which gauge element lies
 * under the pointer, writing its coordinates, type name and name into infoLabel. A mouse press
 * puts the element under the pointer into the grid, the grid's filter hides six general
 * properties, and each edited value makes the gauge repaint. Leaving the gauge clears the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PerpetuumSoft.Framework.Localization;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms.Design;
using SamplesCenter.Common;

namespace SamplesCenter.Functionality
{
	/// <summary>
	/// Summary description for GetHitTestControl.
	/// </summary>
	public class GetHitTestControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Gauge that is hit-tested; its instrument is loaded from the control's resources.
		/// </summary>
		private IndicatorWidget widget11;
		/// <summary>
		/// Shows the element last pressed on in widget11.
		/// </summary>
		private SamplesCenter.Common.SpecificPropertyGrid propertyGrid1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label infoLabel;
		private PerpetuumSoft.Framework.Localization.LocalizationProvider lp;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public GetHitTestControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetHitTestControl));
			this.widget11 = new IndicatorWidget();
			this.propertyGrid1 = new SamplesCenter.Common.SpecificPropertyGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.infoLabel = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lp = new PerpetuumSoft.Framework.Localization.LocalizationProvider(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// widget11
			// 
			this.widget11.Cursor = System.Windows.Forms.Cursors.Default;
			this.widget11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.widget11.HideFocusRectangle = true;
			this.widget11.Increment = 1;
			this.widget11.InstrumentationStream = resources.GetString("widget11.InstrumentationStream");
			this.widget11.Location = new System.Drawing.Point(3, 16);
			this.widget11.Maximum = 50;
			this.widget11.Minimum = 0;
			this.widget11.Name = "widget11";
			this.widget11.Size = new System.Drawing.Size(446, 353);
			this.widget11.SliderName = "Slider1";
			this.widget11.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACEAACRAACDAACHAACOAA}";
			this.widget11.TabIndex = 18;
			this.widget11.Value = 28.86026693932512;
			this.widget11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widget11_MouseDown);
			this.widget11.MouseLeave += new System.EventHandler(this.widget11_MouseLeave);
			this.widget11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.widget11_MouseMove);
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
			this.lp.SetLocalization(this.propertyGrid1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																									  }));
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(452, 0);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(212, 440);
			this.propertyGrid1.TabIndex = 19;
			this.propertyGrid1.ToolbarVisible = false;
			this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
			this.propertyGrid1.FilterProperty += new SamplesCenter.Common.FilterPropertyEventHandler(this.propertyGrid1_FilterProperty);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.infoLabel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.groupBox1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																								}));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(452, 68);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			// 
			// infoLabel
			// 
			this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.infoLabel, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																							   }));
			this.infoLabel.Location = new System.Drawing.Point(3, 16);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(446, 49);
			this.infoLabel.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.widget11);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.groupBox2, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																								}));
			this.groupBox2.Location = new System.Drawing.Point(0, 68);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(452, 372);
			this.groupBox2.TabIndex = 21;
			this.groupBox2.TabStop = false;
			// 
			// lp
			// 
			this.lp.SetLocalization(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																				   }));
			// 
			// GetHitTestControl
			// 
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.propertyGrid1);
			this.lp.SetLocalization(this, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																							  }));
			this.Name = "GetHitTestControl";
			this.Size = new System.Drawing.Size(664, 440);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		///Ocurs when the GetHitTestControl is loaded. Localizes all UI strings.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Applies the localization bindings after base.OnLoad has raised Load.
			lp.Localize();
		}

		private void widget11_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			// Hit-tests in widget client coordinates; for a pointer at (10, 20) the label reads X
			// = 10 : Y = 20 followed by the type and name of the element found there.
			Element element = widget11.GetElementAt (e.X, e.Y);
			// Captions are fetched on each move, so they follow the current language.
			string elementType = Language.CurrentLanguage.GetString("Instrumentation.SamplesCenter", "ElementType", "Element type");
			string elementName = Language.CurrentLanguage.GetString("Instrumentation.SamplesCenter", "ElementName", "Element name");
			infoLabel.Text = String.Format (" X = {0} : Y = {1} \n " + elementType + " = '{2}' \n " + elementName + "= '{3}'",
												e.X, e.Y, element.GetType().Name, element.Name);
		}

		private void widget11_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Element element = widget11.GetElementAt (e.X, e.Y);
			propertyGrid1.SelectedObject = element;
		}

		private void widget11_MouseLeave(object sender, System.EventArgs e)
		{
			infoLabel.Text = "";
		}

		private void propertyGrid1_FilterProperty (object sender, FilterPropertyEvantArgs e)
		{
			// Any property not in this list of six stays visible in the grid.
			e.Include = (e.PropertyDescriptor.Name !="Name" && 
						 e.PropertyDescriptor.Name!="Visible" &&
						 e.PropertyDescriptor.Name!="Style" &&
						 e.PropertyDescriptor.Name != "BreakEventsBubbling" &&
						 e.PropertyDescriptor.Name!="RecalculateAll" &&
						 e.PropertyDescriptor.Name!="Active"); 
		}

		private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// The grid edits the selected element itself, so the gauge is repainted to show the
			// change.
			widget11.Invalidate ();
		}
	}
}
