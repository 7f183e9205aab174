/*
 * Represents the result member of a characteristic for the relational provider. Its key is the
 * fixed name "RESULT", its text is whatever the constructor received, and its member type is
 * RESULT. The info object and text are set once and never change. The typed value getters return
 * neutral constants (zero, false or null), and the member offers no alternative name, attribute
 * members or underlying relational member.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [
    	Implements(new string[]
		{
			"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember", 
			"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember", 
			"dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember", 
			"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport", 
			"dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelInfoObjectMemberBase"
		})
	]
    public class RelCharacteristicResultMember : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember
    {
	    [Modifiers(Modifiers.Private | Modifiers.Final)]
	    private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject;
	    
	    [Modifiers(Modifiers.Private | Modifiers.Final)]
	    private string text;

	    [
	    	LineNumberTable(new byte[] { 159, 175, 104, 103, 103 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public RelCharacteristicResultMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject, string text)
	    {
		    RelCharacteristicResultMember characteristicResultMember = this;
		    this.infoObject = infoObject;
		    this.text = text;
	    }

		[
			LineNumberTable(new byte[] { 98, 107, 137 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Key presentations show the fixed name "RESULT"; every other presentation shows the
			// constructor's text, which may be null.
			if (presentation.isKeyPresentation())
			{
				return this.getName();
			}
			return this.getText();
		}

		public virtual string getName()
		{
			return "RESULT";
		}

	    public virtual string getText()
	    {
		    return this.text;
	    }

	    [
	    	LineNumberTable(43),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
	    {
		    return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;
	    }

	    // A result member carries no typed value, so the numeric and time getters return 0 and
	    // getDate returns null.
	    public virtual int getInt()
	    {
		    return 0;
	    }

	    public virtual long getLong()
	    {
		    return 0L;
	    }

	    public virtual double getDouble()
	    {
		    return 0.0;
	    }

	    public virtual java.util.Date getDate()
	    {
		    return null;
	    }

	    public virtual long getTimeSpan()
	    {
		    return 0L;
	    }

	    public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
	    {
		    return this.infoObject;
	    }

	    public virtual bool hasAlternativeName()
	    {
		    return false;
	    }

	    public virtual string getAlternativeName()
	    {
		    return null;
	    }

	    // Returns null for every attribute, so callers get no attribute values from this member.
	    public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
	    {
		    return null;
	    }

	    [
	    	LineNumberTable(140),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
	    {
		    // The presentation type is ignored; only the presentation decides between name and
		    // text.
		    return this.getValue(presentation);
	    }

	    public virtual object getProviderObjectKey()
	    {
		    // The member itself serves as its key. equals is not overridden here, so two such keys
		    // match only when they are the same instance.
		    return this;
	    }

	    public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember getProviderMember()
	    {
		    return null;
	    }

	    [
	    	LineNumberTable(169),
	    	NameSig("toString", "()Ljava.lang.String;"),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public override string ToString()
	    {
		    // Mirrors getName, so the string form is always "RESULT" whatever the text.
		    return this.getName();
	    }

	    public virtual bool getBoolean()
	    {
		    return false;
	    }
    }
}
