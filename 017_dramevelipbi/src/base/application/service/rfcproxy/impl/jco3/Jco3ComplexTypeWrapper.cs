/*
 * Wraps one object so that two wrappers are equal only when they hold the very same reference,
 * while the hash comes from the wrapped object's own GetHashCode; the same reference gives the
 * same hash, so equals and hashCode agree.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    public class Jco3ComplexTypeWrapper : java.lang.Object
    {
	    internal object @object;

	    [
	    	LineNumberTable(new byte[] { 159, 158, 104, 103 }), 
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    internal Jco3ComplexTypeWrapper(object @object)
	    {
		    Jco3ComplexTypeWrapper complexTypeWrapper = this;
		    this.@object = @object;
	    }

	    internal virtual void setObject(object @object)
	    {
		    this.@object = @object;
	    }

	    [LineNumberTable(new byte[] { 159, 171, 107, 154 })]
	    public override bool equals(object obj)
	    {
		    bool result;
		    if (obj is Jco3ComplexTypeWrapper)
		    {
			    // This is a reference comparison, not equals. Wrappers around distinct but equal
			    // objects are unequal, and two wrappers both holding null are equal.
			    if (((Jco3ComplexTypeWrapper) obj).@object == this.@object)
				{
					result = true;
				}
			    else
				{
					result = false;
				}
		    }
		    else
		    {
				result = false;
		    }
		    return result;
	    }

	    [
	    	LineNumberTable(40), 
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public override int hashCode()
	    {
		    // Throws NullReferenceException when the wrapped object is null.
		    return this.@object.GetHashCode();
	    }
    }
}
