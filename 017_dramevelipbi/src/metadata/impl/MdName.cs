/*
 * Holds the name, caption and description of a metadata object. Caption and description come
 * either from the stored strings or, when a non-empty key is set, from LocalizationService in the
 * locale of the attached model. The localization class is the provider's localization class when a
 * provider is present, otherwise the object's own runtime class. The full constructor requires a
 * provider and upper-cases the name; the two-argument constructor sets only the model. ToString
 * takes a builder from BiStringBuilderFactory and hands it back through resolveAndRelease.
 */
using System;
using ikvm.runtime;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata.definition;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.metadata.impl
{
	public abstract class MdName : global::java.lang.Object, dramevel.ip.bi.metadata.IMdName
	{
		/// <summary>
		/// A null or empty key returns the stored caption unchanged. Otherwise the key is looked up
		/// for getClassForLocalization() in the given locale, and the stored caption is not read at
		/// all.
		/// </summary>
		protected virtual internal string getCaption(java.util.Locale locale)
		{
			if (caption_key == null)
			{
				return caption;
			}
			if (java.lang.String.instancehelper_length(caption_key) == 0)
			{
				return caption;
			}
			return dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(locale).getLocalizedString(getClassForLocalization(), caption_key);
		}

		/// <summary>
		/// With a provider the lookup class is the provider's localization class. Without one, as
		/// after the two-argument constructor, it is getClass(), meaning the concrete subclass.
		/// </summary>
		public virtual global::java.lang.Class getClassForLocalization()
		{
			if (mdProvider != null)
			{
				return mdProvider.getLocalizationClass();
			}
			return getClass();
		}

		/// <summary>
		/// Follows the caption rule: a null or empty key gives the stored description, and any
		/// other key is looked up.
		/// </summary>
		private string getDescription(java.util.Locale locale)
		{
			if (description_key == null)
			{
				return description;
			}
			if (java.lang.String.instancehelper_length(description_key) == 0)
			{
				return description;
			}
			return dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(locale).getLocalizedString(getClassForLocalization(), description_key);
		}

		public virtual dramevel.ip.bi.web.metadata.definition.IMetadataProvider getMdProvider()
		{
			return mdProvider;
		}

		public MdName(dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, dramevel.ip.bi.metadata.IMdModel mdModel, string name, string caption, string description, string caption_key, string description_key)
		{
			this.caption = "";
			this.description = "";
			// Only this constructor rejects a null provider; the two-argument form has no such
			// check.
			if (mdProvider == null)
			{
				throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Metadata Provider == null");
			}
			this.mdProvider = mdProvider;
			this.mdModel = mdModel;
			// Upper-cased with English rules, so "sales" becomes "SALES" whatever the default
			// locale is. setName later stores its argument exactly as given.
			this.name = java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH);
			this.caption = caption;
			this.description = description;
			this.caption_key = caption_key;
			this.description_key = description_key;
		}

		/// <summary>
		/// Provider and name stay null here. getClassForLocalization therefore falls back to
		/// getClass(), and getName returns null until setName is called.
		/// </summary>
		public MdName(dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, dramevel.ip.bi.metadata.IMdModel mdModel)
		{
			caption = "";
			description = "";
			this.mdModel = mdModel;
		}

		public virtual dramevel.ip.bi.metadata.IMdModel getMdModel()
		{
			return mdModel;
		}

		public void setName(string name)
		{
			this.name = name;
		}

		public virtual string getName()
		{
			return name;
		}

		public void setCaption(string caption)
		{
			this.caption = caption;
		}

		/// <summary>
		/// The locale comes from the model, and English is used when no model is attached.
		/// </summary>
		public string getCaption()
		{
			if (mdModel != null)
			{
				return getCaption(mdModel.getLocale());
			}
			return getCaption(java.util.Locale.ENGLISH);
		}

		public void setDescription(string description)
		{
			this.description = description;
		}

		public string getDescription()
		{
			if (mdModel != null)
			{
				return getDescription(mdModel.getLocale());
			}
			return getDescription(java.util.Locale.ENGLISH);
		}

		protected virtual internal void setCaptionKey(string caption_key)
		{
			this.caption_key = caption_key;
		}

		protected virtual internal void setDescriptionKey(string description_key)
		{
			this.description_key = description_key;
		}

		public override string ToString()
		{
			string lineSeparator = java.lang.System2.getProperty("line.separator");
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.metadata.impl.MdName).TypeHandle));
			string nameText = ((name != null) ? name : "[null]");
			biStringBuilder.append("  [Name] = '").append(nameText).append("'")
				.append(lineSeparator);
			string caption = getCaption(java.util.Locale.ENGLISH);
			if (caption == null || java.lang.String.instancehelper_length(caption) <= 0)
			{
				caption = "[null]";
			}
			// A caption starting with "Internal" or "Dummy Value" is printed as [null], just like
			// a null or empty one.
			if (java.lang.String.instancehelper_startsWith(caption, "Internal") || java.lang.String.instancehelper_startsWith(caption, "Dummy Value"))
			{
				caption = "[null]";
			}
			biStringBuilder.append("    [Caption] = '").append(caption).append("'")
				.append(lineSeparator);
			string description = getDescription(java.util.Locale.ENGLISH);
			if (description == null || java.lang.String.instancehelper_length(description) <= 0)
			{
				description = "[null]";
			}
			if (java.lang.String.instancehelper_startsWith(description, "Internal") || java.lang.String.instancehelper_startsWith(description, "Dummy Value"))
			{
				description = "[null]";
			}
			biStringBuilder.append("    [Description] = '").append(description).append("'")
				.append(lineSeparator);
			// Reported as dynamic exactly when a model is attached.
			biStringBuilder.append("    [Is Dynamic] = '").append((mdModel != null) ? "true" : "false").append("'")
				.append(lineSeparator);
			if (getMdProvider() != null)
			{
				// This provider line is the last one and, unlike the others, has no trailing
				// separator.
				biStringBuilder.append("    [MdDefProvider] = ").append(java.lang.Object.instancehelper_getClass((object)getMdProvider()).getCanonicalName());
			}
			return biStringBuilder.resolveAndRelease();
		}

		protected internal string caption;

		protected internal string description;

		private dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider;

		private readonly dramevel.ip.bi.metadata.IMdModel mdModel;

		protected internal string name;

		protected internal string caption_key;

		protected internal string description_key;
	}
}
