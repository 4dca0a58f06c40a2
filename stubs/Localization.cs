/*
 * Stand-in for the outside localization library that the samples bind their captions with.
 * It holds one language, whose text for every key is the default that the caller gives.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PerpetuumSoft.Framework.Localization
{
	public class LocalizationBind
	{
		public readonly string Group, Key, Property, DefaultValue;

		public LocalizationBind(string group, string key, string property, string defaultValue)
		{
			Group = group;
			Key = key;
			Property = property;
			DefaultValue = defaultValue;
		}
	}

	public class LocalizationBindCollection : List<LocalizationBind>
	{
		public LocalizationBindCollection(LocalizationProvider provider, LocalizationBind[] binds) : base(binds)
		{
		}
	}

	/// <summary>
	/// Remembers the binds of each object and writes their texts into its properties on Localize.
	/// </summary>
	public class LocalizationProvider : Component
	{
		private Dictionary<object, LocalizationBindCollection> binds = new Dictionary<object, LocalizationBindCollection>();

		public LocalizationProvider(IContainer container)
		{
			container.Add(this);
		}

		public void SetLocalization(object target, LocalizationBindCollection binds)
		{
			this.binds[target] = binds;
		}

		public void Localize()
		{
			foreach (KeyValuePair<object, LocalizationBindCollection> pair in binds)
				foreach (LocalizationBind bind in pair.Value)
					pair.Key.GetType().GetProperty(bind.Property).SetValue(pair.Key,
						Language.CurrentLanguage.GetString(bind.Group, bind.Key, bind.DefaultValue), null);
		}
	}

	public class Language
	{
		public static Language CurrentLanguage = new Language();

		/// <summary>
		/// No translations ship, so every key reads as its default text.
		/// </summary>
		public string GetString(string group, string key, string defaultValue)
		{
			return defaultValue;
		}
	}
}
