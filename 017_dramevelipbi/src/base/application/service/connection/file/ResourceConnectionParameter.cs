/*
 * Holds four string keys used as resource connection parameter names. The private constructor
 * keeps instances from being created, so the keys are read only through the type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using dramevel.ip.bi.@base.application.variables;
using IKVM.Attributes;
using Exception = System.Exception;
using IndexOutOfRangeException = System.IndexOutOfRangeException;
using StringBuilder = System.Text.StringBuilder;
using Thread = System.Threading.Thread;

namespace dramevel.ip.bi.@base.application.service.connection.@file
{
	
	public sealed class ResourceConnectionParameter : java.lang.Object
	{
		public const string PATH = "PATH";
	
		public const string CLASS = "CLASS";
	
		/// <summary>
		/// PATH_ differs from PATH only by its trailing underscore, so the two keys must not be
		/// swapped.
		/// </summary>
		public const string PATH_ = "PATH_";
	
		public const string CREATE_PATH = "CREATE_PATH";
	
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			14, 134
		})]
		private ResourceConnectionParameter()
		{
		}
	}
}
