/*
 * Describes one filter as a dimension, a component and a display, built either from strings or
 * from a resolved characteristic member. Resolving from a member fills all three parts: the
 * dimension from the member's characteristic, the component from the member, and the display fixed
 * to DISPLAY_KEY. A filter counts as resolved only through its component. Invalidate is passed on
 * to each part that supports it.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using System;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class Filter : FilterBase, IFilter, IResolvableMember, IResolvable, IInvalidateable
	{
		private IDimension _dimension;
		private IComponent _component;
		private IDisplay _display;
		/// <summary>
		/// Used whenever a filter is built from a member. It maps to the name "key", so such
		/// filters equal filters created with presentation "key".
		/// </summary>
		private readonly dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation DefaultMemberPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;

		public Filter(ICharacteristicMember bicsMember)
		{
			// Refused up front because SetMember reads the member's characteristic.
			if(bicsMember == null)
			{
				throw new ArgumentNullException();
			}
			SetMember(bicsMember);
		}

        public Filter(string dimensionName, string componentDefinition, string presentationName)
        {
            _dimension = new Dimension(dimensionName);
            _component = new Component(componentDefinition);
            _display = new Display(presentationName);
        }

        /// <summary>
        /// Takes the parts as given, nulls included; FilterBase copes with null parts in Equals and
        /// ToString.
        /// </summary>
        public Filter(IDimension dimension, IComponent component, IDisplay presentation)
		{
			_dimension = dimension;
			_component = component;
			_display = presentation;
		}

		public override IDimension Dimension
		{
			get
			{
				return _dimension;
			}
		}

		public override IComponent Component
		{
			get
			{
				return _component;
			}
		}

		public override IDisplay Display
		{
			get
			{
				return _display;
			}
		}

        /// <summary>
        /// Depends only on the component; the dimension and display may be resolved or not.
        /// </summary>
        public bool IsResolved
        {
            get
            {
                return _component is IResolvable iResolvable && iResolvable.IsResolved;
            }
        }

		public ICharacteristicMember BicsMember {
			get
			{
				// Null when the component cannot hold a member.
				if (_component is IResolvableMember iResolvableMember)
				{
					return iResolvableMember.BicsMember;
				}

                return null;
            }
            set
            {
				SetMember(value);
            }
		}

		/// <summary>
		/// Parts that are null or do not implement IInvalidateable are skipped; names stay, so the
		/// filter still compares equal afterwards.
		/// </summary>
		public void Invalidate()
		{
			Invalidate(_dimension);
			Invalidate(_component);
			Invalidate(_display);
		}

		private void Invalidate(Object objectToInvalidate)
		{
			if (objectToInvalidate is IInvalidateable iInvalidateable)
			{
				iInvalidateable.Invalidate();
			}
		}

        /// <summary>
        /// Each existing part that can be resolved is updated in place; any other part is replaced
        /// with a new resolved object.
        /// </summary>
        private void SetMember(ICharacteristicMember bicsMember)
        {
			SetDimensionFromMember(bicsMember);

            SetComponentFromMember(bicsMember);

            SetDisplay(DefaultMemberPresentation);
        }

        private void SetDisplay(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            if (_display is IResolvablePresentation resolvableDisplay)
            {
                resolvableDisplay.BicsPresentation = presentation;
            } else
            {
                _display = new Display(presentation);
            }
        }

        private void SetDimensionFromMember(ICharacteristicMember bicsMember)
        {
            if (_dimension is IResolvableCharacteristic resolvableCharacteristic)
            {
                resolvableCharacteristic.BicsCharacteristic = bicsMember.getCharacteristic();
            }
            else
            {
                _dimension = new Dimension(bicsMember.getCharacteristic());
            }
        }

        private void SetComponentFromMember(ICharacteristicMember bicsMember)
        {
            if (_component is IResolvableMember resolvableComponent)
            {
                resolvableComponent.BicsMember = bicsMember;
            }
            else
            {
                _component = new Component(bicsMember);
            }
        }
    }
}
