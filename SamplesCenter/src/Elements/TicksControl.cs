/*
 * Places a gauge whose tick element can be edited in a property grid beside a second gauge shown
 * as a finished sample, which no code here touches. On Load the element named Ticks1 is looked up
 * in the first gauge's instrument and bound to the grid, whose filter hides six general
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using SamplesCenter.Common;
using PerpetuumSoft.Framework.Localization;

namespace SamplesCenter.Elements
{
	/// <summary>
	/// Interface on usin of Tick of scale.
	/// </summary>
	public class TicksControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private SamplesCenter.Common.SpecificPropertyGrid propertyGrid1;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Gauge whose Ticks1 element is edited through propertyGrid1.
		/// </summary>
		private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Sample gauge; both gauges are loaded from the control's resources.
		/// </summary>
		private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget2;
		private PerpetuumSoft.Framework.Localization.LocalizationProvider lp;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Create TicksControl.
		/// </summary>
		public TicksControl ()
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

		/// <summary>
		/// Occurs when the TicksControl is loaded.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnLoad(EventArgs e)
		{
			// base.OnLoad raises Load, so Ticks1 is bound to the grid before localization runs.
			base.OnLoad (e);
			lp.Localize();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TicksControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.indicatorWidget1 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.propertyGrid1 = new SamplesCenter.Common.SpecificPropertyGrid();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.indicatorWidget2 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
			this.lp = new PerpetuumSoft.Framework.Localization.LocalizationProvider(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.indicatorWidget1);
			this.groupBox1.Controls.Add(this.splitter1);
			this.groupBox1.Controls.Add(this.propertyGrid1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.groupBox1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																								new PerpetuumSoft.Framework.Localization.LocalizationBind("Instrumentation.SamplesCenter","ElementProperties","Text","Element properties")}));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 376);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Element properties";
			// 
			// indicatorWidget1
			// 
			this.indicatorWidget1.Cursor = System.Windows.Forms.Cursors.Default;
			this.indicatorWidget1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.indicatorWidget1.InstrumentationStream = resources.GetString("indicatorWidget1.InstrumentationStream");
			this.indicatorWidget1.Location = new System.Drawing.Point(3, 16);
			this.indicatorWidget1.Maximum = 0;
			this.indicatorWidget1.Minimum = 0;
			this.indicatorWidget1.Name = "indicatorWidget1";
			this.indicatorWidget1.Size = new System.Drawing.Size(223, 357);
			this.indicatorWidget1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACEAACRAACDAACHAACOAA}";
			this.indicatorWidget1.TabIndex = 4;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.lp.SetLocalization(this.splitter1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																								  }));
			this.splitter1.Location = new System.Drawing.Point(226, 16);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 357);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
			this.lp.SetLocalization(this.propertyGrid1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																									  }));
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(229, 16);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(160, 357);
			this.propertyGrid1.TabIndex = 2;
			this.propertyGrid1.ToolbarVisible = false;
			this.propertyGrid1.FilterProperty += new SamplesCenter.Common.FilterPropertyEventHandler(this.propertyGrid1_FilterProperty_1);
			// 
			// splitter2
			// 
			this.lp.SetLocalization(this.splitter2, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																								  }));
			this.splitter2.Location = new System.Drawing.Point(392, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 376);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.indicatorWidget2);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.groupBox2, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																								new PerpetuumSoft.Framework.Localization.LocalizationBind("Instrumentation.SamplesCenter","Sample","Text","Sample")}));
			this.groupBox2.Location = new System.Drawing.Point(395, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(245, 376);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Sample";
			// 
			// indicatorWidget2
			// 
			this.indicatorWidget2.Cursor = System.Windows.Forms.Cursors.Default;
			this.indicatorWidget2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.indicatorWidget2.InstrumentationStream = resources.GetString("indicatorWidget2.InstrumentationStream");
			this.indicatorWidget2.Location = new System.Drawing.Point(3, 16);
			this.indicatorWidget2.Maximum = 0;
			this.indicatorWidget2.Minimum = 0;
			this.indicatorWidget2.Name = "indicatorWidget2";
			this.indicatorWidget2.Size = new System.Drawing.Size(239, 357);
			this.indicatorWidget2.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACEAACRAACDAACHAACOAA}";
			this.indicatorWidget2.TabIndex = 0;
			// 
			// lp
			// 
			this.lp.SetLocalization(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																				   }));
			// 
			// TicksControl
			// 
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.groupBox1);
			this.lp.SetLocalization(this, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																							  }));
			this.Name = "TicksControl";
			this.Size = new System.Drawing.Size(640, 376);
			this.Load += new System.EventHandler(this.TicksControl_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void TicksControl_Load(object sender, System.EventArgs e)
		{
			// GetByName looks the element up by name, so renaming Ticks1 in the stored instrument
			// means changing this string too.
			propertyGrid1.SelectedObject = indicatorWidget1.Instrument.GetByName("Ticks1");
		}

		private void propertyGrid1_FilterProperty_1 (object sender, FilterPropertyEvantArgs e)
		{
			// Same six exclusions as the hit-test panel; every other property of the tick element
			// is listed.
			e.Include = (e.PropertyDescriptor.Name !="Name" && 
				e.PropertyDescriptor.Name!="Visible" &&
					e.PropertyDescriptor.Name!="Style" &&
					e.PropertyDescriptor.Name != "BreakEventsBubbling" &&
					e.PropertyDescriptor.Name!="RecalculateAll" &&
					e.PropertyDescriptor.Name!="Active"); 
		}
	}
}
