/*
 * Answers logging calls for a category by handing the activation check to the owning
 * DefaultLogging and the actual output to the given location. The location argument plays no part
 * in isActivated; only logWithId returns a value.
 */
using System;

namespace dramevel.ip.bi.@base.service.logging.impl
{
	internal sealed class DefaultLoggingCategory : java.lang.Object, ICategoryWithLogId, ICategory
	{
		internal DefaultLogging owner;
		internal DefaultLoggingCategory(DefaultLogging
			owner)
		{
			this.owner = owner;
		}
		public bool isActivated(Severity severity, ILocation location)
		{
			return this.owner.isActivated(severity);
		}
		public void log(Severity severity, ILocation location, dramevel.ip.bi.@base.service.localization.ILocalizableText
			 text)
		{
			location.log(severity, text);
		}
		public string logWithId(Severity severity, ILocation location, dramevel.ip.bi.@base.service.localization.ILocalizableText
			 text)
		{
			// Only locations that support ids yield one; this category is passed along so the
			// entry is tagged with it, while other locations log plainly and the caller gets null.
			if (location is ILocationWithId)
			{
				return ((ILocationWithId)location).logWithId(severity, (ICategory)this, text);
			}
			location.log(severity, text);
			return null;
		}
	}
}
