/*
 * Builds JVM instructions made of a one-byte opcode followed by a two-byte operand, with
 * invokespecial as the concrete case. getBytecode assembles those three bytes on first use and
 * stores them through setBytecode, so later calls reuse them.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute.opcodes {
public abstract class JvmBxOpcodeU2Parameter : global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxRaw, IJvmBxOpcode {

  private int m_parameter;
public abstract int getOpcode();
  protected internal JvmBxOpcodeU2Parameter(int parameter)
  {
    this.m_parameter = parameter;
  }

  protected internal virtual void setParameter(int parameter)
  {
    this.m_parameter = parameter;
  }

    /// <summary>
    /// Once the base returns stored bytes, they are returned as-is, so a parameter set after the
    /// first call is not reflected; set it beforehand.
    /// </summary>
    public override byte[] getBytecode() {
    byte[] bytecode = base.getBytecode();
    if (bytecode == null)
    {
      global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer container = 
        new global::dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer();
      container.addU1(getOpcode());
      container.addU2(this.m_parameter);
      bytecode = container.getBytecode();
      setBytecode(bytecode);
    }
    return bytecode;
  }
}
public class JvmBxOpcode_invokespecial : JvmBxOpcodeU2Parameter {
    public JvmBxOpcode_invokespecial(int method) :
      base(method)
    {
    }

  public override int getOpcode()
  {
    // 183 is the standard JVM invokespecial opcode; with method index 12 the encoding is 183
    // followed by 12 as a U2.
    return 183;
  }

    /// <summary>
    /// The method index is this instruction's U2 operand.
    /// </summary>
    public virtual void setMethodIndex(int index) {
    setParameter(index);
  }
} }
