/*
 * Builds the content bytes of a JVM class-file local variable table attribute. Callers fill the
 * five fields through the setters before calling getContent, and any field not set is written as
 * 0.
 */
using ikvm.runtime;
using java;
using java.lang;
using dramevel.ip.bi.scriptengine.assembler.jvm.constantpool;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute {
/// <summary>
/// Writes a local variable table of one entry: a 2-byte count, then five 2-byte values.
/// </summary>
public class JvmBxAttributeLocaleVariableTable:JvmBxAttribute {
/// <summary>
/// Declared in the order getContent writes them; each goes out as an unsigned 2-byte value, which
/// the JVM format limits to 0 to 65535.
/// </summary>
private int m_startPc=0;
private int m_length=0;
private int m_nameIndex=0;
private int m_descriptorIndex=0;
private int m_index=0;
/// <summary>
/// The constant pool serves both as the container and, through resolveRefRef(3), as the first base
/// argument.
/// </summary>
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 110 })]
public JvmBxAttributeLocaleVariableTable(dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.JvmBxConstantPool constantContainer):base(constantContainer.resolveRefRef(3), constantContainer){
}
public virtual void setStartPc(int startPc) {
    this.m_startPc = startPc;
}
public virtual void setLength(int length) {
    this.m_length = length;
}
public virtual void setNameIndex(int index) {
    this.m_nameIndex = index;
}
public virtual void setDescriptorIndex(int index) {
    this.m_descriptorIndex = index;
}
public virtual void setIndex(int index) {
    this.m_index = index;
}
/// <summary>
/// Builds a fresh container on every call, so setters called between calls change the next result.
/// </summary>
[IKVM.Attributes.LineNumberTable(new byte[] { 37, 134, 108, 108, 108, 108, 140 })]
public override byte[] getContent() {
    var container = new dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer();
    // The count is fixed at 1, matching the single set of fields that follows.
    container.addU2(1);
    container.addU2(this.m_startPc);
    container.addU2(this.m_length);
    container.addU2(this.m_nameIndex);
    container.addU2(this.m_descriptorIndex);
    container.addU2(this.m_index);
    return container.getBytecode();
}
}
}
