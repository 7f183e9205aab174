/*
 * Presents a design-time axis to consumers by passing name, hierarchy state, drill level, zero
 * suppression and result position straight through to the wrapped provider axis. Characteristics
 * are resolved once, on the first request, by looking up each provider characteristic by name in
 * the owning query. The axis therefore hands out the query's own characteristic objects rather
 * than new ones.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    public sealed class DtAxis : global::java.lang.Object, IDtAxis
    {
        /// <summary>
        /// Owning query; it supplies the session anchor for the list and the characteristic objects
        /// placed in it.
        /// </summary>
        private DtQuery query;

        private IProviderDtAxis providerAxis;

        /// <summary>
        /// Null until getCharacteristics first runs; after that it holds the list that every later
        /// call returns.
        /// </summary>
        private IModifiableListBase characteristics;

        internal DtAxis(DtQuery query, IProviderDtAxis axis)
        {
            this.query = query;
            providerAxis = axis;
        }

        public Axis getName()
        {
            return providerAxis.getName();
        }

        public bool isHierarchyActive()
        {
            return providerAxis.isHierarchyActive();
        }

        public int getHierarchyDrillLevel()
        {
            return providerAxis.getHierarchyDrillLevel();
        }

        public ZeroSuppressionMode getZeroSuppressionMode()
        {
            return providerAxis.getZeroSuppressionMode();
        }

        public Alignment getResultPosition()
        {
            return providerAxis.getResultPosition();
        }

        public IUnmodifiableList getCharacteristics()
        {
            if (characteristics == null)
            {
                IProviderDtCharacteristic[] providerCharacteristics = providerAxis.getCharacteristics();
                characteristics = ModifiableList.createModifiableList(((ISessionBoundObject)query.getApplication()).getSessionAnchor(), providerCharacteristics.Length);
                IProviderDtCharacteristic[] array = providerCharacteristics;
                // Keeps the provider's order: for a provider array of three characteristics, the
                // list receives the query's three matching objects in the same positions.
                for (int i = 0; i < array.Length; i = i + 1)
                {
                    IProviderDtCharacteristic providerCharacteristic = array[i];
                    DtCharacteristic characteristic = query.getCharacteristic(providerCharacteristic.getName());
                    ((IModifiableList)characteristics).add((object)characteristic);
                }
                // Locked before it is returned, because this same instance is shared with every
                // later caller.
                characteristics.setLocked(true);
            }
            return characteristics;
        }

        public int countCharacteristics()
        {
            // Reads the provider array on each call instead of the cached list, so counting does
            // not build the list.
            return providerAxis.getCharacteristics().Length;
        }
    }
}
