/*
 * Extends the pivot cell for header use by adding the query context a header cell carries: its
 * characteristic member or attribute member, result axis, table settings, title-section momentum,
 * header state, presentation and a parallel span. Every member here except getCharacteristic comes
 * as a getter and setter pair, so whoever builds the cell fills these values in after creating it.
 * The hierarchy members add a flag, a text alignment and a BICS drill state on top of what
 * IPivotCell already provides.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header
{
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell" })]
	public interface IHeaderPivotCell : IPivotCell
	{
		IQvCharacteristicMember getCharacteristicMember();
		IPivotTableSettings getSettings();
		void setSettings(IPivotTableSettings ipts);
		ISection_I_Momentum getMomentum();
		void setMomentum(ISection_I_Momentum isim);
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getResultAxis();
		void setResultAxis(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis ira);
		void setCharacteristicMember(IQvCharacteristicMember iqcm);
		dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
		void setPresentation(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
		// No setter is declared for this, unlike the characteristic member, so it is read-only
		// through this interface.
		IQvCharacteristic getCharacteristic();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember getAttributeMember();
		void setAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember iam);
		IQvAttribute getAttribute();
		void setAttribute(IQvAttribute iqa);
		// IHeaderLine declares the same getter, so header lines and header cells both expose an
		// IHeaderState.
		IHeaderState getHeaderState();


		void setHeaderState(IHeaderState ihs);
		// The span holds a mutable count of cells still to sync, read and written through
		// IParallelSpan.
		IParallelSpan getParallelSpan();
		void setParallelSpan(IParallelSpan ips);

		dramevel.ip.bi.@base.command.ICommunicationProcessor getDataProvider();
		void setDataProvider(dramevel.ip.bi.@base.command.ICommunicationProcessor icp);



		bool isHierarchyCell(); // On the members level
		void setIsHierarchyCell(bool b);

		// Defines the alignment of the text in a hierarchy cell
		dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getHierarchyAlignment();
		void setHierarchyAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment a);


		// This is separate from the drill state attribute inherited through IPivotCell, and it
		// uses the Hierarchy.DrillState constant type.
		dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getBicsDrillState();
		void setBicsDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds);



	} // interface IHeaderPivotCell
}
