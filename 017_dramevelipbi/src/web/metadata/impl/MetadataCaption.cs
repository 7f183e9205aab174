/*
 * Extends MdName with two ways to build a named caption object. One wraps an existing IMdName and
 * reuses its provider, model and name. The other stands alone with its own name, validated caption
 * and description references, and an optional localization class. getName and ToString report the
 * wrapped object's name when there is one, otherwise the stored name.
 */
using System;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.web.metadata.impl
{
	public abstract class MetadataCaption : dramevel.ip.bi.metadata.impl.MdName
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}

		private string shortenLocalizationString(string text)
		{
			if (text != null && java.lang.String.instancehelper_length(text) > 26)
			{
				return java.lang.String.instancehelper_substring(text, 0, 26);
			}
			return text;
		}

		/// <summary>
		/// The inherited name field is not read here: a wrapped origin's name takes precedence,
		/// otherwise m_name is returned.
		/// </summary>
		public sealed override string getName()
		{
			if (m_origin != null)
			{
				return m_origin.getName();
			}
			return m_name;
		}

		protected internal MetadataCaption(dramevel.ip.bi.metadata.IMdName origin)
			: base(origin.getMdProvider(), origin.getMdModel())
		{
			m_origin = origin;
		}

		/// <summary>
		/// Passes a null provider and model to the two-argument base constructor, which accepts a
		/// null provider without throwing.
		/// </summary>
		public MetadataCaption(string name, java.lang.Class localizationClass, string caption, string description)
			: base((dramevel.ip.bi.web.metadata.definition.IMetadataProvider)null, (dramevel.ip.bi.metadata.IMdModel)null)
		{
			if (name == null)
			{
				throw new java.lang.RuntimeException("name == null");
			}
			// The limit is 60 characters for MetadataF4 instances, including its subclasses, and
			// 30 for every other type. For example, a 31-character name fails here unless the
			// object is a MetadataF4.
			if (this is MetadataF4)
			{
				if (java.lang.String.instancehelper_length(name) > 60)
				{
					throw new java.lang.RuntimeException("name lenght > 60");
				}
			}
			else if (java.lang.String.instancehelper_length(name) > 30)
			{
				throw new java.lang.RuntimeException("name lenght > 30");
			}
			this.m_name = name;
			// Without a localization class, caption and description are kept as literal text of
			// any length. With one, they count as references and must each be at most 26
			// characters.
			if (localizationClass == null)
			{
				m_caption = caption;
				m_description = description;
			}
			else
			{
				m_localizationClass = localizationClass;
				if (caption != null)
				{
					if (java.lang.String.instancehelper_length(caption) > 26)
					{
						throw new java.lang.RuntimeException(new java.lang.StringBuilder().append("Reference to caption is too long (> 26 characters):").append(name).ToString());
					}
					m_caption = shortenLocalizationString(caption);
				}
				if (description != null)
				{
					if (java.lang.String.instancehelper_length(description) > 26)
					{
						throw new java.lang.RuntimeException(new java.lang.StringBuilder().append("Reference to description is too long (> 26 characters): ").append(name).ToString());
					}
					m_description = shortenLocalizationString(description);
				}
			}
		}

		public override string ToString()
		{
			return getName();
		}

		/// <summary>
		/// A null reference yields a fixed placeholder text. Without a localization class the
		/// reference itself is returned; otherwise the supplied localization resolves it against
		/// that class.
		/// </summary>
		public string getLocalized(dramevel.ip.bi.@base.service.localization.ILocalization localization, string name)
		{
			if (name != null)
			{
				if (m_localizationClass == null)
				{
					return name;
				}
				return localization.getLocalizedString(m_localizationClass, name);
			}
			return "-- no description available --";
		}

		private static dramevel.ip.bi.@base.service.localization.ILocalization s_englishLocalization;

		private dramevel.ip.bi.metadata.IMdName m_origin;

		private string m_name;

		private string m_caption;

		private string m_description;

		private java.lang.Class m_localizationClass;

		static MetadataCaption()
		{
			s_englishLocalization = new dramevel.ip.bi.web.metadata.impl.EnglishLocalization();
		}
	}
}
