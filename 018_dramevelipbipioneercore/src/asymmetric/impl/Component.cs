/*
 * Represents a component known either by its definition text or by a bound characteristic member.
 * Setting a member normally replaces the definition with text derived from that member, and
 * Invalidate drops the member so IsResolved turns false again.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class Component : ComponentBase, IComponent, IResolvableMember, IResolvable, IInvalidateable
	{
		private string _definition;
		private ICharacteristicMember _bicsMember;

		public Component(string definition)
		{
			this._definition = definition;
		}

		public Component(ICharacteristicMember bicsMember)
		{
			SetMember(bicsMember);
		}

		public override string Definition
		{
			get { return this._definition; }
		}

		public bool IsResolved
		{
			get { return (_bicsMember != null); }
		}

		public ICharacteristicMember BicsMember
		{
			get
			{
				return _bicsMember;
			}
			set
			{
				SetMember(value);
			}
		}

		public void Invalidate()
		{
			BicsMember = null;
		}

		private void SetMember(ICharacteristicMember bicsMember)
		{
			_bicsMember = bicsMember;
			// A null member only clears the reference and keeps the current definition, which is
			// what Invalidate does.
			if (bicsMember == null)
			{
				return;
			}

			// A hierarchy node with a named node type gets the form "+value(type)", e.g. value
			// 1000 with type X gives "+1000(X)"; other members use the plain display-key value.
			var value = _bicsMember.getValue(Presentation.DISPLAY_KEY);
			if (MemberType.HIERARCHY_NODE.Equals(bicsMember.getType()))
			{
				var node = bicsMember as INode;
				if (node != null)
				{
					var nodeTypeName = node.getNodeType()?.getName();
					if(nodeTypeName != null) _definition = "+" + value + "(" + nodeTypeName + ")";
					return;
				}
			}
			_definition = value;
		}
	}
}
