/*
 * Holds the exceptions that belong to one query view and applies them to a result set. The add and
 * set methods accept only exceptions whose query view is the same instance as the list's own.
 * Removing an exception that is not changeable deactivates it and leaves it in the list, so clear
 * can leave entries behind. The parse and DOM methods let a state parser create, update or drop
 * entries. checkResultSet filters the active exceptions by a CheckType phase and reports whether
 * any of them changed the result set.
 */
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension"
	})]
	[Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/exception/QvException;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IStateDomListExtension;")]
	public class QvExceptionList : ModifiableList, IStateDomListExtension
	{
		[LineNumberTable(new byte[]
		{
			159,
			185,
			104,
			109,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvExceptionList(IQueryViewInternal queryView) : base()
		{
			// The list takes the view's session anchor before storing the view, and every later
			// ownership check compares elements against this stored view.
			this.setup(queryView.getSessionAnchor(), 0);
			this.queryView = queryView;
		}

		[LineNumberTable(new byte[]
		{
			47,
			113,
			149
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool add(QvException o)
		{
			// Compares by reference: an exception made for a different view of the same query is
			// still rejected.
			if (o.getQueryView() != this.queryView)
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionComponent"));
			}
			return base.add(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)18)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static int[] getCheckTypeSwitchMap()
		{
			// The map is built on first use and then cached, indexed by enum ordinal. If two
			// threads race, each builds an identical array, so the last write does no harm.
			int[] result = QvExceptionList.checkTypeSwitchMap;
			if (result != null)
			{
				return result;
			}
			// A slot left at 0 matches no case in checkResultSet, so there the active flag alone
			// decides.
			int[] array = new int[QvExceptionList.CheckType.values().Length];
			try
			{
				// The case numbers are ALL=1, BEFORE=2, AFTER=3. For example, BEFORE_CALCULATIONS
				// has ordinal 1, so array[1] = 2 and checkResultSet takes case 2.
				array[QvExceptionList.CheckType.AFTER_CALCULATIONS.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array[QvExceptionList.CheckType.ALL.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array[QvExceptionList.CheckType.BEFORE_CALCULATIONS.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			return QvExceptionList.checkTypeSwitchMap = array;
		}

		[LineNumberTable(new byte[]
		{
			84,
			115,
			109,
			104,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object remove(int index)
		{
			// An index in range is routed through remove(object) so the changeable rule applies.
			// The element is returned even when it was only deactivated and stays in the list. An
			// index out of range goes straight to the base list.
			if (index >= 0 && index < base.size())
			{
				QvException qvException = (QvException)base.get(index);
				this.remove((object)qvException);
				return qvException;
			}
			return (QvException)base.remove(index);
		}

		[LineNumberTable(new byte[]
		{
			98,
			107,
			103,
			139,
			103,
			130,
			138
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool remove(object o)
		{
			if (o is IQvException)
			{
				IQvException qvException = (IQvException)o;
				// A fixed exception is never dropped: it is switched off, and false tells the
				// caller the list did not change.
				if (!qvException.isChangeable())
				{
					qvException.setActive(false);
					return false;
				}
				return base.remove(o);
			}
			return base.remove(o);
		}

		[LineNumberTable(new byte[]
		{
			58,
			113,
			149,
			109,
			113,
			149
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual QvException set(int index, QvException element)
		{
			if (element.getQueryView() != this.queryView)
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionComponent"));
			}
			// Replacing a slot that holds a fixed exception is refused. An empty (null) slot can
			// be overwritten.
			QvException qvException = (QvException)base.get(index);
			if (qvException != null && !qvException.isChangeable())
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			return (QvException)base.set(index, element);
		}

		[LineNumberTable(new byte[]
		{
			36,
			113,
			149,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(int index, QvException element)
		{
			if (element.getQueryView() != this.queryView)
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidExceptionComponent"));
			}
			base.add(index, element);
		}

		[LineNumberTable(new byte[]
		{
			6,
			113,
			140,
			98,
			121,
			105,
			159,
			1,
			108,
			133,
			120,
			192,
			103,
			235,
			51,
			232,
			81,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool checkResultSet(ResultSet resultSet, QvExceptionList.CheckType type)
		{
			IStatisticManagerBase statisticManagerBase = this.queryView.getApplication().getStatisticManagerBase();
			IStatisticEvent value = statisticManagerBase.startProfilingEvent("Exception calculation");
			int changed = 0;
			Iterator iterator = base.iterator();
			while (iterator.hasNext())
			{
				QvException qvException = (QvException)iterator.next();
				int applies = qvException.isActive() ? 1 : 0;
				// The phase filter is ANDed with the active flag. For example, with
				// BEFORE_CALCULATIONS, an active exception evaluated after calculations gives 1 &
				// 0 = 0 and is skipped.
				switch (QvExceptionList.getCheckTypeSwitchMap()[type.ordinal()])
				{
				case 1:
					break;
				case 2:
					applies &= ((!qvException.isEvaluatedAfterCalculations()) ? 1 : 0);
					break;
				case 3:
					applies &= (qvException.isEvaluatedAfterCalculations() ? 1 : 0);
					break;
				}
				if (applies != 0)
				{
					// The bitwise OR has no short-circuit, so every exception that applies is
					// checked even after one has reported a change.
					changed |= (qvException.checkResultSet(resultSet) ? 1 : 0);
				}
			}
			// The profiling event opened above is closed before returning. The result is true if
			// at least one exception changed the result set.
			statisticManagerBase.endEvent(value);
			return changed != 0;
		}

		[LineNumberTable(new byte[]
		{
			74,
			110,
			40,
			168
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clear()
		{
			// The loop walks backwards so that a real removal does not shift entries not yet
			// visited. Fixed exceptions are only deactivated, so the list can still hold them
			// afterwards.
			for (int index = base.size() - 1; index >= 0; index--)
			{
				this.remove(index);
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			101,
			131,
			114,
			106,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void createInstance(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			QvException.gxw();
			// The exception is built with this list's view, so the ownership check in add passes.
			// The parser fills it in before it is added.
			QvException @object = new QvException(this.queryView, name);
			parser.parseQvException(@object, domReader, isDefault != 0);
			this.add(@object);
		}

		[LineNumberTable(new byte[]
		{
			159,
			98,
			67,
			103,
			139,
			134,
			104,
			133,
			135,
			101,
			136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void objectNotListedInDom(object @object, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			QvException qvException = (QvException)@object;
			// Handles an exception that the DOM state no longer lists. A changeable one is
			// removed.
			if (qvException.isChangeable())
			{
				this.remove(@object);
				return;
			}
			if (isDefault != 0)
			{
				// For a fixed exception, remove(object) only deactivates it, so this branch ends
				// in the same state as the one below.
				this.remove(@object);
				return;
			}
			qvException.setActive(false);
		}

		[LineNumberTable(193)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setStateFromDom(int index, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			// Looks the entry up by position and lets the parser apply the DOM state to it. The
			// parser's result is returned as is.
			return parser.parseQvException((IQvException)base.get(index), domReader, isDefault != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(198)]
		public virtual bool setStateFromDom(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			// Same as the index version, but the entry is looked up by name through the list's own
			// get.
			return parser.parseQvException((IQvException)this.get(name), domReader, isDefault != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object set(int i, object o)
		{
			// The object overloads below cast and forward to the typed methods, so untyped callers
			// get the same ownership and changeable checks. A wrong element type fails at the
			// cast.
			return this.set(i, (QvException)o);
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void add(int i, object o)
		{
			this.add(i, (QvException)o);
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public override bool add(object o)
		{
			return this.add((QvException)o);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("remove", "(I)Ljava.lang.Object;")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		public virtual object removeAsObject(int i)
		{
			// Forwards to remove(int), so the changeable rule also holds for callers that use this
			// name.
			return this.remove(i);
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/exception/QvExceptionList$CheckType;>;")]
		[SourceFile("QvExceptionList.java")]
		public sealed class CheckType : java.lang.Enum
		{
			[HideFromJava]
			[Serializable]
			public enum __Enum
			{
				ALL,
				BEFORE_CALCULATIONS,
				AFTER_CALCULATIONS
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static CheckType[] values()
			{
				CheckType[] array = QvExceptionList.CheckType.valueArray;
				// Returns a copy so that callers cannot reorder or overwrite the shared array.
				return (CheckType[])array.Clone();
			}

			internal static CheckType afterCalculations;

			internal static CheckType all;

			internal static CheckType beforeCalculations;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static CheckType[] valueArray;

			[LineNumberTable(26)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private CheckType(string text, int num) : base(text, num)
			{
				GC.KeepAlive(this);
			}

			public static QvExceptionList.CheckType AFTER_CALCULATIONS
			{
				[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return QvExceptionList.CheckType.afterCalculations;
				}
			}

			public static QvExceptionList.CheckType ALL
			{
				[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return QvExceptionList.CheckType.all;
				}
			}

			public static QvExceptionList.CheckType BEFORE_CALCULATIONS
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				get
				{
					return QvExceptionList.CheckType.beforeCalculations;
				}
			}

			[LineNumberTable(new byte[]
			{
				159,
				169,
				107,
				101,
				107,
				101,
				107,
				229,
				58
			})]
			static CheckType()
			{
				// The ordinals 0, 1 and 2 given here are the indexes used by the switch map, and
				// valueArray lists the constants in that same order.
				QvExceptionList.CheckType.all = new QvExceptionList.CheckType("ALL", 0);
				QvExceptionList.CheckType.beforeCalculations = new QvExceptionList.CheckType("BEFORE_CALCULATIONS", 1);
				QvExceptionList.CheckType.afterCalculations = new QvExceptionList.CheckType("AFTER_CALCULATIONS", 2);
				QvExceptionList.CheckType.valueArray = new QvExceptionList.CheckType[]
				{
					QvExceptionList.CheckType.ALL,
					QvExceptionList.CheckType.BEFORE_CALCULATIONS,
					QvExceptionList.CheckType.AFTER_CALCULATIONS
				};
			}

			[LineNumberTable(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static QvExceptionList.CheckType valueOf(string s)
			{
				// Resolves a constant by its exact name, such as "ALL", through the Java enum
				// lookup.
				return (QvExceptionList.CheckType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvExceptionList.CheckType).TypeHandle), s);
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQueryViewInternal queryView;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static int[] checkTypeSwitchMap;
	}
}
