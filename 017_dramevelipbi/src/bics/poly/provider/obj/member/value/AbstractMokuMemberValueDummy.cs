/*
 * Adds getInt to the value base; like the other typed getters, it throws unless a subclass
 * overrides it.
 */
using java.lang;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{
	public abstract class AbstractMokuMemberValueDummy : dramevel.ip.bi.bics.poly.provider.util.AbstractMokuValueDummy
	{
		public AbstractMokuMemberValueDummy()
		{
		}

		public virtual int getInt()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}
