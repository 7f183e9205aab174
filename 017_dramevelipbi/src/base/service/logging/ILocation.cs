/*
 * Declares the trace and log calls of a code location. Most calls come in two forms: one without a
 * category, and one that takes an ICategory explicitly. Method entry, exit, logged text and
 * exceptions each get their own call.
 */
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.service.logging
{
	/// <summary>
	/// A place in the code that writes log and trace lines, optionally under a category.
	/// </summary>
	public interface ILocation
	{
		bool isActivated(Severity severity);

		bool isActivated(Severity severity, ICategory category);

		void entering(string method);

		void entering(string method, object[] parameters);

		void entering(ICategory category, string method);

		void entering(ICategory category, string method, object[] parameters);

		void exiting();

		void exiting(object result);

		void log(Severity severity, ILocalizableText text);

		void log(Severity severity, ICategory category, ILocalizableText text);

		/// <summary>
		/// throwing returns a string, while catching returns nothing.
		/// </summary>
		string throwing(java.lang.Exception throwable);

		string throwing(Severity severity, ICategory category, java.lang.Exception throwable);

		void catching(java.lang.Exception throwable);

		void catching(Severity severity, ICategory category, java.lang.Exception throwable);

		java.lang.Class getLocationClass();
	}
}
