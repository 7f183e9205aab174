/*
 * Represents one tuple on a result-set axis as a fixed list of elements tied to the result set
 * that produced it, and acts as an RRI sender for that tuple. setup must run first, because most
 * sender calls reach the query view through the stored result set. getMemberContext instead works
 * only on the tuple's own elements. destroy drops both references, so calls that need the query
 * view cannot follow it.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender" })]
	public class ProviderRsAxisTuple : ProviderRsAxisTupleBase, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender, dramevel.ip.bi.@base.application.rri.ISender
	{
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsAxisTupleElement;>;")]
		private java.util.List elements;

		private ProviderResultSet resultSet;

		[LineNumberTable(18)]
		public ProviderRsAxisTuple()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 167, 99, 103, 106, 108, 103
		})]
		internal virtual void setup(ProviderResultSet providerResultSet, ProviderRsAxisTupleElement[] array)
		{
			// The incoming array is copied before wrapping, so later writes to the caller's array
			// do not change this tuple; Arrays.asList then gives a fixed-size list backed by the
			// copy.
			int length = array.Length;
			ProviderRsAxisTupleElement[] array2 = new ProviderRsAxisTupleElement[length];
			java.lang.System2.arraycopy(array, 0, array2, 0, length);
			elements = java.util.Arrays.asList(array2);
			resultSet = providerResultSet;
		}

		public override ProviderResultSet getResultSet()
		{
			return resultSet;
		}

		[LineNumberTable(68)]
		public virtual ProviderQueryView getQueryView()
		{
			return getResultSet().getQueryView();
		}

		public override void destroy()
		{
			elements = null;
			resultSet = null;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsAxisTupleElement;>;")]
		public override java.util.List getElements()
		{
			return elements;
		}

		// Equality is identity only, so two tuples with the same elements still differ; this
		// matches the identity-based hashCode inherited below.
		public override bool equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
            return false;
        }

		[LineNumberTable(59)]
		public override int hashCode()
		{
			return base.hashCode();
		}

		[LineNumberTable(86)]
		public virtual bool isRRISender()
		{
			return getQueryView().isRRISender();
		}

		[LineNumberTable(94)]
		public virtual java.util.List getRRIReceivers()
		{
			// The query view picks the receivers for this specific tuple, so the answer can differ
			// between tuples of the same view.
			return getQueryView().getSpecificRRIReceivers(this);
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getFocusCharacteristic()
		{
			// Returning null means a tuple reports no focus characteristic.
			return null;
		}

		[LineNumberTable(110)]
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return getQueryView().subComponentsHaveDifferentRRIReceivers();
		}

		[LineNumberTable(new byte[]
		{
			68, 113, 108, 101, 145, 107, 232, 60,
			232, 71
		})]
		public virtual java.util.List getMemberContext()
		{
			// The list is sized to the element count, but only members that are IBIProviderObject
			// instances are kept, in element order; for example, three elements with one other
			// member type give a list of two.
			java.util.ArrayList arrayList = new java.util.ArrayList(elements.size());
			for (java.util.Iterator iterator = elements.iterator(); iterator.hasNext(); )
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember characteristicMember = ((ProviderRsAxisTupleElement)iterator.next()).getCharacteristicMember();
				if (characteristicMember is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)
				{
					((java.util.List)arrayList).add(characteristicMember);
				}
			}
			return arrayList;
		}

		[LineNumberTable(135)]
		public virtual bool isGenericRRISender()
		{
			return getQueryView().isGenericRRISender();
		}

		[LineNumberTable(new byte[]
		{
			93, 108
		})]
		public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			// Server state is synchronized before the generic receiver runs, so it processes this
			// tuple against the current state.
			getQueryView().synchronizeServerState();
			return getQueryView().getGenericRRIReceiver().processRRI(this);
		}
	}
}
