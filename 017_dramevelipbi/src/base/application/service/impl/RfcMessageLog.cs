/*
 * Extends RfcMessage with a detail level read from the DETLEVEL field, plus a hierarchy level and
 * a folder flag that callers set after construction. Those two start at 0 and false.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.@internal;

namespace dramevel.ip.bi.@base.application.service.impl
{
	[SourceFile("RfcMessageLog.java")]
	public class RfcMessageLog : RfcMessage
	{
		[LineNumberTable(new byte[]
		{
			159,
			157,
			138,
			103,
			103,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfcMessageLog(IApplication application, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure message)
			: base(application, message)
		{
			this.hierarchyLevel = 0;
			this.avl = false;
			// DETLEVEL is read after the base constructor has finished, so the logMessage call
			// made there still sees detlevel as 0.
			this.detlevel = message.getInt("DETLEVEL");
		}

		public virtual int getLevelOfDetail()
		{
			return this.detlevel;
		}

		public virtual int getHierarchyLevel()
		{
			return this.hierarchyLevel;
		}

		public virtual void setHierarchyLevel(int hierarchyLevel)
		{
			this.hierarchyLevel = hierarchyLevel;
		}

		public virtual bool isFolder()
		{
			return this.avl;
		}

		public virtual void setIsFolder(bool isFolder)
		{
			this.avl = isFolder;
		}

		private int hierarchyLevel;

		/// <summary>
		/// Backs isFolder and setIsFolder.
		/// </summary>
		private bool avl;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int detlevel;
	}
}
