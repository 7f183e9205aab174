/*
 * Hands out reusable objects from a growing list by a cursor, resetting each one as it is handed
 * out. A caller asks hasFreeObject: if true it takes next(), otherwise it builds a new object and
 * passes it to next(newObject), which appends it and hands it out. resetIndex rewinds the cursor
 * so the same objects are handed out again in list order, and the list itself never shrinks.
 */
namespace dramevel.ip.bi.@base.application.display.control {
    using System;

    using java;

    using dramevel.ip.bi.@base.application.display.features;

    [IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/display/features/IFeatureReset;>Ljava/lang/Object;")]
    public class ControlPool : java.lang.Object {
        /// <summary>
        /// Position of the next object to hand out; it runs from 0 up to the list size, and equals
        /// the size when every pooled object is in use.
        /// </summary>
        private int m_recycleIndex;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<TS;>;")]
        private java.util.List m_recycleList;
        /// <summary>
        /// Returns the object at the cursor and moves the cursor on by one; call it only while
        /// hasFreeObject is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()TS;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 189, 127, 5, 102 })]
        public virtual IFeatureReset next() {
            java.util.List list = m_recycleList;
            ControlPool controlPool = this;
            int currentIndex = controlPool.m_recycleIndex;
            ControlPool controlPool2 = controlPool;
            int index = currentIndex;
            controlPool2.m_recycleIndex = currentIndex + 1;
            IFeatureReset rv = (IFeatureReset)( (object) list.@get(index) );
            // Resetting here means every caller gets a cleared object, whether it is fresh or was
            // handed out before the last resetIndex.
            rv.reset();
            return rv;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 156, 200, 231, 69, 235, 55 })]
        public ControlPool() {
            m_recycleIndex = 0;
            m_recycleList = new java.util.ArrayList();
        }
        public virtual void resetIndex() {
            m_recycleIndex = 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(38)]
        public virtual bool hasFreeObject() {
            if (m_recycleList.size() > m_recycleIndex) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the new object only when the cursor is at the list end: with 2 objects and
        /// cursor 2, the add makes index 2 the new object, next returns it and the cursor becomes
        /// 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 22, 109 })]
        [IKVM.Attributes.SignatureAttribute("(TS;)TS;")]
        public virtual IFeatureReset next(IFeatureReset newObject) {
            m_recycleList.@add( (object) newObject);
            return next();
        }
    }

}
