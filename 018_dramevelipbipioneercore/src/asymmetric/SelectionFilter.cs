/*
 * Adapts an ISelection into a filter whose dimension, component and display are thin views over
 * that selection. Each adapter is created on first access and then reused, and it reads the
 * selection on every call, so a new member on the selection shows through without rebuilding
 * anything. Resolution, the member property and invalidation pass straight to the selection when
 * it implements the matching interface; otherwise the getter returns null and the setter and
 * Invalidate do nothing. The dimension adapter can also hold a characteristic of its own, which
 * counts only while the selection has no member.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;

namespace dramevel.ip.bi.pioneer.core.asymmetric
{
    internal class SelectionFilter : FilterBase, IFilter, IResolvableMember, IResolvable, IInvalidateable
    {

        /// <summary>
        /// Shared by the filter and all three adapters; none of them copies its values.
        /// </summary>
        private ISelection _selection;
        private IDimension _dimension;
        private IComponent _component;
        private IDisplay _display;

        public SelectionFilter(ISelection selection)
        {
            this._selection = selection;
        }

        public override IDimension Dimension
        {
            get
            {
                if (this._dimension == null)
                {
                    this._dimension = new DimensionAdapter(this._selection);
                }
                return this._dimension;
            }
        }

        public override IComponent Component
        {
            get
            {
                if (this._component == null)
                {
                    this._component = new ComponentAdapter(this._selection);
                }
                return this._component;
            }
        }

        public override IDisplay Display
        {
            get
            {
                if (this._display == null)
                {
                    this._display = new DisplayAdapter(this._selection);
                }
                return this._display;
            }
        }

        /// <summary>
        /// Follows the selection only; a characteristic assigned to the dimension adapter does not
        /// make the filter resolved.
        /// </summary>
        public bool IsResolved => this._selection.IsResolved;

        /// <summary>
        /// Returns null when the selection does not implement IResolvableMember, and in that case
        /// the setter does nothing.
        /// </summary>
        public ICharacteristicMember BicsMember
        {
            get
            {
                if (this._selection is IResolvableMember)
                {
                    return ((IResolvableMember)this._selection).BicsMember;
                }
                return null;
            }
            set
            {
                var resolvableMember = this._selection as IResolvableMember;
                if (resolvableMember != null)
                {
                    resolvableMember.BicsMember = value;
                }
            }
        }

        /// <summary>
        /// Affects only the selection; a characteristic assigned to the dimension adapter is
        /// cleared only by the adapter's own Invalidate.
        /// </summary>
        public void Invalidate()
        {
            if (this._selection is IInvalidateable)
            {
                ((IInvalidateable)this._selection).Invalidate();
            }
        }

        /// <summary>
        /// Exposes the selection's dimension name and can carry a characteristic of its own for
        /// selections that have no member.
        /// </summary>
        private class DimensionAdapter : DimensionBase, IDimension, IResolvable, IResolvableCharacteristic, IInvalidateable
        {
            private ISelection _selection;
            private ICharacteristic _characteristic;

            internal DimensionAdapter(ISelection selection)
            {
                this._selection = selection;
            }

            public override string Name => this._selection.DimensionName;

            /// <summary>
            /// True if the selection is an IResolvableMember that reports resolved, or if a
            /// characteristic was assigned; a string-built selection with an assigned
            /// characteristic therefore counts as resolved.
            /// </summary>
            public bool IsResolved
            {
                get
                {
                    var resolvable = this._selection as IResolvableMember;

                    if ((resolvable != null) && resolvable.IsResolved)
                    {
                        return true;
                    }
                    return this._characteristic != null;
                }
            }

            /// <summary>
            /// The characteristic of the selection's member takes precedence, so an assigned value
            /// is returned only while the selection has no member.
            /// </summary>
            public ICharacteristic BicsCharacteristic
            {
                get
                {
                    var resolvable = this._selection as IResolvableMember;

                    if ((resolvable != null) && (resolvable.BicsMember != null))
                    {
                        return resolvable.BicsMember.getCharacteristic();
                    }
                    return this._characteristic;
                }
                set
                {
                    this._characteristic = value;
                }
            }

            /// <summary>
            /// Clears only the assigned characteristic; a characteristic coming from the
            /// selection's member is still returned.
            /// </summary>
            public void Invalidate()
            {
                this._characteristic = null;
            }
        }

        /// <summary>
        /// Each read returns the selection's current definition: the member's key while it is
        /// resolved, the cached string otherwise.
        /// </summary>
        private class ComponentAdapter : ComponentBase, IComponent
        {
            private ISelection _selection;

            internal ComponentAdapter(ISelection selection)
            {
                this._selection = selection;
            }

            public override string Definition
            {
                get
                {
                    return this._selection.ComponentDefinition;
                }
            }
        }

        /// <summary>
        /// The name is "key" whenever the selection is resolved, and otherwise the selection's
        /// stored display name.
        /// </summary>
        private class DisplayAdapter : DisplayBase, IDisplay
        {
            private ISelection _selection;

            internal DisplayAdapter(ISelection selection)
            {
                this._selection = selection;
            }

            public override string Name
            {
                get
                {
                    return this._selection.DisplayName;
                }
            }
        }
    }
}
