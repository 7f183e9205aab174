/*
 * Holds either a scaling-factor flag or an info object paired with its presentation position,
 * depending on which constructor is used. The getters return the public fields unchanged. A field
 * the chosen constructor does not set keeps its default: false, null or 0.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation
{
    public class AxisObject : java.lang.Object, IRsValidationAxisObject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal AxisObject(bool scalingFactor)
        {
			this.scalingFactor = scalingFactor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal AxisObject()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal AxisObject(IQvInfoObject infoObject, int presentationPosition)
        {
			this.infoObject = infoObject;
			this.presentationPosition = presentationPosition;
        }

        public virtual IQvInfoObject getInfoObject()
        {
            return infoObject;
        }

        public virtual int getPresentationPosition()
        {
            return presentationPosition;
        }

        public virtual bool getScalingFactor()
        {
            return scalingFactor;
        }

        /// <summary>
        /// The fields are public, so callers can change them directly after construction, and the
        /// getters return whatever was stored last.
        /// </summary>
        public bool scalingFactor;
        public IQvInfoObject infoObject;
        public int presentationPosition;
    }

}
