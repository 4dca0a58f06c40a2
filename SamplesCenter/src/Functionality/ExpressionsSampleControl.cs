/*
 * Shows a gauge whose parts are driven by expressions, next to a fixed text listing those
 * expressions, and a link that opens the instrument designer. The designer works on a serialized
 * copy of the gauge's instrument, and the copy replaces the widget's instrument only when the
 * dialog closes with OK. The listing is set in the Load handler and is not derived from the
 * instrument.
 */
using System;
using System.Windows.Forms;

using PerpetuumSoft.Framework.Localization;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms.Design;

namespace SamplesCenter.Functionality
{
	/// <summary>
	/// Summary description for ExpressionsSampleControl.
	/// </summary>
	public class ExpressionsSampleControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private IndicatorWidget widget11;
		private System.Windows.Forms.Label label1;
		private PerpetuumSoft.Framework.Localization.LocalizationProvider lp;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ExpressionsSampleControl()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressionsSampleControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.widget11 = new IndicatorWidget();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lp = new PerpetuumSoft.Framework.Localization.LocalizationProvider(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.widget11);
			this.groupBox1.Controls.Add(this.linkLabel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.groupBox1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {}));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(664, 440);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lp.SetLocalization(this.label1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {}));
			this.label1.Location = new System.Drawing.Point(341, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 398);
			this.label1.TabIndex = 20;
			// 
			// widget11
			// 
			this.widget11.Cursor = System.Windows.Forms.Cursors.Default;
			this.widget11.Dock = System.Windows.Forms.DockStyle.Left;
			this.widget11.HideFocusRectangle = true;
			this.widget11.Increment = 1;
			this.widget11.InstrumentationStream = resources.GetString("widget11.InstrumentationStream");
			this.widget11.Location = new System.Drawing.Point(3, 39);
			this.widget11.Maximum = 0;
			this.widget11.Minimum = 0;
			this.widget11.Name = "widget11";
			this.widget11.Size = new System.Drawing.Size(338, 398);
			this.widget11.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACEAACRAACDAACHAACOAA}";
			this.widget11.TabIndex = 19;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.linkLabel1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
																																										 new PerpetuumSoft.Framework.Localization.LocalizationBind("Instrumentation.SamplesCenter","RunInstruntDesigner","Text","Run instrument designer")}));
			this.linkLabel1.Location = new System.Drawing.Point(3, 16);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(658, 23);
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Run instrument designer";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.runDesignerLinkLabel_LinkClicked);
			// 
			// lp
			// 
			this.lp.SetLocalization(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {}));

			// 
			// ExpressionsSampleControl
			// 
			this.Controls.Add(this.groupBox1);
			this.lp.SetLocalization(this, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {}));
			this.Name = "ExpressionsSampleControl";
			this.Size = new System.Drawing.Size(664, 440);
			this.Load += new System.EventHandler(this.ExpressionsSampleControl_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			// Localizes before base.OnLoad raises Load, so ExpressionsSampleControl_Load sets
			// label1 after the bindings are applied.
			this.lp.Localize();
			base.OnLoad(e);
		}

		private void runDesignerLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// we use the using operator to ensure correct releasing of resources on the method exit
			using(DesignerForm designerForm = Instrument.CreateInstrumentDesignerForm())
			{
				// Editing a clone means a cancelled dialog leaves widget11's instrument as it was.
				designerForm.Instrument = (Instrument)PerpetuumSoft.Framework.Serialization.XSerializationManager.Clone(widget11.Instrument);
				if (designerForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only an OK result takes the edited copy; any other result discards it along
					// with the form.
					widget11.Instrument = designerForm.Instrument;
				}
			}	
		}

		private void ExpressionsSampleControl_Load(object sender, System.EventArgs e)
		{
			// Plain text in a Courier New label so the columns line up; it stays the same even
			// after the instrument is changed in the designer.
			label1.Text = @"The expressions which are used for this instrument are described below.
  BlueCircle.Center      = Center
  Gear.Angle             = a() - 22.5
  Gear.Center            = Center
  Gear.Style             = if (hot, ""ExGearHot"", ""ExGearNormal"")
  InternalCircle.Center  = Center
  Pointer.StartPoint     = r(65px)
  Pointer.EndPoint       = r(30px)
  CircularNotches.Angle  = a() + 30
  CircularNotches.Center = Center
  Label.Center           = Center
  Label.Text             = format(Value, ""0º"")
  ScaleLabels.Visible    = not hot
  ScaleLabel.MaxLimit    = if (Slider.Value > 345, 15, Slider.Value + 15)
  ScaleLabel.MinLimit    = if (Slider.Value > 345, -15, Slider.Value - 15)
  ScaleLabel.Visible     = hot
";
		}
	}
}
