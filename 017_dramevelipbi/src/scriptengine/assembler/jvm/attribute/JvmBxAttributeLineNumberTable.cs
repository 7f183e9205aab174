namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute
{
	/// <summary>
	/// The line number table of a code attribute: a u2 count followed by one pair of u2 start pc
	/// and u2 line number per line.
	/// </summary>
	public class JvmBxAttributeLineNumberTable : JvmBxAttribute
	{
		private readonly java.util.List m_lines = new java.util.ArrayList();

		public JvmBxAttributeLineNumberTable(dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.JvmBxConstantPool constantContainer) : base(constantContainer.resolveRefRef(2), constantContainer)
		{
		}

		public virtual void addLine(int startPc, int lineNumber)
		{
			m_lines.add(new int[] { startPc, lineNumber });
		}

		public override byte[] getContent()
		{
			var container = new dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer();
			container.addU2(m_lines.size());
			for (int i = 0; i < m_lines.size(); i++)
			{
				int[] line = (int[])m_lines.get(i);
				container.addU2(line[0]);
				container.addU2(line[1]);
			}
			return container.getBytecode();
		}
	}
}
