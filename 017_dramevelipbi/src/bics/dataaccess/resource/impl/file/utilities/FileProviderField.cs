/*
 * Describes one field of a file-based data source as an immutable name, text and value type,
 * behind the IField interface. The length is always reported as 0, and there is never an
 * alternative name, so getAlternativeName always returns null.
 */
using System.Runtime;
using IKVM.Attributes;
using IKVM.Internal;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IField" })]
	public sealed class FileProviderField : global::java.lang.Object, IField, IObject
	{
		public ValueType getValueType()
		{
			return m_valueType;
		}

		public int getFieldLength()
		{
			// Returns a fixed 0, whatever the name, text or value type.
			return 0;
		}

		[LineNumberTable(new byte[]
		{
			159, 165, 136, 103, 103, 103
		})]
		
		public FileProviderField(string name, string text, ValueType valueType)
		{
			m_name = name;
			m_text = text;
			m_valueType = valueType;
		}

		public string getName()
		{
			return m_name;
		}

		public bool hasAlternativeName()
		{
			return false;
		}

		public string getAlternativeName()
		{
			return null;
		}

		public string getText()
		{
			return m_text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			30, 112, 109, 108, 114, 108, 109
		})]
		
		public override string ToString()
		{
			// Formats the field as name, type and text separated by " -- ". For name AMOUNT and
			// text Amount, the result is "AMOUNT -- " followed by the type's string and then " --
			// Amount". The builder comes from BiStringBuilderFactory, and resolveAndRelease
			// produces the final string.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.FileProviderField).TypeHandle));
			nextAvailable.append(m_name);
			nextAvailable.append(" -- ");
			nextAvailable.append(((Constant)m_valueType).ToString());
			nextAvailable.append(" -- ");
			nextAvailable.append(m_text);
			return nextAvailable.resolveAndRelease();
		}

		[LineNumberTable(90)]
		
		public FileProviderField cloneField()
		{
			// Builds a new field from the same three values. Because they are never reassigned,
			// the copy and the original keep matching.
			return new FileProviderField(m_name, m_text, m_valueType);
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ValueType m_valueType;
	}
}
