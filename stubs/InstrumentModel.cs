/*
 * Stand-in for the outside instrument model: plain elements placed by location and size, an
 * instrument holding them by name, and the custom label scale of the chart stand-in. Each element
 * paints itself as a rectangle with its name; the real library's renderer is not rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using PerpetuumSoft.Instrumentation.Windows.Forms.Design;

namespace PerpetuumSoft.Instrumentation.Model
{
	public class Element
	{
		public string Name { get; set; } = "";
		public bool Visible { get; set; } = true;
		public string Style { get; set; } = "";
		public bool Active { get; set; } = true;
		public Point Location { get; set; }
		public Size Size { get; set; } = new Size(60, 30);

		public Rectangle Bounds { get { return new Rectangle(Location, Size); } }

		public virtual void Draw(Graphics g)
		{
			g.DrawRectangle(Pens.SteelBlue, Bounds);
			g.DrawString(Name, SystemFonts.DefaultFont, Brushes.Black, Location.X + 2, Location.Y + 2);
		}
	}

	public class Instrument : Element
	{
		[Browsable(false)]
		public List<Element> Elements { get; } = new List<Element>();

		/// <summary>
		/// The child element of that name, or null when none has it.
		/// </summary>
		public Element GetByName(string name)
		{
			return Elements.Find(e => e.Name == name);
		}

		public static DesignerForm CreateInstrumentDesignerForm()
		{
			return new DesignerForm();
		}

		public override void Draw(Graphics g)
		{
			foreach (Element element in Elements)
				if (element.Visible)
					element.Draw(g);
		}
	}

	public class Ticks : Element
	{
		public int Count { get; set; } = 10;
		public int Length { get; set; } = 8;

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			for (int i = 0; i < Count; i++)
			{
				int x = Location.X + Size.Width * i / Math.Max(1, Count - 1);
				g.DrawLine(Pens.Black, x, Location.Y + Size.Height, x, Location.Y + Size.Height - Length);
			}
		}
	}

	public class Slider : Element
	{
		public double Value { get; set; }
		public double Minimum { get; set; }
		public double Maximum { get; set; } = 100;

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			double share = Maximum > Minimum ? (Value - Minimum) / (Maximum - Minimum) : 0;
			int x = Location.X + (int)(Size.Width * Math.Max(0, Math.Min(1, share)));
			g.FillRectangle(Brushes.OrangeRed, x - 3, Location.Y, 6, Size.Height);
		}
	}

	public enum ScaleDocking
	{
		Left,
		Top,
		Right,
		Bottom
	}

	/// <summary>
	/// A scale of custom labels; the chart viewer draws it, so it has no drawing of its own.
	/// </summary>
	public class CustomLabels : Element
	{
		public ScaleDocking Dock { get; set; }
		public SmartValue MinLimit { get; set; } = SmartValue.Parse("Auto");
		public SmartValue MaxLimit { get; set; } = SmartValue.Parse("Auto");
		public double OddLabelsDistance { get; set; }
		public double Padding { get; set; }
		public double TextAngle { get; set; }
	}

	/// <summary>
	/// A limit that is Auto, a plain number or a percentage of the data's range.
	/// </summary>
	[TypeConverter(typeof(SmartValueConverter))]
	public class SmartValue
	{
		private bool auto, percent;
		private double number;

		public static SmartValue Parse(string text)
		{
			SmartValue value = new SmartValue();
			value.auto = text == "Auto";
			value.percent = text.EndsWith("%");
			if (!value.auto && !double.TryParse(value.percent ? text.Substring(0, text.Length - 1) : text,
				NumberStyles.Float, CultureInfo.InvariantCulture, out value.number))
				throw new FormatException("'" + text + "' is not a limit: use Auto, a number such as 10 or a percentage such as 50%.");
			return value;
		}

		/// <summary>
		/// Auto gives autoValue; a percentage is that share of the way from min to max.
		/// </summary>
		public double GetValue(double min, double max, double autoValue)
		{
			return auto ? autoValue : percent ? min + (max - min) * number / 100 : number;
		}

		public override string ToString()
		{
			return auto ? "Auto" : number.ToString(CultureInfo.InvariantCulture) + (percent ? "%" : "");
		}
	}

	public class SmartValueConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return SmartValue.Parse((string)value);
		}
	}
}
