/*
 * Holds a collection of messages, taken directly or from an ordered message storage, and offers a
 * one-pass cursor over it plus size, membership and array access. The iterator is made once in the
 * constructor, so nextElement and hasMoreElements share and advance it, while the other methods
 * read the collection directly and ignore the cursor position.
 */
namespace dramevel.ip.bi.@base.application.message
{
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;

	public class MessageEnumeration
	{
		private readonly Collection collection;

		private readonly Iterator iterator;

		public virtual IMessage nextElement()
		{
			// Each element is cast to IMessage, so the collection must hold only messages.
			return (IMessage)iterator.next();
		}

		public virtual bool hasMoreElements()
		{
			return iterator.hasNext();
		}

		public virtual IMessage[] toArray(IMessage[] array)
		{
			array = (IMessage[])collection.toArray(array);
			return array;
		}

		public MessageEnumeration(OrderedMessageStorage orderedMessageStorage)
		{
			this.collection = orderedMessageStorage.elements();
			this.iterator = collection.iterator();
		}

		public MessageEnumeration(Collection collection)
		{
			this.collection = collection;
			this.iterator = this.collection.iterator();
		}

		public virtual int size()
		{
			return collection.size();
		}

		public virtual bool isEmpty()
		{
			return collection.isEmpty();
		}

		public virtual bool contains(IMessage element)
		{
			return collection.contains(element);
		}

		public virtual IMessage[] toArray()
		{
			int n = collection.size();
			IMessage[] result = new IMessage[n];
			return toArray(result);
		}

	}

}
