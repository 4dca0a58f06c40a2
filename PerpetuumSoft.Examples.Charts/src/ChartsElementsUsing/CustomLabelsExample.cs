/*
 * A user control that fills an in-memory sales table, shows it in a chart, and lets combo boxes
 * and numeric boxes edit the chart's custom label scale. OnLoad adds the rows, reloads the chart,
 * fills the editors, then copies the scale's settings into them. The change events of all six
 * editors lead to UpdateChart, which writes every editor value to the scale, reloads the chart and
 * reads the values back. The shared updateChart flag keeps that read-back from calling UpdateChart
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PerpetuumSoft.Charts;
using PerpetuumSoft.Charts.Windows.Forms;

namespace PerpetuumSoft.Examples.Charts.ChartsElementsUsing
{
	public class CustomLabelsExample : BaseUserControl
	{
    private DataSet dataSet1;
    private DataColumn Sales;
    private DataTable SalesByYears;
    private ChartDataSource chartDataSource;
    private DataColumn Date;
    private ChartDataSource chartDataSource1;
    private GroupBox groupBox1;
    private ChartViewer chartViewer1;
    private ComboBox dockComboBox;
    private ComboBox minLimitComboBox;
    private ComboBox maxLimitComboBox;
    private NumericUpDown oddLabelNumericUpDown;
    private NumericUpDown padingNumericUpDown;
    private ComboBox textAngleComboBox;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label6;
    private Label label8;
    private PerpetuumSoft.Framework.Localization.LocalizationProvider lp;
    private TableLayoutPanel tableLayoutPanel1;
    private BindingSource bindingSource1;
    private BindingSource salesByYearsBindingSource;

    /// <summary>
    /// Holds the data sources, binding sources and localization provider, so Dispose releases them
    /// together.
    /// </summary>
    private IContainer components;
		public CustomLabelsExample()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
    }

    /// <summary>
    /// The viewer's only data source, chartDataSource1, reads through salesByYearsBindingSource to
    /// bindingSource1 and then to the SalesByYears table of dataSet1.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(
        typeof(CustomLabelsExample));
      this.chartDataSource = new PerpetuumSoft.Charts.Windows.Forms.ChartDataSource(this.components);
      this.SalesByYears = new System.Data.DataTable();
      this.Sales = new System.Data.DataColumn();
      this.Date = new System.Data.DataColumn();
      this.dataSet1 = new System.Data.DataSet();
      this.chartDataSource1 = new PerpetuumSoft.Charts.Windows.Forms.ChartDataSource(this.components);
      this.salesByYearsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.label3 = new System.Windows.Forms.Label();
      this.textAngleComboBox = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.dockComboBox = new System.Windows.Forms.ComboBox();
      this.oddLabelNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.padingNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.maxLimitComboBox = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.minLimitComboBox = new System.Windows.Forms.ComboBox();
      this.chartViewer1 = new PerpetuumSoft.Charts.Windows.Forms.ChartViewer();
      this.lp = new PerpetuumSoft.Framework.Localization.LocalizationProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.SalesByYears)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.salesByYearsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.oddLabelNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.padingNumericUpDown)).BeginInit();
      this.SuspendLayout();
      //
      // chartDataSource
      //
      this.chartDataSource.DataSource = this.SalesByYears;
      this.chartDataSource.DataSourceName = "ChartDataSource";
      this.lp.SetLocalization(this.chartDataSource, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      //
      // SalesByYears
      //
      this.SalesByYears.Columns.AddRange(new System.Data.DataColumn[] {
        this.Sales,
        this.Date});
      this.SalesByYears.TableName = "SalesByYears";
      //
      // Sales
      //
      this.Sales.ColumnName = "Sales";
      this.Sales.DataType = typeof(double);
      //
      // Date
      //
      this.Date.ColumnName = "Date";
      this.Date.DataType = typeof(System.DateTime);
      //
      // dataSet1
      //
      this.dataSet1.DataSetName = "NewDataSet";
      this.dataSet1.Locale = new System.Globalization.CultureInfo("en-US");
      this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
        this.SalesByYears});
      //
      // chartDataSource1
      //
      this.chartDataSource1.DataSource = this.salesByYearsBindingSource;
      this.chartDataSource1.DataSourceName = "Data";
      this.lp.SetLocalization(this.chartDataSource1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      //
      // salesByYearsBindingSource
      //
      this.salesByYearsBindingSource.DataMember = "SalesByYears";
      this.salesByYearsBindingSource.DataSource = this.bindingSource1;
      this.lp.SetLocalization(this.salesByYearsBindingSource, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      //
      // bindingSource1
      //
      this.bindingSource1.DataSource = this.dataSet1;
      this.lp.SetLocalization(this.bindingSource1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.bindingSource1.Position = 0;
      //
      // groupBox1
      //
      this.groupBox1.Controls.Add(this.tableLayoutPanel1);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.groupBox1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "CustomLabelsSettings", "Text", "Custom labels settings")}));
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(968, 120);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Custom labels settings";
      //
      // tableLayoutPanel1
      //
      this.tableLayoutPanel1.ColumnCount = 7;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.textAngleComboBox, 5, 1);
      this.tableLayoutPanel1.Controls.Add(this.label6, 4, 1);
      this.tableLayoutPanel1.Controls.Add(this.label8, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.dockComboBox, 5, 0);
      this.tableLayoutPanel1.Controls.Add(this.oddLabelNumericUpDown, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.label1, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.padingNumericUpDown, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.maxLimitComboBox, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.minLimitComboBox, 1, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.lp.SetLocalization(this.tableLayoutPanel1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(962, 95);
      this.tableLayoutPanel1.TabIndex = 12;
      //
      // label3
      //
      this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label3.AutoSize = true;
      this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.label3, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "MaxLimit", "Text", "Max limit")}));
      this.label3.Location = new System.Drawing.Point(3, 7);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(47, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "Max limit";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // textAngleComboBox
      //
      this.textAngleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
      this.textAngleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lp.SetLocalization(this.textAngleComboBox, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.textAngleComboBox.Location = new System.Drawing.Point(418, 30);
      this.textAngleComboBox.Name = "textAngleComboBox";
      this.textAngleComboBox.Size = new System.Drawing.Size(144, 21);
      this.textAngleComboBox.TabIndex = 11;
      this.textAngleComboBox.SelectedIndexChanged += new System.EventHandler(this.dockComboBox_SelectedIndexChanged);
      //
      // label6
      //
      this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label6.AutoSize = true;
      this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.label6, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "TextAngle", "Text", "Text angle")}));
      this.label6.Location = new System.Drawing.Point(355, 34);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(57, 13);
      this.label6.TabIndex = 10;
      this.label6.Text = "Text angle";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // label8
      //
      this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label8.AutoSize = true;
      this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.label8, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "OldLabelsDistance", "Text", "Old labels distance")}));
      this.label8.Location = new System.Drawing.Point(206, 34);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(96, 13);
      this.label8.TabIndex = 6;
      this.label8.Text = "Old labels distance";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // label2
      //
      this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label2.AutoSize = true;
      this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.label2, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "MinLimit", "Text", "Min limit ")}));
      this.label2.Location = new System.Drawing.Point(3, 34);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(47, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Min limit ";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // dockComboBox
      //
      this.dockComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
      this.dockComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lp.SetLocalization(this.dockComboBox, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.dockComboBox.Location = new System.Drawing.Point(418, 3);
      this.dockComboBox.Name = "dockComboBox";
      this.dockComboBox.Size = new System.Drawing.Size(144, 21);
      this.dockComboBox.TabIndex = 9;
      this.dockComboBox.SelectedIndexChanged += new System.EventHandler(this.dockComboBox_SelectedIndexChanged);
      //
      // oddLabelNumericUpDown
      //
      this.oddLabelNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
      this.oddLabelNumericUpDown.AutoSize = true;
      this.oddLabelNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.lp.SetLocalization(this.oddLabelNumericUpDown, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.oddLabelNumericUpDown.Location = new System.Drawing.Point(308, 30);
      this.oddLabelNumericUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.oddLabelNumericUpDown.MinimumSize = new System.Drawing.Size(40, 0);
      this.oddLabelNumericUpDown.Name = "oddLabelNumericUpDown";
      this.oddLabelNumericUpDown.Size = new System.Drawing.Size(41, 20);
      this.oddLabelNumericUpDown.TabIndex = 7;
      this.oddLabelNumericUpDown.ValueChanged += new System.EventHandler(this.oddLabelNumericUpDown_ValueChanged);
      //
      // label1
      //
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label1.AutoSize = true;
      this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.label1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "Dock", "Text", "Dock")}));
      this.label1.Location = new System.Drawing.Point(379, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(33, 13);
      this.label1.TabIndex = 8;
      this.label1.Text = "Dock";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // padingNumericUpDown
      //
      this.padingNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
      this.padingNumericUpDown.AutoSize = true;
      this.padingNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.lp.SetLocalization(this.padingNumericUpDown, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.padingNumericUpDown.Location = new System.Drawing.Point(308, 3);
      this.padingNumericUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.padingNumericUpDown.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
      this.padingNumericUpDown.MinimumSize = new System.Drawing.Size(40, 0);
      this.padingNumericUpDown.Name = "padingNumericUpDown";
      this.padingNumericUpDown.Size = new System.Drawing.Size(41, 20);
      this.padingNumericUpDown.TabIndex = 5;
      this.padingNumericUpDown.ValueChanged += new System.EventHandler(this.oddLabelNumericUpDown_ValueChanged);
      //
      // maxLimitComboBox
      //
      this.maxLimitComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
      this.lp.SetLocalization(this.maxLimitComboBox, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.maxLimitComboBox.Location = new System.Drawing.Point(56, 3);
      this.maxLimitComboBox.Name = "maxLimitComboBox";
      this.maxLimitComboBox.Size = new System.Drawing.Size(144, 21);
      this.maxLimitComboBox.TabIndex = 1;
      this.maxLimitComboBox.TextChanged += new System.EventHandler(this.maxLimitComboBox_TextChanged);
      //
      // label4
      //
      this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label4.AutoSize = true;
      this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lp.SetLocalization(this.label4, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[] {
                new PerpetuumSoft.Framework.Localization.LocalizationBind("Chart.SamplesCenter", "Padding", "Text", "Padding")}));
      this.label4.Location = new System.Drawing.Point(256, 7);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(46, 13);
      this.label4.TabIndex = 4;
      this.label4.Text = "Padding";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // minLimitComboBox
      //
      this.minLimitComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
      this.lp.SetLocalization(this.minLimitComboBox, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.minLimitComboBox.Location = new System.Drawing.Point(56, 30);
      this.minLimitComboBox.Name = "minLimitComboBox";
      this.minLimitComboBox.Size = new System.Drawing.Size(144, 21);
      this.minLimitComboBox.TabIndex = 3;
      this.minLimitComboBox.TextChanged += new System.EventHandler(this.maxLimitComboBox_TextChanged);
      //
      // chartViewer1
      //
      this.chartViewer1.ChartStream = resources.GetString("chartViewer1.ChartStream");
      this.chartViewer1.Cursor = System.Windows.Forms.Cursors.Default;
      this.chartViewer1.DataSources.AddRange(new PerpetuumSoft.Charts.Windows.Forms.ChartDataSource[] {
            this.chartDataSource1});
      this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lp.SetLocalization(this.chartViewer1, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.chartViewer1.Location = new System.Drawing.Point(0, 120);
      this.chartViewer1.Name = "chartViewer1";
      this.chartViewer1.Size = new System.Drawing.Size(968, 320);
      this.chartViewer1.TabIndex = 1;
      //
      // lp
      //
      this.lp.SetLocalization(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      //
      // CustomLabelsExample
      //
      this.Controls.Add(this.chartViewer1);
      this.Controls.Add(this.groupBox1);
      this.lp.SetLocalization(this, new PerpetuumSoft.Framework.Localization.LocalizationBindCollection(this.lp, new PerpetuumSoft.Framework.Localization.LocalizationBind[0]));
      this.Name = "CustomLabelsExample";
      this.Size = new System.Drawing.Size(968, 440);
      ((System.ComponentModel.ISupportInitialize)(this.SalesByYears)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.salesByYearsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.oddLabelNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.padingNumericUpDown)).EndInit();
      this.ResumeLayout(false);

    }
		public override void RunDesigner()
		{
		  chartViewer1.RunDesigner();
		}

    /// <summary>
    /// Starts false, so the SelectedIndex change that FillEnum causes during InitEditor reaches
    /// UpdateChart but changes nothing; UpdateControl turns it on.
    /// </summary>
    private bool updateChart;

		protected override void OnLoad( EventArgs e )
		{
      lp.Localize();

			SalesByYears.Rows.Add( new object[]{ 50d  , new System.DateTime( 2003, 11, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 75d  , new System.DateTime( 2003, 12, 1 ) } );
			
			SalesByYears.Rows.Add( new object[]{ 80d  , new System.DateTime( 2004, 3, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 110d , new System.DateTime( 2004, 4, 1 ) } );

			SalesByYears.Rows.Add( new object[]{ 250d , new System.DateTime( 2005, 1, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 200d , new System.DateTime( 2005, 2, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 180d , new System.DateTime( 2005, 3, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 70d , new System.DateTime( 2005, 3, 1 ) } );

			SalesByYears.Rows.Add( new object[]{ 270d , new System.DateTime( 2006, 1, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 230d , new System.DateTime( 2006, 2, 1 ) } );
			SalesByYears.Rows.Add( new object[]{ 240d , new System.DateTime( 2006, 3, 1 ) } );
			
			chartViewer1.Reload();

      // Must come before UpdateControl, which finds the angle selection by searching the items
      // added here.
      InitEditor();
      UpdateControl();

			base.OnLoad( e );
		}

    /// <summary>
    /// Each item keeps the enum name for parsing, plus a localized description from "Chart.Enums"
    /// that falls back to the name; selecting the first item raises SelectedIndexChanged.
    /// </summary>
    private void FillEnum(Type enumType, ComboBox comboBox)
    {
      comboBox.Items.Clear();
      foreach (string name in Enum.GetNames(enumType))
      {
        comboBox.Items.Add(new EnumValue(name, Framework.Localization.Language.CurrentLanguage.GetString("Chart.Enums", name, name)));
      }
      if (comboBox.Items.Count > 0)
        comboBox.SelectedIndex = 0;
    }

    private void InitEditor()
    {
      FillEnum(typeof(Instrumentation.Model.ScaleDocking), dockComboBox);
      minLimitComboBox.Items.AddRange(GetSmartValues());
      maxLimitComboBox.Items.AddRange(GetSmartValues());
      // Angles are stored as doubles, so Items.IndexOf in UpdateControl matches only 0, 90, 180 or
      // 270; any other scale angle gives -1 and clears the selection.
      textAngleComboBox.Items.Add(0.0);
      textAngleComboBox.Items.Add(90.0);
      textAngleComboBox.Items.Add(180.0);
      textAngleComboBox.Items.Add(270.0);
    }

    /// <summary>
    /// Builds new instances on each call, so the two limit boxes never share item objects.
    /// </summary>
    private object[] GetSmartValues()
    {
      return new object[] {
                  new EnumValue("Auto", Framework.Localization.Language.CurrentLanguage.GetString("Chart.Enums", "Auto", "Auto")),
                  new EnumValue("0", "0"),
                  new EnumValue("0%", "0%"),
                  new EnumValue("100%", "100%")};
    }

    /// <summary>
    /// Maps a shown description back to its parse name, for example the localized "Auto" back to
    /// "Auto"; typed text such as "50%" matches nothing and is returned unchanged.
    /// </summary>
    private string GetValueByName(string name)
    {
      foreach (EnumValue value in GetSmartValues())
      {
        if (name == value.Description)
          return value.Name;
      }
      return name;
    }

    private void UpdateChart()
    {
      Instrumentation.Model.CustomLabels scale = GetCustomLabels();
      if (scale != null && updateChart)
      {
        try
        {
          scale.Dock = (Instrumentation.Model.ScaleDocking)Enum.Parse(typeof(Instrumentation.Model.ScaleDocking), ((EnumValue)dockComboBox.SelectedItem).Name);
          // Blank text leaves that limit as it was.
          if (minLimitComboBox.Text.Trim().Length > 0)
            scale.MinLimit = Instrumentation.Model.SmartValue.Parse(GetValueByName(minLimitComboBox.Text.Trim()));
          if (maxLimitComboBox.Text.Trim().Length > 0)
            scale.MaxLimit = Instrumentation.Model.SmartValue.Parse(GetValueByName(maxLimitComboBox.Text.Trim()));
          // Assignments stop at the first exception, so properties after a bad value keep their
          // old settings.
          scale.OddLabelsDistance = (double)oddLabelNumericUpDown.Value;
          scale.Padding = (double)padingNumericUpDown.Value;
          if(textAngleComboBox.SelectedIndex>=0)
            scale.TextAngle = (double)textAngleComboBox.Items[textAngleComboBox.SelectedIndex];
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Runs even after an error, so UpdateControl puts the scale's real values back into the
        // editors and an invalid typed limit is replaced.
        chartViewer1.Reload();
        UpdateControl();
      }
    }

    /// <summary>
    /// The scale's label distance must lie within 0–500 and its padding within −500–500, or the
    /// Value setters throw.
    /// </summary>
    private void UpdateControl()
    {
      Instrumentation.Model.CustomLabels scale = GetCustomLabels();
      if (scale != null)
      {
        // Cleared while editors are written, because their Text, Value and SelectedIndex events
        // would otherwise call UpdateChart.
        updateChart = false;
        minLimitComboBox.Text = Framework.Localization.Language.CurrentLanguage.GetString("Chart.Enums", scale.MinLimit.ToString(), scale.MinLimit.ToString());
        maxLimitComboBox.Text = Framework.Localization.Language.CurrentLanguage.GetString("Chart.Enums", scale.MaxLimit.ToString(), scale.MaxLimit.ToString());
        oddLabelNumericUpDown.Value = (decimal)scale.OddLabelsDistance;
        padingNumericUpDown.Value = (decimal)scale.Padding;
        textAngleComboBox.SelectedIndex = textAngleComboBox.Items.IndexOf(scale.TextAngle);
        updateChart = true;
      }
    }

    private Instrumentation.Model.CustomLabels GetCustomLabels()
    {
      // Returns null if no element has that name or if it is a different type, and then both
      // UpdateChart and UpdateControl do nothing.
      return chartViewer1.Chart.GetByName("CustomLabels") as Instrumentation.Model.CustomLabels;
    }
    
    private void dockComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateChart();
    }

    private void maxLimitComboBox_TextChanged(object sender, EventArgs e)
    {
      UpdateChart();
    }

    private void XScaleRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      UpdateControl();
    }

    private void oddLabelNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
      UpdateChart();
    }
  }
}
