/*
 * Base for value objects whose typed getters all throw UnsupportedOperationException by default. A
 * subclass overrides only the getters that fit its own value type, so calling any other getter
 * fails at runtime.
 */
using java.lang;

namespace dramevel.ip.bi.bics.poly.provider.util
{
	public abstract class AbstractMokuValueDummy : Object
	{
		public AbstractMokuValueDummy()
		{
		}

		public virtual long getTimeSpan()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual double getDouble()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual java.util.Date getDate()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual bool getBoolean()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual long getLong()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual string getString()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}
