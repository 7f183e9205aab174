/*
 * Builds the list of formula operators that a query structure's backend supports. The constructor
 * creates an empty list and fills it at once. It sends a FormulaCapabilitiesRequest built from the
 * structure, turns each returned function name into a FormulaOperator by exact string match, and
 * drops unknown names and duplicates. It then adds the derived percentage operators when the
 * operators they need are present. The list is filled only during construction, and
 * getSupportedOperators hands out that same list.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula
{
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.service.model.impl.request;
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using java.util;
	using IKVM.Attributes;
	using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;

	public partial class INAFormulaCapabilities : java.lang.Object
	{
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure structure;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public INAFormulaCapabilities(INAQvStructure structure)
		{
			// The structure has to be stored before initFormulaOperators runs, because that method
			// passes it to the capabilities request.
			this.structure = structure;
			// The list has to exist before initFormulaOperators, which adds to it.
			supportedOperators = new ArrayList();
			initFormulaOperators();
		}

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List supportedOperators;

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
		public virtual List getSupportedOperators()
		{
			// Returns the internal list itself, not a copy, so any change a caller makes to it
			// changes this object's capabilities.
			return supportedOperators;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initFormulaOperators()
		{
			// The gdn call comes before the request object is constructed.
			FormulaCapabilitiesRequest.gdn();
			FormulaCapabilitiesRequest formulaCapabilitiesRequest = new FormulaCapabilitiesRequest(structure);
			IJsonArray availableFunctionNames = formulaCapabilitiesRequest.getAvailableFunctionNames();
			// If the backend returns an empty array, the list stays empty and neither percentage
			// operator is added.
			for (int i = 0; i < availableFunctionNames.length(); i++)
			{
				string str = availableFunctionNames.getString(i);
				FormulaOperator formulaOperatorForINAFunction = getFormulaOperatorForINAFunction(str);
				// A null result means the name is unknown and is skipped. The contains check
				// removes duplicates, so the names "+", "+", "ABS" give [SUMMATION, ABS].
				if (formulaOperatorForINAFunction != null && !supportedOperators.contains(formulaOperatorForINAFunction))
				{
					supportedOperators.add(formulaOperatorForINAFunction);
				}
			}
			// PERCENT_A and PERCENT are added without a contains check. The name mapping never
			// returns either of them, so they cannot already be in the list. Names "/", "*", "ABS"
			// add PERCENT_A, and adding "-" as well also adds PERCENT.
			if (supportedOperators.contains(FormulaOperator.DIVISION) && supportedOperators.contains(FormulaOperator.MULTIPLICATION) && supportedOperators.contains(FormulaOperator.ABS))
			{
				supportedOperators.add(FormulaOperator.PERCENT_A);
				if (supportedOperators.contains(FormulaOperator.SUBTRACTION))
				{
					supportedOperators.add(FormulaOperator.PERCENT);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormulaOperator getFormulaOperatorForINAFunction(string inaFunction)
		{
			// Matching is exact and case-sensitive, so "abs" or " ABS" falls through to null.
			if (java.lang.String.instancehelper_equals(inaFunction, "+"))
			{
				return FormulaOperator.SUMMATION;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "-"))
			{
				return FormulaOperator.SUBTRACTION;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "*"))
			{
				return FormulaOperator.MULTIPLICATION;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "/"))
			{
				return FormulaOperator.DIVISION;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "%"))
			{
				return FormulaOperator.MOD;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "**"))
			{
				return FormulaOperator.POWER;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "FLOOR"))
			{
				return FormulaOperator.FLOOR;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "CEIL"))
			{
				return FormulaOperator.CEIL;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "EXP"))
			{
				return FormulaOperator.EXP;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "ABS"))
			{
				return FormulaOperator.ABS;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "SQRT"))
			{
				return FormulaOperator.SQRT;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "LOG"))
			{
				return FormulaOperator.LOG;
			}
			// "LOG" and "LOG10" are compared as whole strings, so the order of these checks does
			// not matter.
			if (java.lang.String.instancehelper_equals(inaFunction, "LOG10"))
			{
				return FormulaOperator.LOG10;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "=="))
			{
				return FormulaOperator.EQ;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, ">"))
			{
				return FormulaOperator.GT;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, ">="))
			{
				return FormulaOperator.GTEQ;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "<"))
			{
				return FormulaOperator.LT;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "<="))
			{
				return FormulaOperator.LTEQ;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "AND"))
			{
				return FormulaOperator.AND;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "OR"))
			{
				return FormulaOperator.OR;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "XOR"))
			{
				return FormulaOperator.XOR;
			}
			if (java.lang.String.instancehelper_equals(inaFunction, "NOT"))
			{
				return FormulaOperator.NOT;
			}
			// The backend name "IF" maps to the three-part IF_THEN_ELSE operator.
			if (java.lang.String.instancehelper_equals(inaFunction, "IF"))
			{
				return FormulaOperator.IF_THEN_ELSE;
			}
			// Any other name returns null, which initFormulaOperators treats as unsupported.
			return null;
		}
	}
}
