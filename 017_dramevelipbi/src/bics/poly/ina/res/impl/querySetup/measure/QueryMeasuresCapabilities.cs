/*
 * Reports query-measure capabilities from a list of reserved names held for an enclosing
 * InaMeasuresAndCapabilities. The list is stored by reference at construction.
 * useReservedNamesForRuntimeMeasureCreation is true exactly when the list has entries, and the
 * getter hands back the same list object.
 */
using System;
using System.Collections.Generic;
using ikvm.runtime;
using java;
using java.lang;
using java.util;
namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure {
[IKVM.Attributes.InnerClass(null, default(IKVM.Attributes.Modifiers))]
[IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.InaMeasuresAndCapabilities", "<init>", "(Ljava.util.List;Ljava.util.List;)V")]
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQueryMeasures"})]
[IKVM.Attributes.SourceFile("InaMeasuresAndCapabilities.java")]
internal sealed class QueryMeasuresCapabilities:java.lang.Object, dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQueryMeasures {
// Not copied, so later changes by the list's holder show up in both methods; a null list makes the
// flag method throw on isEmpty.
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Synthetic)]
private java.util.List reservedNames;
// Reference to the enclosing object; no method here reads it.
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Synthetic)]
internal dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.InaMeasuresAndCapabilities outer;
[IKVM.Attributes.LineNumberTable((ushort)17)]
internal QueryMeasuresCapabilities(dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.InaMeasuresAndCapabilities outer, java.util.List reservedNames){
this.outer = outer;
this.reservedNames = reservedNames;
}
// An empty list gives false, and one or more names, e.g. ["M1"], give true.
[IKVM.Attributes.LineNumberTable((ushort)20)]
public bool useReservedNamesForRuntimeMeasureCreation() {
    int hasReserved;
    if (this.reservedNames.isEmpty())
        hasReserved = 0;
    else
        hasReserved = 1;
    return hasReserved != 0;
}
[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
public java.util.List getReservedNamesForRuntimeMeasureCreation() {
    return this.reservedNames;
}
}
}
