/*
 * Implements an axis tuple that takes input. setup creates one data entry element for each
 * characteristic of the axis. hasNewValue reports whether any element has a characteristic member,
 * and it caches that answer until hasNewValueCheck is set again. hasInvalidValue and
 * getInvalidValueMessages build on hasNewValue and ask each element in turn. destroy returns the
 * tuple to the state it had just after construction.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset{

[global::IKVM.Attributes.Implements(new string[] {
    "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport"
    })]
public class ProviderRsAxisTupleDataEntry : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport
{
    // Tells hasNewValue to recompute instead of returning the cached hasValue. It is true after
    // construction and after destroy, and hasNewValue clears it. The field is internal, so other
    // code in the assembly can set it again.
    internal bool hasNewValueCheck;
    
    // Number of axis characteristics as counted at setup; the loops use it instead of
    // elements.size(). It is 0 before setup and after destroy.
    private int size;
    
    // One ProviderRsAxisTupleElementDataEntry per axis characteristic, in the order of the
    // characteristics. It is null before setup and after destroy.
    [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/" +
        "ProviderRsAxisTupleElementDataEntry;>;")]
    private global::java.util.List elements;
    
    internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvAxis axis;
    
    // Cached answer of hasNewValue; it is valid only while hasNewValueCheck is false.
    private bool hasValue;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    36, 107, 103, 103, 103, 
    123, 103, 229, 61, 237, 
    71
    })]
    public virtual bool hasNewValue() {
        // The flag is cleared as soon as the answer is computed, so a later change to an element
        // is not seen until something sets hasNewValueCheck again. Example: with three elements
        // where only the second has a member, the loop stops at index 1 and caches true. With size
        // 0, before setup or after destroy, the answer is false and elements is never touched.
        if (this.hasNewValueCheck) {
            this.hasValue = false;
            this.hasNewValueCheck = false;
            for (int i2 = 0; i2 < this.size; ++i2) {
                if (((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement)this.elements.get(i2)).getCharacteristicMember() != null) {
                    this.hasValue = true;
                    break;
                }
            }
        }
        return this.hasValue;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    54, 107, 130, 103, 123, 
    2, 237, 69
    })]
    public virtual bool hasInvalidValue() {
        // A tuple with no new value is never invalid. Otherwise the tuple is invalid as soon as
        // one element reports an invalid value.
        if (!this.hasNewValue()) {
            return false;
        }
        for (int i2 = 0; i2 < this.size; ++i2) {
            if (((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport)this.elements.get(i2)).hasInvalidValue()) {
                return true;
            }
        }
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 178, 232, 55, 231, 
    75
    })]
    public ProviderRsAxisTupleDataEntry() : 
            base() {
        // Forces the first call to hasNewValue to compute its answer.
        this.hasNewValueCheck = true;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 188, 113, 113, 103, 
    140, 101, 108, 102, 104, 
    237, 60, 232, 70
    })]
    internal virtual void setup(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet resultSet, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvAxis axis) {
        // The size is read once and also used to presize the list. The axis is stored before the
        // loop, so the tuple already knows its axis when each element's setup receives it.
        this.size = axis.getCharacteristics().size();
        this.elements = new global::java.util.ArrayList(this.size);
        this.axis = axis;
        global::java.util.Iterator i = axis.getCharacteristics().iterator();
        while (i.hasNext()) {
            global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic characteristic = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)i.next();
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementDataEntry tupleElement = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementDataEntry();
            // Each element is set up with this tuple as its parent and with its own
            // characteristic.
            tupleElement.setup(this, characteristic);
            this.elements.add(tupleElement);
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(61)]
    public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet getResultSet() {
        // Each call asks the axis's query view for its result set instead of keeping one. This
        // requires that setup has run and destroy has not, because axis is null otherwise.
        return this.axis.queryView.getResultSet();
    }
    
    public override void destroy() {
        // Resets every field to its constructed value. After this, hasNewValue and hasInvalidValue
        // return false, and getElements returns null.
        this.elements = null;
        this.size = 0;
        this.axis = null;
        this.hasNewValueCheck = true;
        this.hasValue = false;
    }
    
    public override global::java.util.List getElements() {
        return this.elements;
    }
    public virtual void resetValueCheck() {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    78, 107, 134, 103, 114, 
    107, 237, 61, 237, 70, 
    130
    })]
    public virtual global::java.util.List getInvalidValueMessages() {
        // Collects the messages of the invalid elements in element order. Example: if element 0
        // reports [a] and element 2 reports [b, c], the result is [a, b, c]. hasInvalidValue runs
        // first, and each element's hasInvalidValue is then asked again inside the loop.
        if (this.hasInvalidValue()) {
            global::java.util.ArrayList invalidValueMessages = new global::java.util.ArrayList();
            for (int i2 = 0; i2 < this.size; ++i2) {
                global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport tupleElement = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport)this.elements.get(i2);
                if (tupleElement.hasInvalidValue()) {
                    invalidValueMessages.addAll(tupleElement.getInvalidValueMessages());
                }
            }
            return invalidValueMessages;
        }
        // Collections.EMPTY_LIST is a shared immutable list, so callers must not add to the result
        // when there are no messages.
        return global::java.util.Collections.EMPTY_LIST;
    }
    
    public virtual bool isDataEntryEnabled() {
        // A tuple of this class always reports that it accepts input.
        return true;
    }
    
    public override bool equals(object o) {
        // Equality is identity: two tuples with equal elements are still different.
        if (o == this) {
            return true;
        }
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(163)]
    public override int hashCode() {
        // The base hash code matches the identity equality above, which keeps tuples usable as
        // hash keys.
        return base.hashCode();
    }
}

}
