/*
 * Builds drillable measure members for rows of a result set. For each row, the node properties
 * give the drill state and display level. The inherited member value factory gives the measure
 * identifier, and the connection-side measure factory turns it into a member with that hierarchy
 * state applied.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;
using java.util;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/AbstractInaRsMemberFactory<TT;>;")]
	public class InaRsMemberFactoryForMeasures : AbstractInaRsMemberFactory
	{
		/// <summary>
		/// Backing store for the memberFactory property, set by the constructor.
		/// </summary>
		internal IConnMemberFactoryForMeasures memberFactoryField;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InaRsNodeProperties nodeProperties;

		protected internal IConnMemberFactoryForMeasures memberFactory
		{
			[HideFromJava]
			[Signature("Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForMeasures<TT;>;")]
			get
			{
				return memberFactoryField;
			}
			internal set
			{
				memberFactoryField = value;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			159,
			105,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/InaRsMemberValueFactory;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForMeasures<TT;>;Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/InaRsNodeProperties;)V")]
		public InaRsMemberFactoryForMeasures(InaRsMemberValueFactory memberValueFactory, IConnMemberFactoryForMeasures memberFactory, InaRsNodeProperties nodeProperties) : base(memberValueFactory)
		{
			this.memberFactoryField = memberFactory;
			this.nodeProperties = nodeProperties;
		}

		[LineNumberTable(new byte[]
		{
			159,
			166,
			126,
			109,
			127,
			7,
			110,
			127,
			17
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(ILjava/util/List<TT;>;)TT;")]
		protected internal override IPolyDrillableMember newMember(int row, List first)
		{
			// collapsed is 1 only when the row's drill state equals COLLAPSED; any other state
			// counts as expanded.
			int collapsed = (!(nodeProperties.getDrillState(row) != InaDrillState.COLLAPSED)) ? 1 : 0;
			int displayLevel = nodeProperties.getDisplayLevel(row);
			// The internal ID is preferred whenever the value factory has a column index for it (0
			// or above); otherwise the key is read.
			PolyPresentationType polyPresentationType = (memberValueFactory.getIndex(PolyPresentationType.INTERNAL_ID) >= 0) ? PolyPresentationType.INTERNAL_ID : PolyPresentationType.KEY;
			string value = memberValueFactory.getValue(polyPresentationType, row);
			// A null value for the row yields the artificial result measure; otherwise the measure
			// is looked up by the value that was read.
			IPolyDrillableMember artificialResultMeasure = memberValueFactory.isNullValue(polyPresentationType, row) ? memberFactory.getArtificialResultMeasure() : memberFactory.getExistingMeasure(value);
			return memberFactory.getMeasureConsideringHierarchyState(artificialResultMeasure, collapsed != 0, displayLevel);
		}
	}
}
