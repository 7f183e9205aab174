/*
 * Builds the presentation, hierarchy-level and hierarchy objects for one IMokuQueryView. Every
 * generic PolyPresentationType argument is converted with MokuPresentationType.of before it
 * reaches a constructor. The query view given at construction is passed to every hierarchy the
 * factory creates, but not to presentations or levels. newHierarchy picks one of four hierarchy
 * classes from three flags checked in a fixed priority. Each interface call for a hierarchy level
 * reaches the method that returns the concrete MokuLevelCandidate.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using System.ComponentModel;
using global::java.lang;
using global::java.util;
using global::dramevel.ip.bi.bics.poly.api.factory;
using global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using global::dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using global::dramevel.ip.bi.bics.poly.api.types;
using global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw;
using global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using global::dramevel.ip.bi.bics.poly.provider.qv;
using global::dramevel.ip.bi.bics.poly.provider.type;
namespace dramevel.ip.bi.bics.poly.provider.factory.additionalObjects
{
    [Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory"
	})]
    public class MokuInfoObjectAncillaryFactory : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory
    {
        // Shared with every hierarchy this factory creates. Because all those hierarchies hold the
        // same reference, they all work against one query view.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv;
        // Stores the query view without checking it. A null value only shows up later, inside the
        // hierarchies that receive it.
        [LineNumberTable(new byte[]
		{
			159, 166, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public MokuInfoObjectAncillaryFactory(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
        {
            MokuInfoObjectAncillaryFactory mokuInfoObjectAncillaryFactory = this;
            this.qv = qv;
        }
        // Converts the presentation type on every call and returns a new MokuPresentation with the
        // given id. Nothing is cached, so repeated calls with the same arguments give distinct
        // objects.
        [LineNumberTable(30), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation newPresentation(string id, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType type)
        {
            return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.MokuPresentation(id, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(type));
        }
        // Returns the concrete MokuLevelCandidate instead of the interface type. The isTextNode
        // flag reaches the constructor unchanged: true goes to 1 and back to true.
        [LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelCandidate newHierarchyLevel(string id, string text, bool isTextNode)
        {
            int isTextNode3 = isTextNode ? 1 : 0;
            return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelCandidate(id, text, isTextNode3 != 0);
        }
        // Generic presentation with no id, fixed to the KEY type. A new object is created on every
        // call.
        [LineNumberTable(35), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation newGenericKeyPresentation()
        {
            return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.MokuPresentationGeneric(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY);
        }
        // Same as the key variant but fixed to the TEXT type.
        [LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation newGenericTextPresentation()
        {
            return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.MokuPresentationGeneric(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT);
        }
        // Picks the hierarchy class from the three flags, in this priority: isModelled first, then
        // isMeasureStructure, then isLevelBased, and otherwise a parent-child hierarchy for a
        // dimension. For example, isModelled = true with isMeasureStructure = true gives
        // MokuModelledHierarchy, and all three false gives MokuHierarchyParentChildForDimension.
        // Every branch passes the same query view, id, text, drill level and both lists unchanged,
        // plus the converted default text presentation type.
        [LineNumberTable(new byte[]
		{
			159, 130, 137, 102, 156, 102, 
			156, 102, 156
		}), Signature("(Ljava/lang/String;Ljava/lang/String;ILjava/util/List<+Lcom/sap/ip/bi/bics/po" +
"ly/api/query/infoObject/hierarchy/IPolyHierarchyLevel;>;Ljava/util/List<+Lc" +
"om/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;" +
">;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;ZZZ)Lcom/sap/ip/" +
"bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;"), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy newHierarchy(string id, string text, int initialDrillLevel, global::java.util.List hierarchyLevels, global::java.util.List presentations, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType, bool isMeasureStructure, bool isLevelBased, bool isModelled)
        {
            int isModelled3 = isModelled ? 1 : 0;
            int isMeasureStructure3 = isMeasureStructure ? 1 : 0;
            int isLevelBased3 = isLevelBased ? 1 : 0;
            // Checked first, so a modelled hierarchy wins even when isMeasureStructure or
            // isLevelBased is also set.
            if (isModelled3 != 0)
            {
                return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy(this.qv, id, text, initialDrillLevel, hierarchyLevels, presentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(defaultTextPresentationType));
            }
            // Reached only when isModelled is false. A measure structure then wins over
            // isLevelBased.
            if (isMeasureStructure3 != 0)
            {
                return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyParentChildForMeasureStructure(this.qv, id, text, initialDrillLevel, hierarchyLevels, presentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(defaultTextPresentationType));
            }
            // Reached only when neither of the earlier flags is set.
            if (isLevelBased3 != 0)
            {
                return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyLevels(this.qv, id, text, initialDrillLevel, hierarchyLevels, presentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(defaultTextPresentationType));
            }
            // Fallback when all three flags are false.
            return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyParentChildForDimension(this.qv, id, text, initialDrillLevel, hierarchyLevels, presentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(defaultTextPresentationType));
        }
        // Returns the level as the interface type IPolyHierarchyLevel by calling the concrete
        // newHierarchyLevel with the same arguments.
        [NameSig("newHierarchyLevel", "(Ljava.lang.String;Ljava.lang.String;Z)Ldramevel.ip.bi.bics.poly.api.query.infoObject.hierarc" +
"hy.IPolyHierarchyLevel;"), LineNumberTable((ushort)1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel __n5835ab9ad2e85bbdb9ea39a5(string id, string text, bool isTextNode)
        {
            return newHierarchyLevel(id, text, isTextNode);
        }
        // Explicit IPolyInfoObjectAncillaryFactory implementation. Interface callers pass through
        // the forwarder above, so they reach the same concrete MokuLevelCandidate-returning method
        // as direct callers.
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel global::dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory.newHierarchyLevel(string id, string text, bool isTextNode)
        {
            return this.__n5835ab9ad2e85bbdb9ea39a5(id, text, isTextNode);
        }
    }
}
