/*
 * Defines the exception raised for parameter errors. Each instance carries a localization class, a
 * message key, optional message arguments, an optional root cause and a logging category. The
 * public constructors always pass the shared "Parameter" category, and the protected internal ones
 * let derived types supply their own. The static constructor creates that category before any
 * instance can use it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using com;
using dramevel;
using dramevel.ip;
using dramevel.ip.bi;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.parameter
{
	public class ParameterException : BIBaseRuntimeException
	{
		/// <summary>
		/// Assigned once in the static constructor and read through CATEGORY_PARAMETER; it stays
		/// null until the static constructor has run.
		/// </summary>
		internal static CategoryName CATEGORY_PARAMETER_BackingField;

		/// <summary>
		/// The fixed serialization version number for this exception type.
		/// </summary>
		private const long serialVersionUID = 9160604421837515845L;

		public static CategoryName CATEGORY_PARAMETER { [HideFromJava] get { return CATEGORY_PARAMETER_BackingField; } }

		[LineNumberTable(18)]
		static ParameterException()
		{
			BIBaseRuntimeException.ne();
			// Builds a child category named "Parameter" under CATEGORY_BASE_APPLICATION_BI, so
			// parameter errors are logged beneath the application category.
			CATEGORY_PARAMETER_BackingField = CategoryName.create(CategoryName.CATEGORY_BASE_APPLICATION_BI, "Parameter");
		}

		#region Constructors

		/// <summary>
		/// Each public constructor forwards its arguments to the matching base constructor and adds
		/// CATEGORY_PARAMETER, so callers never choose the category.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 173, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		public ParameterException(Class classForExceptionAndLocalization, string key) : base(classForExceptionAndLocalization, key, ParameterException.CATEGORY_PARAMETER) 
		{
		}

		[LineNumberTable(new byte[] { 159, 190, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
		public ParameterException(Class classForExceptionAndLocalization, string key, object[] arguments) : base(classForExceptionAndLocalization, key, arguments, ParameterException.CATEGORY_PARAMETER) 
		{
		}

		[LineNumberTable(new byte[] { 13, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
		public ParameterException(Class classForExceptionAndLocalization, string key, java.lang.Exception rootCause) : base(classForExceptionAndLocalization, key, rootCause, ParameterException.CATEGORY_PARAMETER) 
		{
		}

		[LineNumberTable(new byte[] { 31, 112 }), MethodImpl(MethodImplOptions.NoInlining)]
		public ParameterException(Class classForExceptionAndLocalization, string key, object[] arguments, java.lang.Exception rootCause) : base(classForExceptionAndLocalization, key, arguments, rootCause, ParameterException.CATEGORY_PARAMETER) 
		{
		}

		/// <summary>
		/// These protected internal overloads mirror the public ones but pass the caller's category
		/// through, so a derived exception can log under a narrower category.
		/// </summary>
		[LineNumberTable(new byte[] { 46, 105 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ParameterException(Class classForExceptionAndLocalization, string key, CategoryName categoryName) : base(classForExceptionAndLocalization, key, categoryName) 
		{
		}

		[LineNumberTable(new byte[] { 64, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ParameterException(Class classForExceptionAndLocalization, string key, object[] arguments, CategoryName categoryName) : base(classForExceptionAndLocalization, key, arguments, categoryName) 
		{
		}

		[LineNumberTable(new byte[] { 80, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ParameterException(Class classForExceptionAndLocalization, string key, java.lang.Exception rootCause, CategoryName categoryName) : base(classForExceptionAndLocalization, key, rootCause, categoryName) 
		{
		}

		[LineNumberTable(new byte[] { 99, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ParameterException(Class classForExceptionAndLocalization, string key, object[] arguments, java.lang.Exception rootCause, CategoryName categoryName) : base(classForExceptionAndLocalization, key, arguments, rootCause, categoryName) 
		{
		}
		#endregion
	}
}
