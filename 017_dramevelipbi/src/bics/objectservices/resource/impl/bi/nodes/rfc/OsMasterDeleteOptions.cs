/*
 * Holds three delete flags for a master object. All start as false and are changed only through
 * the setters.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	public class OsMasterDeleteOptions : java.lang.Object, IOsMasterDeleteOptions
	{
		private bool checkOnly;

		private bool deleteIfLocked;

		private bool deleteIfUsed;

		public OsMasterDeleteOptions()
		{
		}

		public virtual void setCheckOnly(bool checkOnly)
		{
			this.checkOnly = checkOnly;
		}

		public virtual void setDeleteIfLocked(bool deleteIfLocked)
		{
			this.deleteIfLocked = deleteIfLocked;
		}

		public virtual void setDeleteIfUsed(bool deleteIfUsed)
		{
			this.deleteIfUsed = deleteIfUsed;
		}
	}
}
