/*
 * Declares the contracts for moving through text one char at a time and, on top of that, for
 * reading attribute runs over that text. Both interfaces inherit the IKVM-mapped cloneable
 * interface.
 */
namespace java.text
{
	public interface AttributedCharacterIterator : CharacterIterator, java.lang.Cloneable.__Interface
	{
		int getRunStart();

		int getRunStart(AttributedCharacterIterator_Attribute attribute);

		int getRunStart(java.util.Set attributes);

		int getRunLimit();

		int getRunLimit(AttributedCharacterIterator_Attribute attribute);

		int getRunLimit(java.util.Set attributes);

		java.util.Map getAttributes();

		object getAttribute(AttributedCharacterIterator_Attribute attribute);

		java.util.Set getAllAttributeKeys();

	}

	public interface CharacterIterator : java.lang.Cloneable.__Interface
	{
		char first();

		char last();

		char current();

		char next();

		char previous();

		char setIndex(int position);

		int getBeginIndex();

		int getEndIndex();

		int getIndex();

		/// <summary>
		/// This .NET-named Clone is exposed to Java as clone with the descriptor
		/// ()Ljava.lang.Object;, so Java callers reach this member.
		/// </summary>
		[global::IKVM.Attributes.NameSig("clone", "()Ljava.lang.Object;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public)]
		object Clone();

	}

}
