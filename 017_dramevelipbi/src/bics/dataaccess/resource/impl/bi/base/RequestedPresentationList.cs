/*
 * Keeps an ordered list of Presentation values in step with one integer bit field held in an RFC
 * structure. Setup reads that field, turns each set bit among its low 28 into a Presentation
 * through RsbolConverter, rejects or drops values outside the supported set, and writes the
 * cleaned field back. After that, each mutator shown here changes the inherited ObjectList first
 * and then re-encodes the whole list into the same field, so after any of these calls the field
 * matches the list. Instances come from the static factory, which runs setup before returning,
 * because every mutator relies on the fields setup assigns.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base {
    [IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IRequestedPresentationListBase"})]
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/ObjectList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IRequestedPresentationListBase;")]
    public class RequestedPresentationList : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ObjectList, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedPresentationListBase {
        // Target of every write-back in setInternalValue: the named field of this structure
        // receives the encoded list. Setup assigns it, and destroy sets it to null.
        protected internal global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure containingStructure;
        protected internal string structureFieldName;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        protected internal global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects;
        // Passed to RsbolConverter on every write-back, and its session anchor is used for the
        // base setup.
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject infoObject;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderInfoObject;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Ljava/lang/String;Z)Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IRequestedPresentationListBase;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 132, 67, 123, 140 })]
        public static global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedPresentationListBase createRequestedPresentationList(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject infoObject, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure containingStructure, string fieldName, bool strict) {
            int strict_ = strict ? 1 : 0;
            // Instantiates through the ObjectFactoryService for the given session anchor instead
            // of calling the constructor, then configures the instance before handing it out, so
            // callers never see an unconfigured list.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedPresentationListBase requestedPresentationList = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedPresentationListBase) global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(RequestedPresentationList).TypeHandle)) ;
            requestedPresentationList.setupRequestedPresentationList(infoObject, supportedObjects, containingStructure, fieldName, strict_ != 0) ; 
            return requestedPresentationList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 52, 125 })]
        private void setInternalValue() {
            // Re-encodes the entire current list, not just the changed element, so the stored
            // integer reflects order and membership after any change. It depends on
            // containingStructure, structureFieldName and infoObject, all set in setup.
            containingStructure.set(structureFieldName, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationBicsToRsbolBitList(this, infoObject));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 76, 109, 102 })]
        public override object remove(int index) {
            // The base removal happens first, so the write-back encodes the list without the
            // removed element; an invalid index fails in the base call before the structure is
            // touched.
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation result = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)base.remove(index);
            setInternalValue();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 42, 113, 171, 110, 102 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation set(int index, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation element) {
            // An unsupported element throws UnsupportedOperationException before any change,
            // leaving both the list and the structure field as they were.
            if (!supportedObjects.contains(element)) {
                throw java.lang.Throwable.__unmap( new global::java.lang.UnsupportedOperationException());
            }
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation result = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) base.set(index, (object) element);
            setInternalValue();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 57, 113, 139, 104, 102 })]
        public virtual void add(int index, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation element) {
            // Same guard as set: rejection happens before insertion, so the structure is never
            // written for a refused element.
            if (!supportedObjects.contains(element)) {
                throw java.lang.Throwable.__unmap( new global::java.lang.UnsupportedOperationException());
            }
            base.add(index, (object)element);
            setInternalValue();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 66, 113, 139, 104, 102 })]
        public virtual bool add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation element) {
            if (!supportedObjects.contains(element)) {
                throw java.lang.Throwable.__unmap( new global::java.lang.UnsupportedOperationException());
            }
            // The base result is kept and returned, while the write-back runs whether or not the
            // base add reported a change.
            int result = base.add((object) element) ? 1 : 0;
            setInternalValue();
            return result != 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(15)]
        public RequestedPresentationList() : base() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 128, 131, 141, 103, 104, 103, 167, 110, 98, 148, 104, 105, 105, 114, 102, 181, 102, 107, 105, 101, 169, 228, 49, 236, 81, 110 })]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderInfoObject;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Ljava/lang/String;Z)V")]
        public virtual void setupRequestedPresentationList(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject infoObject, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure containingStructure, string fieldName, bool strict) {
            int strict_ = strict ? 1 : 0;
            // The base list is set up with the info object's session anchor before any element is
            // added.
            setup(infoObject.getSessionAnchor(), 0);
            this.containingStructure = containingStructure;
            this.structureFieldName = fieldName;
            this.supportedObjects = supportedObjects;
            this.infoObject = infoObject;
            // The field is read only after the references above are stored; the loop below scans
            // its bits 0 to 27.
            int rsbolBitList = this.containingStructure.getInt(fieldName);
            int bitField = 1;
            // Tests a single bit above the scanned range. When that bit is clear, each found
            // presentation is inserted at the front, so the list ends up in descending bit order.
            // When it is set, elements are appended in ascending order. Example: field 5 (bits 0
            // and 2), with that bit clear, gives [P2, P0], where Pn is the presentation for bit n.
            int shouldSwitchOrder = (rsbolBitList & 536870912) != 0 ? 0 : 1;
            for (int i = 0; i < 28; i++) {
                // The mask stays at or below 1 << 27 and never reaches the sign bit, so the
                // greater-than-zero test works as a nonzero test here.
                if ((bitField & rsbolBitList) > 0) {
                    global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation present = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(i);
                    if (!this.supportedObjects.contains(present)) {
                        if (strict_ != 0) {
                            // In strict mode, a bit whose presentation is not in supportedObjects
                            // ends setup with a BicsBaseRuntimeException carrying "0001". The
                            // field then stays as read, and only part of the list has been built.
                            global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
                            throw java.lang.Throwable.__unmap( new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("0001"));
                        }
                        // In lenient mode, the unsupported bit is cleared from the local copy, so
                        // the value written back at the end drops it. Example: field 5 with bit 2
                        // unsupported is stored back as 1.
                        rsbolBitList &= bitField ^ unchecked((int)0xffffffff);
                    }
                    else if (shouldSwitchOrder != 0) {
                        // Calls the base add directly, skipping the supported check (already done)
                        // and the per-element write-back; the structure is written once after the
                        // loop.
                        base.add(0, (object)present);
                    }
                    else {
                        base.add((object)present);
                    }
                }
                bitField = bitField << 1;
            }
            // Stores the possibly cleaned bit field, including any bits outside 0 to 27, which are
            // left as read.
            this.containingStructure.set(fieldName, rsbolBitList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 83, 104, 103, 130, 104 })]
        public override bool remove(object o) {
            // Removes only the first match. An element that is not found returns false without
            // rewriting the structure.
            int pos = this.indexOf(o);
            if (pos < 0) {
                return 0 != 0;
            }
            // Delegating to remove(int) makes the write-back happen exactly once for this path as
            // well.
            remove(pos);
            return 1 != 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 93, 102, 102 })]
        public override void clear() {
            // An empty list is encoded and written too, so the field is reset to whatever the
            // converter produces for no presentations.
            base.clear();
            setInternalValue();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 99, 102, 103, 103 })]
        public override void destroy() {
            base.destroy();
            // After destroy, supportedObjects and containingStructure are null, so set, add and
            // the write-back can no longer run on this instance.
            supportedObjects = null;
            containingStructure = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public override global::System.Object set(int i, global::System.Object o) {
            // Casts the untyped argument and forwards to the typed set, so untyped callers get the
            // same supported check and write-back; a non-Presentation argument fails at the cast.
            return (global::System.Object)set(i, (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public override void add(int i, global::System.Object o) {
            // Forwards untyped positional inserts to the typed add, so the supported check and
            // write-back still apply.
            add(i, (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public override bool add(global::System.Object o) {
            // Routes untyped appends through the typed add for the same guard and structure sync.
            return add((global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSigAttribute("remove", "(I)Ljava.lang.Object;")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public virtual global::System.Object __nc97a3c00eaa05a9894f48124(int i) {
            // Forwards to remove(int), so removal by index through this entry point also rewrites
            // the structure field.
            return remove(i);
        }
    }
}
