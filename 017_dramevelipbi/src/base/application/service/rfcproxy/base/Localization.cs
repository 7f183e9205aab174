/*
 * Groups nine string constants for use elsewhere. Each value is the constant's name without the
 * leading underscore, though the letter case differs in some. The class has no state, and its only
 * member besides the constants is an empty public constructor.
 */
using IKVM.Attributes;
using System;
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
	public class Localization
		: java.lang.Object
	{
		/// <summary>
		/// These are const fields, so callers compile the string values into their own code.
		/// Changing a value here does not reach callers until they are rebuilt.
		/// </summary>
		public const string _CONNECTION_ERROR = "Connection_Error";
		public const string _FUNCTION_MODULE_EXECUTION_ERROR = "Function_Module_Execution_Error";
		public const string _FUNCTION_UNKNOWN = "Function_Unknown";
		public const string _INVALIDSTATISTICCONTAINER = "InvalidStatisticContainer";
		public const string _NO_JCO_CLIENT = "No_Jco_Client";
		public const string _RFCFUNCTIONMODULESERVICE_0001 = "RfcFunctionModuleService_0001";
		public const string _UNKNOWN_FUNCTION_TYPE = "Unknown_Function_Type";
		public const string _CALL_EXCEPTION = "call_exception";
		public const string _FUNCTION_EXCEPTION = "function_exception";
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(7)]
		public Localization()
		{
		}
		
	}
	
}
