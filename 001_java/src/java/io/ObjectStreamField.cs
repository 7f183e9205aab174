/*
 * Stands in for a serializable-field descriptor whose members all throw
 * MethodNotImplementedException when called, including both constructors. Each exception carries
 * the namespace-prefixed class name and the member name, so the caller can see which member was
 * hit. No state is stored.
 */
#region Using Directives


using Java.runtime;

using java.lang;



#endregion

namespace java.io
{
	public class ObjectStreamField : java.lang.Object
	// extends Object
	{
        /// <summary>
        /// Passes unshared as false to the three-argument constructor, so this form throws from
        /// that constructor too.
        /// </summary>
        public ObjectStreamField(string name, Class type)
            : this(name, type, false)
        {
        }

public ObjectStreamField(string name, Class type, bool unshared)
{
// The class name is built from the namespace prefix plus ".io.ObjectStreamField". The third
// argument adds a message, which most of the other members leave out.
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "Constructor(string,Class,bool)", "The method or operation is not implemented.");
}

public virtual int compareTo(object obj)
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "compareTo");
}

public virtual string getName()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "getName");
}

public virtual int getOffset()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "getOffset", "The method or operation is not implemented.");
}

public virtual Class getType()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "getType");
}

public virtual char getTypeCode()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "getTypeCode");
}

public virtual string getTypeString()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "getTypeString");
}

public virtual bool isPrimitive()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "isVirtual");
}

public virtual bool isUnshared()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "isUnshared");
}

protected internal virtual void setOffset(int offset)
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "setOffset");
}
/// <summary>
/// The attributes pair this .NET ToString override with the Java name toString and a descriptor
/// that returns a string.
/// </summary>
[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
public override string ToString()
{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.ObjectStreamField", "toString");
}
}
}
