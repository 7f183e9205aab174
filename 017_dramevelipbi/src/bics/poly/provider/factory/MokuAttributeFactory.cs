/*
 * Creates MokuAttribute objects for the IPolyAttributeFactory interface, each tied to the
 * MokuQueryView given to the constructor. newAttribute turns both incoming presentation lists into
 * new lists of MokuPresentation wrappers through toMokuPresentations. It maps the value, semantic
 * and optional default text presentation types to their Moku types with the matching of methods,
 * then passes everything, with the stored query view, to the MokuAttribute constructor. Calls
 * through the interface go to the IPolyAttribute-returning method, which calls newAttribute, so
 * every path builds the attribute the same way.
 */
namespace dramevel.ip.bi.bics.poly.provider.factory {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using java;
    using dramevel.ip.bi.bics.poly.api.factory;
    using dramevel.ip.bi.bics.poly.api.query.infoObject;
    using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
    using dramevel.ip.bi.bics.poly.api.types;
    using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
    using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
    using dramevel.ip.bi.bics.poly.provider.qv;
    using dramevel.ip.bi.bics.poly.provider.type;
    using System.Collections.Generic;

    [SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyAttributeFactory<Lcom/sap/ip/bi/bics" +
        "/poly/provider/obj/infoObj/attribute/MokuAttribute;>;")]
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.factory.IPolyAttributeFactory" })]
    public class MokuAttributeFactory : java.lang.Object, IPolyAttributeFactory {
        
        // Builds a new ArrayList holding one new MokuPresentation per element, in the source
        // list's iteration order, so the caller's list is left untouched. For example, three
        // presentations give three wrappers, and an empty list gives an empty list. A null list
        // throws at the iterator() call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 177, 102, 120, 45, 168})]
        [SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/" +
            "IPolyPresentation;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/ob" +
            "j/infoObj/presentation/MokuPresentation;>;")]
        private java.util.List toMokuPresentations(java.util.List presentations) {
            java.util.ArrayList mookuPresentations = new java.util.ArrayList();
            for (java.util.Iterator iter = presentations.iterator(); iter.hasNext(); ) {
                // Each element must be an IPolyPresentation; any other element type throws
                // InvalidCastException here.
                IPolyPresentation presentation = (IPolyPresentation)(object)iter.next();
                mookuPresentations.add(new MokuPresentation(presentation));
            }
            return mookuPresentations;
        }

        // Both presentation lists are required, because each goes through toMokuPresentations,
        // while defaultTextPresentation may be null. The returned attribute holds the converted
        // lists, not the lists passed in.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueTy" +
            "pe;Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<" +
            "+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentatio" +
            "n;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presen" +
            "tation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentati" +
            "onType;)Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;")]
        [LineNumberTable(new byte[] {
            159, 170, 105, 105, 117})]
        public virtual MokuAttribute newAttribute(string attributeId, string text, PolyValueType valueType, PolySemanticValueType semanticType, java.util.List presentations, java.util.List resultSetPresentations, PolyPresentationType defaultTextPresentation) {
            java.util.List mokuPresentations = this.toMokuPresentations(presentations);
            java.util.List mokuResultSetPresentations = this.toMokuPresentations(resultSetPresentations);
            // A null default text presentation stays null instead of being passed to
            // MokuPresentationType.of.
            MokuPresentationType mokuDefaultTextPresentation = (defaultTextPresentation != null) ? MokuPresentationType.of(defaultTextPresentation) : null;
            // Unlike the default text presentation, the value and semantic types are always passed
            // to their of methods.
            return new MokuAttribute(this.qv, attributeId, text, MokuValueType.of(valueType), MokuSemanticType.of(semanticType), mokuPresentations, mokuResultSetPresentations, mokuDefaultTextPresentation);
        }

        // Query view handed to every MokuAttribute this factory creates; it is set once, in the
        // constructor.
        private readonly MokuQueryView qv;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 164, 104, 103})]
        public MokuAttributeFactory(MokuQueryView qv) {
            this.qv = qv;
        }

        // Returns the same MokuAttribute as newAttribute, typed as IPolyAttribute to match the
        // interface signature.
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSigAttribute("newAttribute", "(Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyVa" +
            "lueType;Ldramevel.ip.bi.bics.poly.api.types.PolySemanticValueType;Ljava.util." +
            "List;Ljava.util.List;Ldramevel.ip.bi.bics.poly.api.types.PolyPresentationTyp" +
            "e;)Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IPolyAttribute __nbc4d4db84cc855fb2643fe60(string s1, string s2, PolyValueType pvt, PolySemanticValueType psvt, java.util.List l1, java.util.List l2, PolyPresentationType ppt) {
            return this.newAttribute(s1, s2, pvt, psvt, l1, l2, ppt);
        }

        // Interface entry point, hidden from Java callers; it goes through the method above, so
        // changes to newAttribute apply here too.
        [HideFromJava]
        IPolyAttribute IPolyAttributeFactory.newAttribute(string a, string b, PolyValueType c, PolySemanticValueType d, java.util.List e, java.util.List f, PolyPresentationType i) {
            return this.__nbc4d4db84cc855fb2643fe60(a, b, c, d, e, f, i);
        }
    }
}
