/*
 * Holds one level of a drill path: a level number and a characteristic, both set once by the
 * constructor. The name comes from the characteristic. Alternative names and text are not
 * supported, so hasAlternativeName is always false and both getters return null.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.drillpath
{
	public class QvDrillPathLevel : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel, IObject
	{
		private int levelNumber;

		private ICharacteristic characteristic;

		[LineNumberTable(new byte[] { 159, 164, 104, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvDrillPathLevel(int levelNumber, ICharacteristic characteristic)
		{
			this.levelNumber = levelNumber;
			this.characteristic = characteristic;
		}

		public virtual ICharacteristic getCharacteristic()
		{
			return characteristic;
		}

		public virtual int getLevelNumber()
		{
			return levelNumber;
		}

		[LineNumberTable(new byte[] { 159, 181, 107, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// A level built without a characteristic gives a null name instead of throwing.
			if (characteristic == null)
			{
				return null;
			}
			return characteristic.getName();
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public virtual string getText()
		{
			return null;
		}
	}
}
