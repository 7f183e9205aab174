/*
 * Holds a dimension's name, display text and a growable list of its characteristics. The
 * constructor creates the list from the session anchor. addCharacteristic fills it from subclasses
 * or from code in the same assembly, and getMdCharacteristics hands it out typed as an
 * unmodifiable list. Alternative names are not supported: hasAlternativeName is always false and
 * getAlternativeName always returns null.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimension" })]
	public class ProviderMdDimension : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimension, dramevel.ip.bi.@base.application.@base.IObject
	{
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string name;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string text;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/IProviderMdCharacteristic;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase characteristics;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 160, 104, 103, 103, 108 })]
		public ProviderMdDimension(string name, string text, dramevel.ip.bi.@base.service.session.ISessionAnchor anchor)
		{
			this.name = name;
			this.text = text;
			// The list is created once per dimension and the field is final, so every later
			// addCharacteristic call goes into this same list.
			this.characteristics = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(anchor);
		}
		
		public virtual string getName()
		{
			return this.name;
		}
		
		// Casts the stored list to IModifiableList to reach add. The field is declared as
		// IModifiableListBase, and that type does not itself offer add here.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 0, 109 })]
		protected internal virtual void addCharacteristic(ProviderCharacteristic characteristic)
		{
			((dramevel.ip.bi.@base.application.@base.IModifiableList) this.characteristics).add(characteristic);
		}
		
		public virtual bool hasAlternativeName()
		{
			return false;
		}
		
		public virtual string getAlternativeName()
		{
			return null;
		}
		
		public virtual string getText()
		{
			return this.text;
		}
		
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/IProviderMdCharacteristic;>;")]
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdCharacteristics()
		{
			// Returns the stored list itself, not a copy, so characteristics added later through
			// addCharacteristic are visible to callers that kept the reference.
			return this.characteristics;
		}
	}
}
