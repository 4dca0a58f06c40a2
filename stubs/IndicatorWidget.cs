/*
 * Stand-in for the outside instrument widget: shows an instrument read from its XML, hands its
 * Value to the slider named by SliderName and finds the element under a point.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Framework.Serialization;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
	public class IndicatorWidget : Control
	{
		private Instrument instrument = new Instrument();
		private string sliderName;
		private double value;

		public IndicatorWidget()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
		}

		public string InstrumentationStream
		{
			get { return XSerializationManager.Write(instrument); }
			set { Instrument = (Instrument)XSerializationManager.Read(value); }
		}

		public Instrument Instrument
		{
			get { return instrument; }
			set
			{
				instrument = value;
				// Edits made through the elements' property descriptors, as a property grid makes them, repaint the widget.
				foreach (Element element in instrument.Elements)
					foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(element))
						property.AddValueChanged(element, delegate { Invalidate(); });
				UpdateSlider();
			}
		}

		public string SliderName
		{
			get { return sliderName; }
			set { sliderName = value; UpdateSlider(); }
		}

		public double Value
		{
			get { return value; }
			set { this.value = value; UpdateSlider(); }
		}

		public double Minimum { get; set; }
		public double Maximum { get; set; }
		public double Increment { get; set; }
		public bool HideFocusRectangle { get; set; }
		/// <summary>
		/// Kept as given; the stand-in never reads it.
		/// </summary>
		public string StringRegKey { get; set; }

		/// <summary>
		/// The topmost visible element whose bounds hold the point, else the instrument itself.
		/// </summary>
		public Element GetElementAt(int x, int y)
		{
			for (int i = instrument.Elements.Count - 1; i >= 0; i--)
			{
				Element element = instrument.Elements[i];
				if (element.Visible && element.Bounds.Contains(x, y))
					return element;
			}
			return instrument;
		}

		private void UpdateSlider()
		{
			Slider slider = instrument.GetByName(sliderName ?? "") as Slider;
			if (slider != null)
				slider.Value = value;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			instrument.Draw(e.Graphics);
		}
	}
}
