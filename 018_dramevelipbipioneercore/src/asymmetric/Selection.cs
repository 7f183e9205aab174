/*
 * Represents a selected member of a dimension, either bound to a characteristic member or
 * described only by strings. While a member is set, the dimension name and component definition
 * are read live from it, and the display name is always "key". Otherwise the getters return
 * strings passed to the string constructor or cached the last time a member was set. Invalidate
 * drops the member, so the getters fall back to those cached strings and the selection keeps
 * describing itself.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.asymmetric;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;

namespace dramevel.ip.bi.pioneer.core.asymmetric
{
    public class Selection : ISelection, IResolvable, IResolvedMemberSelection, IResolvableMember, IInvalidateable
    {
        private const string DEFAULT_DISPLAY_NAME = "key";

        private string _dataSourceAlias;
        private string _dimensionName;
        private string _componentDefinition;
        private ICharacteristicMember _member;
        private string _displayName;

        public Selection(string dataSourceAlias, ICharacteristicMember member)
        {
            this._dataSourceAlias = dataSourceAlias;
            // SetMember also caches the dimension name and key, which the getters return after
            // Invalidate clears the member.
            this.SetMember(member);
        }

        /// <summary>
        /// Set the _member property
        /// </summary>
        /// <param name="member"></param>
        public void SetMember(ICharacteristicMember member)
        {
            this._member = member;

            this._dimensionName = member?.getCharacteristic()?.getName();
            // A null member leaves both cached strings null.
            this._componentDefinition = this._member?.getValue(Presentation.DISPLAY_KEY);
            // Overwrites any display name passed to the string constructor.
            this._displayName = DEFAULT_DISPLAY_NAME;
        }

        /// <summary>
        /// Starts unresolved until a member is assigned through SetMember or BicsMember.
        /// </summary>
        public Selection(string dataSourceAlias, string dimensionName, string componentDefinition, string displayName)
        {
            this._dataSourceAlias = dataSourceAlias;
            this._dimensionName = dimensionName;

            this._componentDefinition = componentDefinition;
            this._displayName = displayName;
        }

        public string DataSourceAlias => this._dataSourceAlias;

        public string DimensionName => this.IsResolved ? this._member.getCharacteristic().getName() : this._dimensionName;

        public string ComponentDefinition => this.IsResolved ? ((IInfoObjectMember)this._member).getValue(Presentation.DISPLAY_KEY) : this._componentDefinition;

        /// <summary>
        /// Resolution depends only on whether a member is held.
        /// </summary>
        public bool IsResolved => this._member != null ? true : false;

        public string DisplayName => this.IsResolved ? DEFAULT_DISPLAY_NAME : this._displayName;

        public ICharacteristicMember BicsMember { get => this._member; set => this.SetMember(value); }

        #region Method
        /// <summary>
        /// Keeps the cached strings, so DimensionName afterwards returns the name cached at the
        /// last SetMember.
        /// </summary>
        public void Invalidate()
        {
            this._member = null;
        }

        public ICharacteristicMember GetMember()
        {
            return this._member;
        }

        #endregion Method
    }
}
