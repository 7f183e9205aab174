/*
 * A named, serializable attribute key for text. The constructor stores the name and, only when the
 * object's runtime class is exactly this class, records it in a shared static map under that name,
 * so subclass instances are not recorded. ToString shows the runtime class name with the name in
 * parentheses, and equality is the inherited Equals. The three public static attributes start as
 * null.
 */
using Java.runtime;
using java.lang;
using java.util;
using IKVM.Attributes;
using IKVM.Internal;

namespace java.text
{
	public class AttributedCharacterIterator_Attribute: java.lang.Object, java.io.Serializable
	{
		private string name;

		/// <summary>
		/// Keyed by attribute name; a second direct instance with the same name replaces the
		/// earlier entry.
		/// </summary>
		protected static java.util.Map instanceMap = new java.util.HashMap(7);
		/// <summary>
		/// Resolved once through the namespace prefix so the constructor can tell a direct instance
		/// from a subclass instance.
		/// </summary>
		private static java.lang.Class clazz = java.lang.Class.forName(StringConstants.NAMESPACEPREFIX + ".text.AttributedCharacterIterator_Attribute");

		public static AttributedCharacterIterator_Attribute LANGUAGE = null;
		public static AttributedCharacterIterator_Attribute READING = null;
		public static AttributedCharacterIterator_Attribute INPUT_METHOD_SEGMENT = null;

		protected internal AttributedCharacterIterator_Attribute(string name)
		{
			this.name = name;
			// Compares runtime classes: a subclass instance named "x" leaves the map untouched,
			// while a direct instance named "x" is stored under "x".
			if (this.getClass() == AttributedCharacterIterator_Attribute.clazz)
			{
				AttributedCharacterIterator_Attribute.instanceMap.put(name, this);
			}
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}//end equals

		[Modifiers(Modifiers.Public)]
		[NameSig("hashCode", "()I")]
		public override int GetHashCode()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedCharacterIterator_Attribute", "GetHashCode");
		}//end hashCode

		[Modifiers(Modifiers.Public)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// For a direct instance named "language" this gives the class's full name followed by
			// "(language)".
			return this.getClass().getName() + "(" + this.getName() + ")";
		}//end toString

		protected internal virtual string getName()
		{
			return this.name;
		}//end getName

		protected internal virtual object readResolve()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.AttributedCharacterIterator_Attribute", "readResolve");
		}//end readResolve

	}//end AttributedCharacterIterator_Attribute
}//end package
