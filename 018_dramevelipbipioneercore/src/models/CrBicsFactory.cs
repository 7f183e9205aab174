/*
 * Builds model adapters around BICS objects. The object overload checks the object's interface
 * type. It reuses the semantic parent when that parent already is an adapter of the right kind.
 * Otherwise it creates a new adapter, sets its BicsObject and links it to its owner, resolving a
 * missing owner by calling itself on the object's query view, characteristic or attribute
 * container. The string overload resolves a reference key whose segments are joined by "&&": it
 * splits off the last segment, resolves the owner from the remainder recursively with the owner's
 * type, then looks up the member by name and hands it to the object overload.
 */
using System;
using System.Text.RegularExpressions;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign.models;
using dramevel.ip.bi.pioneer.core.models.variants;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrBicsFactory
    {
        /// <summary>
        /// Returns null when the object matches none of the checked interfaces, or when a variable
        /// or table-design operation arrives with a parent of a kind not handled below.
        /// </summary>
        public CrBicsBase createModelAdapter(object iBicsObject, object iSemanticParent)
        {
            CrBicsBase result = null;
            // This check stands apart from the else-if chain that follows, so after it the chain
            // still tests the same object and may replace result.
            if (iBicsObject is IQueryView)
            {
                // A query view reuses the parent adapter, or the data provider's query view, so
                // the existing adapter and its key are kept instead of a new one drawing the next
                // virtual key.
                if (iSemanticParent is CrQueryView)
                {
                    result = (CrQueryView)iSemanticParent;
                }
                else if (iSemanticParent is ICrDataProvider && ((ICrDataProvider)iSemanticParent).CrQueryView != null)
                {
                    result = ((ICrDataProvider)iSemanticParent).CrQueryView;
                }

                if (result == null)
                {
                    result = new CrQueryView();

                    result.BicsObject = iBicsObject;
                }
            }

            if (iBicsObject is IQvAxis)
            {
                if (iSemanticParent is CrQvAxis)
                {
                    result = (CrBicsBase)iSemanticParent;
                }
                else
                {
                    var iQvAxis = (IQvAxis)iBicsObject;
                    var iMaAxis = new CrQvAxis();
                    result = iMaAxis;

                    result.BicsObject = iBicsObject;
                    if (iSemanticParent is CrQueryView)
                    {
                        iMaAxis.CrQueryView = (CrQueryView)iSemanticParent;
                    }
                    else
                    {
                        // Without a query view parent, the owning query view adapter is resolved
                        // recursively from the axis's own query view, passing the same parent
                        // along so the data-provider case above can still reuse its adapter.
                        iMaAxis.CrQueryView =
                            (CrQueryView)createModelAdapter(iQvAxis.getQueryView(), iSemanticParent);
                    }
                }
            }
            else if (iBicsObject is IQvDataCell)
            {
                if (iSemanticParent is CrQvDataCell)
                {
                    result = (CrBicsBase)iSemanticParent;
                }
                else
                {
                    var iDc = (IQvDataCell)iBicsObject;
                    var iMaDc = new CrQvDataCell();
                    result = iMaDc;
                    result.BicsObject = iBicsObject;
                    if (iSemanticParent is CrQueryView)
                    {
                        iMaDc.CrQueryView = (CrQueryView)iSemanticParent;
                    }
                    else
                    {
                        iMaDc.CrQueryView = (CrQueryView)createModelAdapter(iDc.getQueryView(), iSemanticParent);
                    }
                }
            }
            else if (iBicsObject is IQvCharacteristic)
            {
                if (iSemanticParent is CrQvCharacteristic)
                {
                    result = (CrBicsBase)iSemanticParent;
                }
                else
                {
                    var iQvCh = (IQvCharacteristic)iBicsObject;
                    var iMaCh = new CrQvCharacteristic();
                    result = iMaCh;
                    result.BicsObject = iBicsObject;
                    if (iSemanticParent is CrQvAxis)
                    {
                        // From an axis parent, the characteristic takes the data provider of the
                        // axis's query view adapter, so that adapter must already be linked on the
                        // axis.
                        CrQvAxis oMaAxis = null;
                        oMaAxis = (CrQvAxis)iSemanticParent;
                        iMaCh.DataProvider = oMaAxis.CrQueryView.DataProvider;
                    }
                    else
                    {
                        var oCrQueryView = (CrQueryView)createModelAdapter(iQvCh.getQueryView(), iSemanticParent);
                        iMaCh.DataProvider = oCrQueryView.DataProvider;
                    }

                    // Presentable is looked up from the data provider just set, so both branches
                    // above must yield a non-null data provider.
                    iMaCh.Presentable = iMaCh.DataProvider.GetPresentable(iQvCh);
                }
            }
            else if (iBicsObject is IQvCharacteristicMember)
            {
                var iCms = (IQvCharacteristicMember)iBicsObject;
                var iMaCms = new CrQvCharacteristicMember();
                result = iMaCms;
                result.BicsObject = iBicsObject;
                // Characteristic members always get a new adapter here; only the owning
                // characteristic is reused or resolved.
                if (iSemanticParent is CrQvCharacteristic)
                {
                    iMaCms.CrCharacteristic = (CrQvCharacteristic)iSemanticParent;
                }
                else
                {
                    iMaCms.CrCharacteristic = (CrQvCharacteristic)createModelAdapter(iCms.getCharacteristic(), iSemanticParent);
                }
            }
            else if (iBicsObject is IQvAttribute)
            {
                var iAttr = (IQvAttribute)iBicsObject;
                var iMaAttr = new CrQvAttribute();
                result = iMaAttr;
                result.BicsObject = iBicsObject;
                if (iSemanticParent is CrQvCharacteristic)
                {
                    iMaAttr.CrQvCharacteristic = (CrQvCharacteristic)iSemanticParent;
                }
                else if (iAttr.getAttributeContainer() is IQvCharacteristic)
                {
                    iMaAttr.CrQvCharacteristic =
                        (CrQvCharacteristic)createModelAdapter(iAttr.getAttributeContainer(), iSemanticParent);
                }

                // This lookup needs CrQvCharacteristic to have been set by one of the branches
                // above, that is, by a characteristic parent or by an attribute container that is
                // a characteristic.
                iMaAttr.Presentable = iMaAttr.CrQvCharacteristic.DataProvider.GetPresentable(iAttr);
            }
            else if (iBicsObject is IQvAttributeMember)
            {
                var iAttrm = (IQvAttributeMember)iBicsObject;
                var iMaAttrm = new CrQvAttributeMember();
                result = iMaAttrm;
                result.BicsObject = iBicsObject;
                if (iSemanticParent is CrQvCharacteristicMember)
                {
                    iMaAttrm.CrQvCharacteristicMember = (CrQvCharacteristicMember)iSemanticParent;
                }
                else if (iAttrm.getAttribute().getAttributeContainer() is IQvCharacteristic)
                {
                    var iQvCh = (IQvCharacteristic)iAttrm.getAttribute().getAttributeContainer();
                }

                // The attribute adapter is built only when a characteristic-member parent was
                // given; it is resolved against that member's characteristic, so the existing
                // characteristic adapter is passed as parent and reused.
                if (iMaAttrm.CrQvCharacteristicMember != null)
                {
                    iMaAttrm.CrQvAttribute = (CrQvAttribute)createModelAdapter(iAttrm.getAttribute(), iMaAttrm.CrQvCharacteristicMember.CrCharacteristic);
                }
            }
            else if (iBicsObject is IMdHierarchy)
            {
                IMdHierarchy iMdH = null;
                CrMdHierarchy iMaMdH = null;
                iMdH = (IMdHierarchy)iBicsObject;
                iMaMdH = new CrMdHierarchy();
                result = iMaMdH;
                result.BicsObject = iMdH;
                if (iSemanticParent is CrQvCharacteristic)
                {
                    iMaMdH.CrCharacteristic = (CrQvCharacteristic)iSemanticParent;
                }
                else if (iSemanticParent is ICoModel)
                {
                    // The hierarchy's characteristic name is passed as a reference key to the
                    // string overload with the characteristic type, and that overload splits it at
                    // the last "&&".
                    iMaMdH.CrCharacteristic = (CrQvCharacteristic)createModelAdapter(iMdH.getMdCharacteristic().getName(), iSemanticParent, typeof(CrQvCharacteristic));                    
                }
            }
            else if (iBicsObject is IVariant)
            {
                IVariant iVar = null;
                iVar = (IVariant)iBicsObject;

                result = new CrVariant();
                result.BicsObject = iVar;
            }
            else if ((iBicsObject is IVariantCatalog) || (iBicsObject is IVariantCatalogService))
            {
                IVariantCatalog iVarCat = null;
                iVarCat = (IVariantCatalog)iBicsObject;

                result = new CrVariantCatalog();
                result.BicsObject = iVarCat;
            }
            else if (iBicsObject is IProcessorVariable)
            {
                CrVariable iMaVar = null;
                var iVar = iBicsObject as IProcessorVariable;
                // The variable is bound, by parent kind, to the query view's data provider, to the
                // container's model application, or to the data provider itself.
                if (iSemanticParent is CrQueryView)
                {
                    var iQueryView = (CrQueryView)iSemanticParent;
                    iMaVar = new CrVariable(iVar, iQueryView.DataProvider);
                }
                else if (iSemanticParent is CrVariableContainer)
                {
                    iMaVar = new CrVariable(iVar, (iSemanticParent as CrVariableContainer).ModelApplication);
                }
                else if( iSemanticParent is ICrDataProvider )
                {
                    iMaVar = new CrVariable(iVar, iSemanticParent as ICrDataProvider);
                }
                result = iMaVar;
            }
            else if (iBicsObject is ITableDesignOperation)
            {
                CrTdOperation iMaTdOperation = null;
                var iTdOperation = iBicsObject as ITableDesignOperation;
                if (iSemanticParent is CrQueryView)
                {
                    var iQueryView = (CrQueryView)iSemanticParent;
                    iMaTdOperation = new CrTdOperation(iTdOperation, iQueryView);
                }

                result = iMaTdOperation;
            }

            return result;
        }

        /// <summary>
        /// Expects keys of the form rest&amp;&amp;member. For "A&amp;&amp;B", LastIndexOf gives 1
        /// and oToLastIndex 3, so the member part is "B" and the rest is "A". Without "&amp;&amp;",
        /// oToLastIndex is -1 + 2 = 1, which is below 2, so the key is logged as invalid and null
        /// is returned.
        /// </summary>
        public CrBicsBase createModelAdapter(string iRefKey, object iSemanticParent, Type iTypeInfo)
        {
            CrBicsBase result = null;
            var oRests = "&&".Length;
            var oToLastIndex = iRefKey.LastIndexOf("&&") + oRests;
            if (oToLastIndex >= oRests)
            {
                var oMemberPart = iRefKey.Substring(oToLastIndex, iRefKey.Length - oToLastIndex);
                var oRestPart = iRefKey.Substring(0, oToLastIndex - oRests);

                // Each branch reuses the semantic parent when it already is the needed owner type;
                // otherwise it resolves the owner from the rest part with the owner's type, which
                // repeats the split one level up. For "P&&A&&M" as an attribute member, "M" is
                // looked up in the attribute resolved from "P&&A", whose last segment "A" is in
                // turn looked up in the owner resolved from "P".
                if (iTypeInfo.Equals(typeof(CrQvAttributeMember)))
                {
                    var iMaAttr = iSemanticParent is CrQvAttribute
                        ? (CrQvAttribute)iSemanticParent
                        : (CrQvAttribute)createModelAdapter(oRestPart, iSemanticParent, typeof(CrQvAttribute));
                    result = createModelAdapter(iMaAttr.Attribute.getMember(oMemberPart), iMaAttr);
                }
                else if (iTypeInfo.Equals(typeof(CrQvAttribute)))
                {
                    var iMaCh = iSemanticParent is CrQvCharacteristic
                        ? (CrQvCharacteristic)iSemanticParent
                        : (CrQvCharacteristic)createModelAdapter(oRestPart, iSemanticParent,
                            typeof(CrQvCharacteristic));
                    result = createModelAdapter(iMaCh.Characteristic.getAttribute(oMemberPart), iMaCh);
                }
                else if (iTypeInfo.Equals(typeof(CrQvCharacteristicMember)))
                {
                    var iMaCh = iSemanticParent is CrQvCharacteristic
                        ? (CrQvCharacteristic)iSemanticParent
                        : (CrQvCharacteristic)createModelAdapter(oRestPart, iSemanticParent,
                            typeof(CrQvCharacteristic));
                    result = createModelAdapter(iMaCh.Characteristic.getMember(oMemberPart), iMaCh);
                }
                else if (iTypeInfo.Equals(typeof(CrMdHierarchy)))
                {
                    var iMaCh = iSemanticParent is CrQvCharacteristic
                        ? (CrQvCharacteristic)iSemanticParent
                        : (CrQvCharacteristic)createModelAdapter(oRestPart, iSemanticParent,
                            typeof(CrQvCharacteristic));
                    result = createModelAdapter(((IMdCharacteristic)iMaCh.Characteristic).getMdHierarchy(oMemberPart), iMaCh);
                }
                else if (iTypeInfo.Equals(typeof(CrQvCharacteristic)))
                {
                    var iMaAxis = iSemanticParent is CrQvAxis
                        ? (CrQvAxis)iSemanticParent
                        : (CrQvAxis)createModelAdapter(oRestPart, iSemanticParent, typeof(CrQvAxis));
                    result =
                        createModelAdapter(iMaAxis.Axis.getQueryView().getCharacteristicsExt().get(oMemberPart), iMaAxis);
                }
                else if (iTypeInfo.Equals(typeof(CrQvAxis)))
                {
                    var iMaQo = iSemanticParent is CrQueryView
                        ? (CrQueryView)iSemanticParent
                        : (CrQueryView)createModelAdapter(oRestPart, iSemanticParent, typeof(CrQueryView));
                    // The member part is turned into an axis constant with Axis.get before the
                    // query view returns its axis.
                    result = createModelAdapter(iMaQo.QueryView.getAxis(Axis.get(oMemberPart)), iMaQo);
                }
                else if (iTypeInfo.Equals(typeof(CrQvDataCell)))
                {
                    // Counts every "&&" in the whole key to choose the cell: 3 means row and
                    // column members, 2 means a row member only, and 1 means the query view's cell
                    // without members. For "Q&&X&&R&&C", "C" is the column member, "R" the row
                    // member, and "Q&&X" is left to resolve the query view; for "Q&&X&&R", only
                    // "R" is used, as the row member.
                    var regex = new Regex("&&", RegexOptions.IgnoreCase);
                    var matches = regex.Matches(iRefKey);
                    string columnCharMemberPart = null;
                    string rowCharMemberPart = null;
                    if (matches.Count == 3)
                    {
                        columnCharMemberPart = oMemberPart;
                        // Strips a second segment off the rest so that, after this block,
                        // oMemberPart holds the row member and oRestPart the query view key.
                        var oRestLastIndex = oRestPart.LastIndexOf("&&") + oRests;
                        if (oRestLastIndex >= oRests)
                        {
                            oMemberPart = oRestPart.Substring(oRestLastIndex,
                                oRestPart.Length - oRestLastIndex);
                            oRestPart = oRestPart.Substring(0, oRestLastIndex - oRests);
                        }
                    }

                    // With exactly 2 matches, the single split already left the row member in
                    // oMemberPart; with 1 match, that segment is not used as a member.
                    if (matches.Count > 1)
                    {
                        rowCharMemberPart = oMemberPart;
                    }

                    var iMaQo = iSemanticParent is CrQueryView
                        ? (CrQueryView)iSemanticParent
                        : (CrQueryView)createModelAdapter(oRestPart, iSemanticParent, typeof(CrQueryView));
                    var iQv = iMaQo.QueryView;
                    if (columnCharMemberPart != null)
                    {
                        // Structure 0 supplies the row member and structure 1 the column member.
                        result = createModelAdapter(
                            iQv.getDataCell(iQv.getStructure(0).getMember(rowCharMemberPart),
                                iQv.getStructure(1).getMember(columnCharMemberPart)), iMaQo);
                    }
                    else if (rowCharMemberPart != null)
                    {
                        result = createModelAdapter(
                            iQv.getDataCell((iQv.getStructure(0)).getMember(rowCharMemberPart)), iMaQo);
                    }
                    else
                    {
                        result = createModelAdapter(iQv.getDataCell(), iMaQo);
                    }
                }
                else if (iTypeInfo.Equals(typeof(CrQueryView)))
                {
                    // The parent's kind decides the lookup. A data provider gives its own query
                    // view, and a model application looks up the data provider named by the rest
                    // part, so for "Q&&X" that is "Q". Any other parent is logged and yields null.
                    if (iSemanticParent is ICrDataProvider)
                    {
                        result = ((ICrDataProvider)iSemanticParent).CrQueryView;
                    }
                    else if (iSemanticParent is CrModelApplication)
                    {
                        result = ((CrModelApplication)iSemanticParent).DataProviderManager.GetDataProvider(oRestPart)
                            .CrQueryView;
                    }
                    else
                    {
                        CoLogger.Write(
                            "Error resolving BICS reference key for QueryView: " + iRefKey,
                            CoLogger.Severity.Error);
                    }
                }
            }
            else
            {
                CoLogger.Write(
                    "BICS reference key not valid: " + iRefKey,
                    CoLogger.Severity.Error);
            }

            return result;
        }

        /// <summary>
        /// Splits at the first "&amp;&amp;", unlike the parser above: "A&amp;&amp;B&amp;&amp;C"
        /// returns "A" with oRest "B&amp;&amp;C", and a key without "&amp;&amp;" is returned whole
        /// with oRest empty.
        /// </summary>
        public static string SplitRefKey(string iRefKey, out string oRest)
        {
            oRest = "";
            string result;
            var oRests = "&&".Length;
            var oToFirstIndex = iRefKey.IndexOf("&&");
            if (oToFirstIndex < 0)
            {
                result = iRefKey;
            }
            else
            {
                result = iRefKey.Substring(0, oToFirstIndex);
                oRest = iRefKey.Substring(oToFirstIndex + oRests);
            }

            return result;
        }
    }
}
