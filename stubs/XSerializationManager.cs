/*
 * Stand-in for the outside serialization library. Writes an element tree to XML (a tag named by
 * each element's type, an attribute for each property that converts to text, a child tag for each
 * child element) and reads it back; the controls' instrument and chart resources hold this XML.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Framework.Serialization
{
	public static class XSerializationManager
	{
		public static object Clone(object value)
		{
			return Read(Write(value));
		}

		public static string Write(object value)
		{
			return ToXml((Element)value).ToString();
		}

		public static object Read(string xml)
		{
			return FromXml(XElement.Parse(xml));
		}

		private static XElement ToXml(Element element)
		{
			XElement xml = new XElement(element.GetType().Name);
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(element))
			{
				if (!property.IsReadOnly && property.Converter.CanConvertFrom(typeof(string)))
					xml.SetAttributeValue(property.Name, property.Converter.ConvertToInvariantString(property.GetValue(element)));
			}
			Instrument instrument = element as Instrument;
			if (instrument != null)
				xml.Add(instrument.Elements.Select(ToXml));
			return xml;
		}

		private static Element FromXml(XElement xml)
		{
			Type type = typeof(Element).Assembly.GetTypes().First(t => t.Name == xml.Name.LocalName && typeof(Element).IsAssignableFrom(t));
			Element element = (Element)Activator.CreateInstance(type);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(element);
			foreach (XAttribute attribute in xml.Attributes())
			{
				PropertyDescriptor property = properties[attribute.Name.LocalName];
				property.SetValue(element, property.Converter.ConvertFromInvariantString(attribute.Value));
			}
			foreach (XElement child in xml.Elements())
				((Instrument)element).Elements.Add(FromXml(child));
			return element;
		}
	}
}
