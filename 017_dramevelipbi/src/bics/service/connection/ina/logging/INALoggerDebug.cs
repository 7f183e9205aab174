/*
 * Logs INA connection messages at debug severity: the constructor fixes DEBUG as the severity kept
 * in the shared logger base, and log passes its arguments unchanged to that base for prefixing,
 * localization and writing.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.logging;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.service.connection.ina.logging
{
	[Implements(new string[] { "dramevel.ip.bi.bics.service.connection.ina.logging.IINALoggerType" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class INALoggerDebug : dramevel.ip.bi.bics.service.connection.ina.logging.INALoggerUtil, IINALoggerType
	{
		#region Constructors

		[LineNumberTable(new byte[]
		{
			159, 159, 107
		})]
		internal INALoggerDebug()
			: base(Severity.DEBUG)
		{
		}

		#endregion
		#region Methods
		
		[LineNumberTable(new byte[]
		{
			159, 164, 137
		})]
		public void log(dramevel.ip.bi.@base.application.IApplication paramIApplication, string paramString, string[] paramVarArgs)
		{
			// Null arguments are passed through, and the base then skips the prefix.
			logMessage(paramIApplication, paramString, paramVarArgs);
		}

		#endregion
	}
}
