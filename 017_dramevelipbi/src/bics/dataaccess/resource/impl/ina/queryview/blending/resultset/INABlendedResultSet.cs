/*
 * Runs a blended query: before the shared result set execution starts, it checks the key figure
 * structure's formulas and restrictions and assigns them to their source structures. It then lets
 * the blended query view adjust its blending sources. If any formula or restriction is invalid,
 * the state becomes DATA_ACCESS_PROBLEMS and the base execution is skipped. The request used for
 * execution is a blended request built from the same query view and the inherited context.
 */
using System.ComponentModel;
using java;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.resultset
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSetBlended"
	})]
	public class INABlendedResultSet : INAResultSet, IProviderResultSetBlended, IProviderResultSet
	{
		[LineNumberTable(38)]
		protected internal override global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView getQueryView()
		{
			// The cast holds because the only constructor takes a blended query view; callers
			// still see the base view type.
			return (INABlendedQueryView)base.getQueryView();
		}

		[LineNumberTable(new byte[]
		{
			7, 107, 107, 162, 107, 107, 130, 107
		})]
		private bool adjustBlendingSources()
		{
			// Formulas are handled before restrictions, and both before the view adjusts its
			// sources, so the view only adjusts after every check has passed.
			if (!validateFormulaMembers())
			{
				state = ResultSet.State.DATA_ACCESS_PROBLEMS;
				return false;
			}
			if (!validateRestrictions())
			{
				state = ResultSet.State.DATA_ACCESS_PROBLEMS;
				return false;
			}
			((INABlendedQueryView)getQueryView()).adjustBlendingSources();
			return true;
		}

		[LineNumberTable(new byte[]
		{
			26, 113, 120, 102, 107, 226, 61, 232,
			70
		})]
		private bool validateFormulaMembers()
		{
			List formulaMembers = getQueryView().getKeyFigureStructure().getFormulaMembers();
			Iterator iterator = formulaMembers.iterator();
			while (iterator.hasNext())
			{
				INAQvFormula inaqvFormula = (INAQvFormula)iterator.next();
				// Each formula is assigned to its source structure before being checked, so
				// validity is judged after assignment. On the first invalid formula the loop
				// stops, and formulas already processed stay assigned. An empty list passes.
				inaqvFormula.assignFormulaToSourceStructureForExecution();
				if (!inaqvFormula.isValid())
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			40, 113, 120, 103, 107, 130, 231, 59,
			232, 71
		})]
		private bool validateRestrictions()
		{
			IModifiableList restrictions = getQueryView().getKeyFigureStructure().getRestrictions();
			Iterator iterator = ((List)restrictions).iterator();
			while (iterator.hasNext())
			{
				object element = iterator.next();
				INAQvRestriction inaqvRestriction = (INAQvRestriction)element;
				// Restrictions are checked before assignment, the reverse of the formula loop, so
				// an invalid restriction is never assigned.
				if (!inaqvRestriction.isValid())
				{
					return false;
				}
				inaqvRestriction.assignToSourceStructure(false);
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 103
		})]
		public INABlendedResultSet(INABlendedQueryView queryView) : base(queryView)
		{
		}

		[LineNumberTable(43)]
		protected internal override ResultSetRequest getResultSetRequest()
		{
			return new BlendedResultSetRequest((INABlendedQueryView)getQueryView(), context);
		}

		[LineNumberTable(new byte[]
		{
			159, 190, 107, 135
		})]
		public override void execute(ExecutionCancellationHandler cancellationHandler)
		{
			if (adjustBlendingSources())
			{
				base.execute(cancellationHandler);
			}
		}

		[LineNumberTable(103)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;>;")]
		public virtual List getSourcesWithDuplicateMeasures()
		{
			// Always reports no sources, returning an immutable empty list.
			return Collections.emptyList();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView;")]
		protected internal virtual INAQueryView getINAQueryView()
		{
			// Forwards to getQueryView, which returns the blended view.
			return this.getQueryView();
		}
	}

}
