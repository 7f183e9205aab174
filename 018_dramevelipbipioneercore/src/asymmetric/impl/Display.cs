/*
 * Describes how a member is shown, either by a name or by a resolved presentation constant from
 * which the name is derived. Names are lower-cased on read, so "Key" and "key" compare equal.
 * Invalidate drops the presentation but keeps the name.
 */
using System;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class Display : DisplayBase, IDisplay, IResolvablePresentation, IResolvable, IInvalidateable
	{
		private string _name;
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation _presentation;

		public Display(string name)
		{
			_name = name;
		}

        public Display(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            SetPresentation(presentation);
        }

        public override string Name
		{
			get
			{
				// The stored name keeps its original case; only the value returned here is
				// lower-cased.
				return NormalizeCase(_name);
			}
		}

		public bool IsResolved
		{
			get
			{
				return _presentation != null;
			}
		}

		public dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation BicsPresentation
		{
			get
			{
				return _presentation;
			}
			set
			{
				SetPresentation(value);
			}
		}

		public void Invalidate()
		{
			_presentation = null;
		}

        private void SetPresentation(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            _presentation = presentation;
            // Deriving the name lets a resolved display equal a name-only one: DISPLAY_KEY gives
            // "key", which matches Display("key").
            _name = GetNameForPresentation(_presentation);
        }

        /// <summary>
        /// Maps three known presentations to names; any other value gives a null name.
        /// </summary>
        private string GetNameForPresentation(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            if(DISPLAY_KEY.Equals(presentation))
            {
                return "key";
            } else if(KEY.Equals(presentation))
            {
                return "internal_key";
            } else if(TEXT.Equals(presentation))
            {
                return "text";
            } else
            {
                return null;
            }
        }
    }
}
