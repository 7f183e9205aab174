/*
 * Exposes one hierarchy level as a named object. Its name and text are looked up on every call at
 * the stored levelIndex, through MokuLevelResponseManager.accessResponseObject with fa.hsw applied
 * to owner. Nothing is cached, and there is never an alternative name.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using global::dramevel.ip.bi.@base.application.@base;
	using Object = global::java.lang.Object;

	internal sealed class MokuLevelObject : Object, IObject
	{
		internal fa owner;

		private int levelIndex;

		internal MokuLevelObject(fa owner, int levelIndex)
		{
			this.owner = owner;
			this.levelIndex = levelIndex;
		}

		public bool hasAlternativeName()
		{
			return false;
		}

		public string getText()
		{
			return MokuLevelResponseManager.accessResponseObject(fa.hsw(owner)).getLevelText(levelIndex);
		}

		public string getName()
		{
			return MokuLevelResponseManager.accessResponseObject(fa.hsw(owner)).getLevelName(levelIndex);
		}

		public string getAlternativeName()
		{
			return null;
		}
	}
}
