/*
 * Exposes one axis of a design-time query by reading named fields of an RFC metadata structure.
 * For its characteristics, it matches rows of the structure's CHARACTERISTICS table against the
 * characteristics the owning query already holds. The query, axis name and structure are fixed at
 * construction, and every getter reads the structure afresh on each call. Each string field is
 * mapped to a constant, with a fallback for unmatched values.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)32)]
    [global::IKVM.Attributes.ImplementsAttribute(new global::System.String[] {
        "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAxis"
    })]
    public sealed class ProviderDtAxis : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAxis
    {
        // Owning query whose characteristic list getCharacteristics searches.
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)18)]
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtQuery query;
        
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)18)]
        private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis name;
        
        // Source of every value this class returns apart from the axis name.
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 161, 104, 103, 103, 103
        })]
        internal ProviderDtAxis(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtQuery query, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis name, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData)
            : base()
        {
            this.query = query;
            this.name = name;
            this.metaData = metaData;
        }
        
        // Returns one slot per table row, in row order, each filled with the query characteristic
        // whose getId equals an integer read from that row. A row with no match leaves its slot
        // null, and when several match, the last one in the query's list wins. Example: 3 rows
        // whose ids match only c1 and c3 give [c1, null, c3].
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            3, 113, 102, 108, 103, 127, 4, 119, 5, 232, 
            69, 231, 58, 233, 72
        })]
        public global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicBase[] getCharacteristics()
        {
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = metaData.getTable("CHARACTERISTICS");
            // The table keeps a current row: firstRow positions it before the loop and nextRow
            // advances it after each slot, so getInt reads the row belonging to index.
            table.firstRow();
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicBase[] characteristicArray = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicBase[((global::java.util.List)table).size()];
            for (int index = 0; index < characteristicArray.Length; ++index)
            {
                // The query's list is scanned in full for every row, so the cost grows with rows
                // times characteristics.
                global::java.util.Iterator iterator = query.getCharacteristics().iterator();
                while (iterator.hasNext())
                {
                    global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicBase providerDtCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicBase)(object)iterator.next();
                    if (((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)table).getInt("") == providerDtCharacteristic.getId())
                    {
                        characteristicArray[index] = providerDtCharacteristic;
                    }
                }
                table.nextRow();
            }
            return characteristicArray;
        }
        
        public global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getName()
        {
            return name;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 174, 113, 127, 2, 134, 112, 134
        })]
        public global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode getZeroSuppressionMode()
        {
            // Null, empty and NONE all mean no suppression; any other value that is not
            // BASED_ON_AGGREGATED_VALUES, including an unknown one, falls through to
            // BASED_ON_ALL_DATA_CELLS.
            global::System.String str = metaData.getString("ZERO_SUPPRESSION_MODE");
            if (str == null || global::java.lang.String.instancehelper_length(str) == 0 || global::java.lang.String.instancehelper_equals(str, (object)"NONE"))
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE;
            }
            if (global::java.lang.String.instancehelper_equals(str, (object)"BASED_ON_AGGREGATED_VALUES"))
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.BASED_ON_AGGREGATED_VALUES;
            }
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.BASED_ON_ALL_DATA_CELLS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 186, 113, 112, 134
        })]
        public global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getResultPosition()
        {
            global::System.String str = metaData.getString("RESULT_ALIGNMENT");
            // equals is called on the literal, so a null value does not throw and, like every
            // value other than 2, gives BOTTOM.
            if (global::java.lang.String.instancehelper_equals("2", (object)str))
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP;
            }
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(69)]
        public bool isHierarchyActive()
        {
            return metaData.getBoolean("HIERARCHICAL");
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(74)]
        public int getHierarchyDrillLevel()
        {
            return metaData.getInt("INITIAL_LOAD_LEVEL");
        }
        
        // Interface view of the same array: the ProviderDtCharacteristicBase array is returned as
        // an IProviderDtCharacteristic array through array covariance.
        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic[] global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAxis.getCharacteristics()
        {
            return getCharacteristics();
        }
    }
}
