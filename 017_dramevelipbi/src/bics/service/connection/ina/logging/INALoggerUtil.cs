/*
 * Shared base for INA loggers that holds one severity and turns a message key plus arguments into
 * a localized entry written to the application's logging location.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.service.connection.ina.logging
{
	internal abstract class INALoggerUtil : java.lang.Object
	{
		/// <summary>
		/// Set once by the subclass constructor and used for every entry this logger writes.
		/// </summary>
		protected internal Severity type;
		
		#region Constructors

		[LineNumberTable(new byte[]
		{
			159, 154, 104, 103
		})]
		public INALoggerUtil(Severity paramSeverity)
		{
			INALoggerUtil iNALoggerUtil = this;
			iNALoggerUtil.type = paramSeverity;
		}

		#endregion
		#region Methods
		
		[LineNumberTable(new byte[]
		{
			159, 178, 106, 104, 103, 40, 169
		})]
		private string[] addLogPrefix(string[] array)
		{
			// The copy is one element longer so the fixed prefix sits at index 0: arguments ["a",
			// "b"] become [prefix, "a", "b"].
			string[] array2 = new string[array.Length + 1];
			array2[0] = "[BICS HANA]";
			for (int i = 0; i < array.Length; i++)
			{
				array2[i + 1] = array[i];
			}
			return array2;
		}

		[LineNumberTable(new byte[]
		{
			159, 164, 116, 103, 120, 104, 45, 191, 13
		})]
		protected internal virtual void logMessage(dramevel.ip.bi.@base.application.IApplication paramIApplication, string paramString, string[] arrayOfString)
		{
			// Null arguments stay null instead of becoming a one-element array that holds only the
			// prefix.
			string[] paramVarArgs = arrayOfString != null ? this.addLogPrefix(arrayOfString) : null;
			ILocation loggingLocation = paramIApplication.getLoggingLocation();
			// The INALogger class, not the concrete subclass, is passed as the lookup context for
			// the message key.
			ILocalizableText localizableText = paramIApplication.getLocalizationService().getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.service.connection.ina.logging.INALogger).TypeHandle), paramString, (object[])paramVarArgs);
			ILocation ilocation;
			// Writing happens inside a lock on the location object, so loggers that share one
			// location write one entry at a time.
			lock (ilocation = loggingLocation)
			{
				loggingLocation.log(this.type, localizableText);
			}
		}

		#endregion
	}
}
