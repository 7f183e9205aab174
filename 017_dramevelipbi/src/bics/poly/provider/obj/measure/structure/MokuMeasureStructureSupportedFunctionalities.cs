/*
 * Single-instance enum-style holder of what a measure structure supports. Its capability list is
 * built once in the constructor and holds only DRILL_DOWN. contains and getSupportedCapabilities
 * read that list, and the two presentation methods return fixed defaults that don't depend on it.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.structure
{
public sealed class MokuMeasureStructureSupportedFunctionalities: java.lang.Enum
{
    public static readonly MokuMeasureStructureSupportedFunctionalities INSTANCE = new MokuMeasureStructureSupportedFunctionalities("INSTANCE", 0);
    private static readonly MokuMeasureStructureSupportedFunctionalities[] VALUES = new MokuMeasureStructureSupportedFunctionalities[] { INSTANCE };

    private MokuMeasureStructureSupportedFunctionalities(string name, int ordinal): base(name, ordinal) {
        // The list holds exactly one element and can't be changed, so the capability set is fixed
        // for the instance's life.
        this.capabilities = Collections.singletonList(ProviderQvCharacteristicCapability.DRILL_DOWN);
    }
    private List capabilities;

    public bool contains(CapabilityBase obj) {
        return this.capabilities.contains(obj);
    }

    public List getSupportedCapabilities() {
        // Callers get an unmodifiable copy, so changes can reach neither the copy nor the stored
        // list.
        return Collections.unmodifiableList(new ArrayList(this.capabilities));
    }

    public List getDefaultResultSetPresentations() {
        // TEXT is the only default result set presentation.
        return Collections.singletonList(Presentation.TEXT);
    }

    public List getDefaultMemberAccessPresentations() {
        // A new mutable list is made on each call, ordered TEXT then DISPLAY_KEY, so a caller may
        // change it without affecting later calls.
        ArrayList memberAccessPresentations = new ArrayList(2);
        memberAccessPresentations.add(Presentation.TEXT);
        memberAccessPresentations.add(Presentation.DISPLAY_KEY);
        return memberAccessPresentations;
    }

    public static MokuMeasureStructureSupportedFunctionalities[] values() {
        // A clone is returned so the shared array can't be altered.
        return (MokuMeasureStructureSupportedFunctionalities[])VALUES.Clone();
    }

    public static MokuMeasureStructureSupportedFunctionalities valueOf(string name) {
        return (MokuMeasureStructureSupportedFunctionalities)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMeasureStructureSupportedFunctionalities).TypeHandle), name);
    }
}
}
