/*
 * Names a measure and may hold the resolved key figure structure member. Resolving overwrites the
 * name with the member's name. Invalidate drops the member but keeps the name, so the measure
 * still compares equal.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class Measure : MeasureBase, IMeasure, IResolvableKeyfigureStructureMember, IResolvable, IInvalidateable
	{
		private string _name;
		private IStructureMember _keyfigureStructureMember;

		public Measure(string name)
		{
			_name = name;
		}

		public Measure(IStructureMember keyfigureStructureMember)
		{
			// Null is refused because the name is read from the member.
			if (keyfigureStructureMember == null)
			{
				throw new ArgumentNullException();
			}
			SetStructureMember(keyfigureStructureMember);
		}

		public override string Name
		{
			get
			{
				return _name;
			}
		}

		public bool IsResolved
		{
			get
			{
				return _keyfigureStructureMember != null;
			}
		}

        public IStructureMember BicsStructureMember
        {
			get
			{
				return _keyfigureStructureMember;
			}
			set
			{
                SetStructureMember(value);
			}
		}

		public void Invalidate()
		{
			_keyfigureStructureMember = null;
		}
		/// <summary>
		/// Name and member are set together, replacing any name given earlier.
		/// </summary>
		private void SetStructureMember(IStructureMember keyfigureStructureMember)
		{
			_keyfigureStructureMember = keyfigureStructureMember;
            _name = _keyfigureStructureMember.getName();
		}
	}
}
