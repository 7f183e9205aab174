/*
 * A single-constant, Java-style enum that implements the variable manager contract without doing
 * any work. Every list getter returns an empty list, and the query view and value-help lookups
 * return null. saveCurrentVariables, setSubmitted, cancel and update do nothing. The checks report
 * values that are valid, already submitted, unchanged and without dependent variables. Callers can
 * therefore pass INSTANCE where a query has no variables, and need no special case. The static
 * constructor creates the one constant and the values array.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.qv;
using ikvm.runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/MokuVariableManagerEmpty;>;Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariableManager;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariableManager"
	})]
	public sealed class MokuVariableManagerEmpty : global::java.lang.Enum, IMokuVariableManager
	{
		// The constructor is private, so only the static constructor creates INSTANCE, with
		// ordinal 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(9)]
		private MokuVariableManagerEmpty(string @string, int num) : base(@string, num)
		{
			GC.KeepAlive(this);
		}

		public static MokuVariableManagerEmpty INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuVariableManagerEmpty.instance;
			}
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(15)]
		public List getVariablesFromQuerySetup()
		{
			// The returned list is immutable, so an attempt to add to it throws
			// UnsupportedOperationException.
			return Collections.emptyList();
		}

		[LineNumberTable(20)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getCurrentVariables()
		{
			return Collections.emptyList();
		}

		[LineNumberTable(25)]
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getRelatedVariablesCopy(string varId)
		{
			// varId is ignored, so any id, including null, gives an empty list.
			return Collections.emptyList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(30)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
		public List getSavedVariables()
		{
			return Collections.emptyList();
		}

		// Nothing is recorded here, so getSavedVariables stays empty afterwards.
		public void saveCurrentVariables()
		{
		}

		public IMokuQueryView getQueryView()
		{
			// Callers must handle a null query view.
			return null;
		}

		public bool hasChangedValues()
		{
			return false;
		}

		public bool hasDependentVariables()
		{
			return false;
		}

		// noMessages is ignored. The result is always true, meaning the values pass the check.
		public bool checkValues(bool noMessages)
		{
			return true;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(60)]
		public List getLastValidVariables()
		{
			return Collections.emptyList();
		}

		// Reports success without applying any variables.
		public bool setVariables(bool noMessages)
		{
			return true;
		}

		public bool isSubmitted()
		{
			// Always true, and setSubmitted does not change it, so there is never a pending
			// submission.
			return true;
		}

		public void setSubmitted(bool submitted)
		{
		}

		public void cancel()
		{
		}

		// newVariables is ignored, so getCurrentVariables still returns an empty list afterwards.
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;)V")]
		public void update(List newVariables)
		{
		}

		public string getVariableOfValueHelp(IMokuDimension dimension)
		{
			// A null result means the dimension's value help has no variable bound to it.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuVariableManagerEmpty[] values()
		{
			MokuVariableManagerEmpty[] array = enumValues;
			// Returns a copy of the one-element array, so callers cannot change the shared array.
			return (MokuVariableManagerEmpty[])array.Clone();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuVariableManagerEmpty valueOf(string @string)
		{
			// Only "INSTANCE" resolves. Any other name throws IllegalArgumentException.
			return (MokuVariableManagerEmpty)global::java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(MokuVariableManagerEmpty).TypeHandle), @string);
		}

		[LineNumberTable(new byte[] { 159, 153, 16 })]
		static MokuVariableManagerEmpty()
		{
			// Creates the only constant before enumValues is built, so the array holds a non-null
			// INSTANCE.
			instance = new MokuVariableManagerEmpty("INSTANCE", 0);
			enumValues = new MokuVariableManagerEmpty[]
			{
				INSTANCE
			};
		}

		internal static MokuVariableManagerEmpty instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuVariableManagerEmpty[] enumValues;
	}
}
