/*
 * Provides static entry points for creating parameters and parameter lists, forwarding most calls
 * to one shared IParameterFactory. The shared factory is created lazily as a
 * DefaultParameterFactory on first use and can be replaced with setInstance. Both paths lock on
 * the ParameterFactory class object, so readers and writers see a consistent reference. The
 * compressed list and compressed string creators build their objects directly and never use the
 * shared factory. The empty list is built once, from its own DefaultParameterFactory.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.@base.parameter.impl;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.parameter
{
	public sealed class ParameterFactory : global::java.lang.Object
	{
		internal static IParameterList emptyParameterList;

		private static IParameterFactory INSTANCE;

		[LineNumberTable(166)]
		
		public static IParameterList createParameterList()
		{
			return getInstance().createParameterList();
		}

		[LineNumberTable(60)]
		
		public static IParameter createParameter(string name, string value)
		{
			return getInstance().createParameter(name, value);
		}

		public static IParameterList EMPTY_PARAMETER_LIST
		{
			[HideFromJava]
			get
			{
				return emptyParameterList;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 169, 113, 106, 138, 255, 9, 60
		})]
		
		public static IParameterFactory getInstance()
		{
			// Setting null through setInstance does not last: the next call here builds a fresh
			// DefaultParameterFactory and stores it.
			lock (ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterFactory).TypeHandle))
			{
				if (INSTANCE == null)
				{
					INSTANCE = new DefaultParameterFactory();
				}
				return INSTANCE;
			}
		}

		[LineNumberTable(38)]
		static ParameterFactory()
		{
			// Built from a separate DefaultParameterFactory rather than from getInstance, so a
			// factory installed later with setInstance does not affect this shared list. The value
			// returned by setUnmodifiable is what gets stored.
			emptyParameterList = new DefaultParameterFactory().createParameterList().setUnmodifiable();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public ParameterFactory()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 163, 113, 38, 191, 12
		})]
		
		public static void setInstance(IParameterFactory inst)
		{
			lock (ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterFactory).TypeHandle))
			{
				// Every later call to the forwarding methods uses inst. The lock matches the one
				// in getInstance, so the swap cannot interleave with lazy creation.
				INSTANCE = inst;
			}
		}

		[LineNumberTable(48)]
		
		public static IParameter createParameter(string name)
		{
			return getInstance().createParameter(name);
		}

		[LineNumberTable(72)]
		
		public static IParameter createParameter(string name, string value, ModificationType modificationType)
		{
			return getInstance().createParameter(name, value, modificationType);
		}

		[LineNumberTable(85)]
		
		public static IParameter createParameter(string name, string value, ModificationType modificationType, bool isPathValue)
		{
			int isPathValue2 = (isPathValue ? 1 : 0);
			// Converting to an int and back leaves the flag unchanged: true stays true and false
			// stays false.
			return getInstance().createParameter(name, value, modificationType, isPathValue2 != 0);
		}

		[LineNumberTable(97)]
		
		public static IParameter createParameter(string name, bool value)
		{
			int value2 = (value ? 1 : 0);
			return getInstance().createParameter(name, value2 != 0);
		}

		[LineNumberTable(109)]
		
		public static IParameter createParameter(string name, bool value, ModificationType modificationType)
		{
			int value2 = (value ? 1 : 0);
			return getInstance().createParameter(name, value2 != 0, modificationType);
		}

		[LineNumberTable(121)]
		
		public static IParameter createParameter(string name, int value)
		{
			return getInstance().createParameter(name, value);
		}

		[LineNumberTable(133)]
		
		public static IParameter createParameter(string name, int value, ModificationType modificationType)
		{
			return getInstance().createParameter(name, value, modificationType);
		}

		[LineNumberTable(new byte[]
		{
			125, 135
		})]
		
		public static ICompressedParameterList createCompressedParameterList(IParameterList parameterList)
		{
			// Bypasses getInstance, so a custom factory installed with setInstance does not affect
			// compressed lists or strings.
			CompressedParameterList compressedParameterList = new CompressedParameterList(parameterList);
			return compressedParameterList;
		}

		[LineNumberTable(new byte[]
		{
			160, 72, 135
		})]
		
		public static ICompressedString createCompressedString(string valueString)
		{
			CompressedString compressedString = new CompressedString(valueString);
			return compressedString;
		}

		[LineNumberTable(197)]
		
		public static IParameterList createParameterList(ISessionAnchor sessionAnchor)
		{
			return getInstance().createParameterList(sessionAnchor);
		}
	}
}
