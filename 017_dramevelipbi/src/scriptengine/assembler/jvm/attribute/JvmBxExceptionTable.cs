/*
 * Raw fragment that passes a two-byte, zero-filled array to the JvmBxRaw base.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute
{
	public class JvmBxExceptionTable : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxRaw
	{

			[LineNumberTable(new byte[] { 159, 156, 108})]
public JvmBxExceptionTable() : base(new byte[2]){}
    }
}
