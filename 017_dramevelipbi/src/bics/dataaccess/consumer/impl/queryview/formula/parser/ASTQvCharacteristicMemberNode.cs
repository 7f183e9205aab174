/*
 * Parser-tree node that holds the raw text of a characteristic member reference from a formula.
 * Visitors receive it as an IFormulaParserNodeMember rather than as a plain node. The text is set
 * after construction, and reading it strips one pair of surrounding single quotes.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
	using IKVM.Attributes;
	using java.lang;

[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNodeMember" })]
public class ASTQvCharacteristicMemberNode : SimpleNode, IFormulaParserNodeMember
{
	internal string characteristicMemberInputString;
	
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 162, 103})]
public ASTQvCharacteristicMemberNode(int id) : base(id)
	{
	}

	public virtual void setCharacteristicMemberInputString(string qvCharacteristicMemberName)
	{
		characteristicMemberInputString = qvCharacteristicMemberName;
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 172, 104})]
public ASTQvCharacteristicMemberNode(Calculator p, int id) : base(p, id)
	{
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)36)]
	public override object jjtAccept(ICalculatorVisitor visitor, object data)
	{
		// The cast selects the visitor's member-node overload instead of the general node overload
		// that SimpleNode uses.
		return visitor.visit((IFormulaParserNodeMember) this, data);
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 188, 127, 11, 159, 0})]
public virtual string getCharacteristicMemberInputString()
	{
		// Quotes are stripped in place: 'ABC' becomes ABC and the field keeps ABC for later calls.
		// An empty string, or one not both starting and ending with a quote, is returned as
		// stored.
		if (String.instancehelper_startsWith(characteristicMemberInputString, "'") && String.instancehelper_endsWith(characteristicMemberInputString, "'"))
		{
			characteristicMemberInputString = String.instancehelper_substring(characteristicMemberInputString, 1, String.instancehelper_length(characteristicMemberInputString) - 1);
		}
		return characteristicMemberInputString;
	}
}

}
