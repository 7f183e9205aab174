/*
 * Holds per-characteristic settings for detail access on a relational result set: the
 * characteristic fixed at construction, a list of focus members, a hierarchy drill level and the
 * flag that the omitResultAndFocusNodes accessors read and write. Callers fill the focus members
 * through the list that the getter returns, since there is no setter for them. Conditions are not
 * kept: applyConditions returns false in every case and its setter ignores its argument.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using IProviderRsDetailAccessCharacteristicContext = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext;
	using ArrayList = java.util.ArrayList;
	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using Object = java.lang.Object;

	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using List = java.util.List;
	using Modifiers = IKVM.Attributes.Modifiers;

	[ModifiersAttribute(Modifiers.Super)]
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext" })]
	public sealed class RelRsDetailAccessCharacteristicContext : Object, IProviderRsDetailAccessCharacteristicContext
	{

		/// <summary>
		/// depth of the hierarchy </summary>
		private int drillLevel = 0;

		/// <summary>
		/// omit hierarchy superior unused nodes (neither result nor focus nodes) </summary>
		private bool hsu = false;

		/// <summary>
		/// list of focus members for a  characteristic </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		[SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		private List focusMembers = new ArrayList();

		/// <summary>
		/// characteristic as <seealso cref="IProviderQvCharacteristic"/> </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IProviderQvCharacteristic characteristic;

		// Internal constructor, so contexts are created only from within the same assembly; the
		// characteristic is stored without a null check.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 167, 232, 53, 135, 135, 235, 72, 103 })]
		internal RelRsDetailAccessCharacteristicContext(IProviderQvCharacteristic characteristic)
		{
			this.characteristic = characteristic;
		}

		public IProviderQvCharacteristic getCharacteristic()
		{
			return characteristic;
		}

		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public List getFocusMembers()
		{
			// Returns the live list, not a copy, so anything a caller adds changes this context's
			// state; the list starts empty.
			return focusMembers;
		}

		public int getHierarchyDrillLevel()
		{
			return drillLevel;
		}

		public void setHierarchyDrillLevel(int drillLevel)
		{
			// No range check is made, so any int, negative ones included, is stored as the drill
			// level.
			this.drillLevel = drillLevel;
		}

		public bool omitResultAndFocusNodes()
		{
			// Returns the hsu flag, which stays false until setOmitResultAndFocusNodes changes it.
			return hsu;
		}

		public void setOmitResultAndFocusNodes(bool hsu)
		{
			this.hsu = hsu;
		}

		public bool applyConditions()
		{
			return false;
		}

		// Accepts and discards the value, so applyConditions keeps returning false.
		public void setApplyConditions(bool c)
		{
		}
	}
}
