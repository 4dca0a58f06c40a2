/*
 * Stand-in for the outside chart viewer: a chart read from its XML, whose rows come from the data
 * source that the chart names. It paints one bar a row and the custom label scale on its docked
 * side; the real library's renderer is not rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Framework.Serialization;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms.Design;

namespace PerpetuumSoft.Charts
{
	public class Chart : Instrument
	{
		/// <summary>
		/// The DataSourceName of the viewer's data source that the rows come from.
		/// </summary>
		public string DataSourceName { get; set; } = "";
		/// <summary>
		/// The column whose values the bars show.
		/// </summary>
		public string ValueMember { get; set; } = "";
	}
}

namespace PerpetuumSoft.Charts.Windows.Forms
{
	public class ChartDataSource : Component
	{
		public ChartDataSource(IContainer container)
		{
			container.Add(this);
		}

		public object DataSource { get; set; }
		public string DataSourceName { get; set; }
	}

	public class ChartViewer : Control
	{
		private Chart chart = new Chart();
		private List<double> values = new List<double>();

		public ChartViewer()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
		}

		public List<ChartDataSource> DataSources { get; } = new List<ChartDataSource>();

		public string ChartStream
		{
			get { return XSerializationManager.Write(chart); }
			set { Chart = (Chart)XSerializationManager.Read(value); }
		}

		public Chart Chart
		{
			get { return chart; }
			set { chart = value; Invalidate(); }
		}

		/// <summary>
		/// Reads the rows again from the data source that the chart names.
		/// </summary>
		public void Reload()
		{
			values.Clear();
			ChartDataSource source = DataSources.Find(s => s.DataSourceName == chart.DataSourceName);
			if (source != null)
				AddValues((IList)ListBindingHelper.GetList(source.DataSource));
			Invalidate();
		}

		/// <summary>
		/// Adds each row's value member; a row without it is searched through its properties that hold lists.
		/// </summary>
		private void AddValues(IList rows)
		{
			foreach (object row in rows)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
				if (properties[chart.ValueMember] != null)
					values.Add(Convert.ToDouble(properties[chart.ValueMember].GetValue(row)));
				else
					foreach (PropertyDescriptor property in properties)
						if (ListBindingHelper.GetList(property.GetValue(row)) is IList list)
							AddValues(list);
			}
		}

		/// <summary>
		/// Edits a copy of the chart, which replaces it only when the designer closes with OK.
		/// </summary>
		public void RunDesigner()
		{
			using (DesignerForm designerForm = Instrument.CreateInstrumentDesignerForm())
			{
				designerForm.Instrument = (Instrument)XSerializationManager.Clone(chart);
				if (designerForm.ShowDialog() == DialogResult.OK)
					chart = (Chart)designerForm.Instrument;
			}
			Reload();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			CustomLabels scale = chart.GetByName("CustomLabels") as CustomLabels ?? new CustomLabels();
			Rectangle plot = Rectangle.Inflate(ClientRectangle, -80, -50);
			double low = Math.Min(0, values.DefaultIfEmpty().Min()), high = values.DefaultIfEmpty(1).Max();
			double min = scale.MinLimit.GetValue(low, high, low), max = scale.MaxLimit.GetValue(low, high, high);
			if (max <= min)
				max = min + 1;
			for (int i = 0; i < values.Count; i++)
			{
				float height = (float)(plot.Height * Math.Max(0, Math.Min(1, (values[i] - min) / (max - min))));
				e.Graphics.FillRectangle(Brushes.SteelBlue, plot.Left + plot.Width * i / values.Count + 2, plot.Bottom - height, plot.Width / values.Count - 4, height);
			}
			bool vertical = scale.Dock == ScaleDocking.Left || scale.Dock == ScaleDocking.Right;
			bool near = scale.Dock == ScaleDocking.Left || scale.Dock == ScaleDocking.Top;
			int side = vertical ? (near ? plot.Left : plot.Right) : (near ? plot.Top : plot.Bottom);
			PointF start = vertical ? new PointF(side, plot.Bottom) : new PointF(plot.Left, side);
			PointF end = vertical ? new PointF(side, plot.Top) : new PointF(plot.Right, side);
			e.Graphics.DrawLine(Pens.Black, start, end);
			StringFormat centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
			for (int i = 0; i < values.Count; i++)
			{
				float share = (float)((values[i] - min) / (max - min));
				float offset = (float)((near ? -1 : 1) * (scale.Padding + (i % 2 == 1 ? scale.OddLabelsDistance : 0)));
				if (share < 0 || share > 1)
					continue;
				e.Graphics.TranslateTransform(start.X + (end.X - start.X) * share + (vertical ? offset : 0),
					start.Y + (end.Y - start.Y) * share + (vertical ? 0 : offset));
				e.Graphics.RotateTransform((float)scale.TextAngle);
				e.Graphics.DrawString(values[i].ToString(), Font, Brushes.Black, 0, 0, centered);
				e.Graphics.ResetTransform();
			}
		}
	}
}
