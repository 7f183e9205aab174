/*
 * Declares the settings of one pivot axis: header visibility, integer paging values, a selection
 * mode, and command sequences for activation and deactivation, on top of IAttributePagingType.
 * putAll takes another IAxisSettings as its source. SelectMode is a constant class rather than an
 * enum. Its private constructor and its static constructor fix exactly four shared instances, each
 * carrying the string that ToString returns.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.display.attributes.IAttributePagingType"
	})]
	public interface IAxisSettings : IAttributePagingType
	{
		void putAll(IAxisSettings ias);

		void setIsHeaderVisible(bool b);

		bool isHeaderVisible();

		void setDataFrom(int i);

		int getDataFrom();

		void setDataMaxCount(int i);

		int getDataMaxCount();

		void setBlockSize(int i);

		int getBlockSize();

		int getStartIndex();

		void setStartIndex(int i);

		IAxisSettings.SelectMode getSelectMode();

		void setSelectMode(IAxisSettings.SelectMode iassm);

		ICommandSequence getActivationCmd();

		void setActivationCmd(ICommandSequence ics);

		ICommandSequence getDeactivationCmd();

		void setDeactivationCmd(ICommandSequence ics);

		// Because only the four shared instances exist, modes can be compared by reference.
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[SourceFile("IAxisSettings.java")]
		public class SelectMode : java.lang.Object
		{
			[LineNumberTable(new byte[]
			{
				159,
				168,
				239,
				69,
				239,
				69,
				239,
				69
			})]
			static SelectMode()
			{
				// Each instance is created once here and kept for the life of the type; the
				// strings passed in are what ToString reports.
				IAxisSettings.SelectMode.none = new IAxisSettings.SelectMode("None");
				IAxisSettings.SelectMode.single = new IAxisSettings.SelectMode("Single");
				// ToString on SINGLE_WITH_CMDS gives "SingleWithCommands", not the property name.
				IAxisSettings.SelectMode.singleWithCmds = new IAxisSettings.SelectMode("SingleWithCommands");
				IAxisSettings.SelectMode.multiple = new IAxisSettings.SelectMode("Multiple");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				159,
				190,
				104,
				103
			})]
			private SelectMode(string selectModeConstant)
			{
				this.selectModeConstant = selectModeConstant;
			}

			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return this.selectModeConstant;
			}

			public static IAxisSettings.SelectMode NONE
			{
				[HideFromJava]
				get
				{
					return IAxisSettings.SelectMode.none;
				}
			}

			public static IAxisSettings.SelectMode SINGLE
			{
				[HideFromJava]
				get
				{
					return IAxisSettings.SelectMode.single;
				}
			}

			public static IAxisSettings.SelectMode SINGLE_WITH_CMDS
			{
				[HideFromJava]
				get
				{
					return IAxisSettings.SelectMode.singleWithCmds;
				}
			}

			public static IAxisSettings.SelectMode MULTIPLE
			{
				[HideFromJava]
				get
				{
					return IAxisSettings.SelectMode.multiple;
				}
			}

			internal static IAxisSettings.SelectMode none;

			internal static IAxisSettings.SelectMode single;

			internal static IAxisSettings.SelectMode singleWithCmds;

			internal static IAxisSettings.SelectMode multiple;

			/// <summary>
			/// Set once in the constructor and never changed afterwards.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private string selectModeConstant;
		}
	}
}
