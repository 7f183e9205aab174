/*
 * Reads measure members out of an INA grid response and answers per-ordinal questions about them.
 * The constructor takes the first grid and finds the dimension on its ROWS axis named after the
 * measure structure id. It caches the value arrays for the key and text attributes and the
 * optional id attribute, plus the optional query data cell references and the rows-axis node
 * properties. Every override indexes these by the same ordinal, and memberSize is the key array's
 * length. The arrays are therefore read as parallel lists running from 0 to that length minus one.
 */
using System;
using com;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.resultSet;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure
{
    public class InaGridMeasureFactory : AbstractInaMeasureFactory
    {
        /// <summary>
        /// Values of the key attribute; getText falls back to these, and their count sets
        /// memberSize.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private IJsonArray keys;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private IJsonArray texts;
        
        /// <summary>
        /// Null when no id presentation exists, which makes getInternalId return the measure
        /// properties' own id instead.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private IJsonArray ids;
        
        /// <summary>
        /// Null when the grid's Cells object lacks QueryDataCellReferences; getMeasurePropertiesKey
        /// then returns the fully qualified key it was given.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private IJsonArray queryDataCellReferences;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private InaRsNodeProperties nodeProperties;
        
        /// <summary>
        /// A null presentation is the only case checked. Otherwise the attribute named by the
        /// presentation id must be found, because its Values are read without a null check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 44, 102, 130 })]
        private IJsonArray getIds(IJsonArray jsonDimension, IPolyPresentation idPresentation)
        {
            return
                new global::java.lang.Boolean(idPresentation == null ? true : false).booleanValue()
                    ? null
                    : jsonDimension.getJSONObjectWithEntry("Name", idPresentation.getId()).getJSONArray("Values");
        }
        
        /// <summary>
        /// Cells is read twice and must exist; only the QueryDataCellReferences entry inside it is
        /// optional.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 37, 122, 130 })]
        private IJsonArray getQueryDataCellReferences(IJsonObject gridJson)
        {
            return
                new global::java.lang.Boolean(!gridJson.getJSONObject("Cells").has("QueryDataCellReferences")
                                             ? false
                                             : true).booleanValue()
                       ? gridJson.getJSONObject("Cells").getJSONObject("QueryDataCellReferences").getJSONArray("Values")
                       : null;
        }
        
        /// <summary>
        /// Builds a tuple axis from the ROWS axis entry and keeps the node properties at index 0;
        /// getParentIndex and getDisplayLevel later query this one object by ordinal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 32, 127, 1 })]
        private InaRsNodeProperties getNodeProperties(IJsonObject gridJson)
        {
            IJsonObject o = gridJson.getJSONArray("Axes").getJSONObjectWithEntry("Name", PolyAxis.ROWS.ToString());

            return InaTupleAxis.newInstance(o, true).getNodeProperties(0);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(37)]
        override internal string getKey(int ordinal)
        {
            return keys.getString(ordinal);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 138, 114, 159, 32, 127, 7, 127, 7, 115, 109, 109 })]
        public InaGridMeasureFactory(
          IInaMeasureStructureProperties measureStructureProperties,
          IInaMeasurePropertiesCollection measureProperties,
          IJsonObject measureResponse) :
          base(measureStructureProperties, measureProperties)
        {
          InaGridMeasureFactory structureFactory = this;
          InaGridMeasureFactory this_ = this;
          // Only the first entry of the Grids array is used; any further grids are ignored.
          IJsonObject jsonObject1 = measureResponse.getJSONArray("Grids").getJSONObject(0);
          // Walks from the ROWS axis to the dimension whose name equals the measure structure id,
          // then takes that dimension's attribute list for the lookups below.
          IJsonArray jsonDimension = jsonObject1.getJSONArray("Axes").getJSONObjectWithEntry("Name", "ROWS").getJSONArray("Dimensions").getJSONObjectWithEntry("Name", measureStructureProperties.getId()).getJSONArray("Attributes");
          // The inherited keyPresentation and textPresentation are read here, after the base
          // constructor has run. Unlike ids, the key and text attributes have no null fallback.
          this_.keys = jsonDimension.getJSONObjectWithEntry("Name", structureFactory.keyPresentation.getId()).getJSONArray("Values");
          this_.texts = jsonDimension.getJSONObjectWithEntry("Name", structureFactory.textPresentation.getId()).getJSONArray("Values");
          this_.ids = this_.getIds(jsonDimension, structureFactory.idPresentation);
          this_.queryDataCellReferences = this_.getQueryDataCellReferences(jsonObject1);
          this_.nodeProperties = this_.getNodeProperties(jsonObject1);
        }
        
        /// <summary>
        /// Returns null for every ordinal; the grid data gives no separate display key.
        /// </summary>
        override internal string getDisplayKey(int ordinal)
        {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 109 })]
        override internal string getText(int ordinal)
        {
            // An empty text falls back to the key at the same ordinal: with texts[2] empty and
            // keys[2] equal to K, the result is K. A non-empty text is read a second time and
            // returned.
            return
                new global::java.lang.Boolean(java.lang.String.instancehelper_isEmpty(texts.getString(ordinal))
                                             ? false
                                             : true).booleanValue()
                       ? texts.getString(ordinal)
                       : getKey(ordinal);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(53)]
        override internal string getInternalId(IInaMeasureProperties measureProperties, int ordinal)
        {
            // For ordinal 4 this returns ids[4] when id values were found; otherwise it returns
            // the measure properties' own internal id, whatever the ordinal.
            return
                ids == null
                    ? measureProperties.getInternalId()
                    : ids.getString(
                          ordinal);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(58)]
        override internal string getMeasurePropertiesKey(string fullyQualifiedKey, int ordinal)
        {
            // With references present, ordinal 1 yields the reference string at index 1 in place
            // of the fully qualified key; without references, the key passes through unchanged.
            return
                queryDataCellReferences == null
                    ? fullyQualifiedKey
                    : queryDataCellReferences.getString(
                          ordinal);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(63)]
        override internal int memberSize()
        {
            // The key array alone fixes the member count, so the text, id and reference arrays
            // must be at least this long for lookups to succeed at every ordinal.
            return keys.length();
        }
        
        /// <summary>
        /// Always true, since parent indices come from the rows-axis node properties read in the
        /// constructor.
        /// </summary>
        override internal bool hasParentIndices()
        {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(73)]
        override internal int getParentIndex(int ordinal)
        {
            // Parent index and display level both come from the same node properties object,
            // indexed by the same ordinal as the value arrays.
            return nodeProperties.getParentIndex(ordinal);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(78)]
        override internal int getDisplayLevel(int ordinal)
        {
            return nodeProperties.getDisplayLevel(ordinal);
        }
    }
}
