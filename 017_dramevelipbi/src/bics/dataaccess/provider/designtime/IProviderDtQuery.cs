/*
 * The design-time view of a query. It is a life-cycle object with life-cycle information and is
 * destructible. It is the entry point to the query's parts: the cube, axes looked up by Axis
 * value, dimensions, characteristics, structures, data cells and variables. It also gives a due
 * date, selection-state sorting and properties. Variables come as two lists: getVariables, and
 * getVariablesOrderedByDependency, which orders them by their dependencies. Each list is typed by
 * the Java signature as IProviderDtVariable or its subtypes.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.@impl;
using IKVM.Attributes;
using IKVM.Runtime;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.base.ILifeCycleObject", "dramevel.ip.bi.base.application.base.impl.IDestructible"})]
	public interface IProviderDtQuery : dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		Date getDueDate();

		IProviderDtCube getCube();

		// Returns the IProviderDtAxis for one Axis value. That object gives the characteristics
		// and hierarchy settings of the axis.
		IProviderDtAxis getAxis(Axis a);

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/cube/IProviderDtDimension;>;")]
		List getDimensions();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristic;>;")]
		List getCharacteristics();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/variable/IProviderDtVariable;>;")]
		List getVariables();

        // Variables extend IProviderDtVariableDependingOn. This list is ordered by those
        // dependencies, unlike getVariables.
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/variable/IProviderDtVariable;>;")]
		List getVariablesOrderedByDependency();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtDataCell;>;")]
		List getDataCells();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtStructure;>;")]
		List getStructures();

        // According to its Java signature, this returns a list of strings rather than
        // characteristic objects.
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		List getSelectionStateSorting();

		// Returns a java.util.Properties table of string keys and values.
		Properties getProperties();
	}
}
