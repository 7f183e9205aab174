using System;

using ArrayList = java.util.ArrayList;
namespace dramevel.ip.bi.@base.application.message
{


	/// <summary>
	/// OrderedMessageStorage is used as a storage capsel for IMessage elements.
	/// The main function is to collect messages on different code locations and
	/// prepare to forward them to the caller of the current method or inventing
	/// application. As it is possible that not always the same return value scheme
	/// is used also the according methods may be worn out with returning only 
	/// one single message. This is not possible in case of multiple messages have to
	/// to be returned. To solve this problem the OrderedMessageStorage is used.
	/// 
	/// The implementation was as performant as possible taken in mind. Therefore
	/// only most frequently used methods where implemented. A so called enumeration
	/// has been invented to increase performance. To forward all messages to the
	/// caller all message elements are put into the storage afterwards the storage
	/// only has to be returned. The content will be extracted from the storage
	/// at any appropriate place.
	/// </summary>
	public class OrderedMessageStorage : java.lang.Object
	{
		public OrderedMessageStorage()
		{
			this.messages = new ArrayList();
		}
		public OrderedMessageStorage(int initialSize)
		{
			this.messages = new ArrayList(initialSize);
		}
		/// <summary>
		/// Ensures that the internal capacity is at least minCapacity.
		/// If minCapacity is smaller than the current size, then the call is ignored.
		/// This method can be used to avoid unnecessary internal capacity reallocatations,
		/// if the minimum number of messages added later to this message storage is known.
		/// </summary>
		/// <param name="minCapacity"> the requested minimum capacity </param>
		public virtual void ensureCapacity(int minCapacity)
		{
			this.messages.ensureCapacity(minCapacity);
		}
		/// <summary>
		/// returns true if the internal message list is empty otherwise false
		/// </summary>
		public virtual bool isEmpty()
		{
			return this.messages.isEmpty();
		}
		/// <summary>
		/// Method to get the count of all elements that are currently state in the message storage. </summary>
		/// <returns> current count of message elements </returns>
		public virtual int size()
		{
			return this.messages.size();
		}
		/// <summary>
		/// Returns the live internal list, not a copy. Changes made by the caller also change this
		/// storage.
		/// </summary>
		public virtual global::java.util.Collection elements()
		{
			return this.messages;
		}
		/// <summary>
		/// returns true if the message storage contains a message that
		/// is equivalent to the message. The compare is done using the message method equals. </summary>
		/// <param name="message"> query message </param>
		/// <returns> true if the message is contained in the message storage </returns>
		public virtual bool contains(IMessage message)
		{
			return this.messages.contains(message);
		}
		/// <summary>
		/// returns an enumeration to determine all messages that
		/// are currently store in the storage instance. </summary>
		/// <returns> the enumeration instance forwarded to the caller </returns>
		public virtual MessageEnumeration messageEnumeration()
		{
			return new MessageEnumeration(this);
		}
		/// <summary>
		/// removes all message elements from the storage
		/// </summary>
		public virtual void clear()
		{
			this.messages.clear();
		}
		/// <summary>
		/// returns all message elements as an array
		/// </summary>
		public virtual IMessage[] toArray()
		{
			int size = this.size();
			IMessage[] destination = new IMessage[size];
			return this.toArray(destination);
		}
		/// <param name="messages"> the array to store the message elements in </param>
		/// <returns> storage as simple array </returns>
		public virtual IMessage[] toArray(IMessage[] messages)
		{
			// When the given array is too small, a new array is returned. Callers must use the
			// return value and not the argument.
			messages = (IMessage[]) this.messages.toArray(messages);
			return messages;
		}
		/// <summary>
		/// Will copy all message elements coming from externel message storage to
		/// this instance. The content of the message storage to copy elements from
		/// will not be cleared or modified.
		/// </summary>
		/// <param name="messageStorage"> the message storage with elements to copy from. </param>
		public virtual void addStorage(OrderedMessageStorage messageStorage)
		{
			// Copies only references, so the messages are shared between both storages. Passing
			// this storage itself doubles its contents.
			this.messages.addAll(messageStorage.messages);
		}

		/// <summary>
		/// Adds an IMessage element to the list of internal messages
		/// </summary>
		/// <param name="message"> message to add </param>
		public virtual void addElement(IMessage message)
		{
			if (message == null)
			{
				throw new java.lang.NullPointerException("IMessage to store is null.");
			}
			this.messages.add(message);
		}
		/// <summary>
		/// Adds an IMessage element at a desired position in the list of internal messages
		/// </summary>
		/// <param name="message"> message to add </param>
		/// <param name="index"> position to add the message at </param>
		public virtual void insertElementAt(IMessage message, int index)
		{
			// The index must be between 0 and size(). Unlike addElement, a null message is not
			// rejected here.
			this.messages.add(index, message);
		}
		/// <summary>
		/// Inserts all messages of the other storage, in their order, starting at index. Later
		/// messages move back by that count.
		/// </summary>
		public virtual void insertStorageAt(OrderedMessageStorage messageStorage, int index)
		{
			this.messages.addAll(index, messageStorage.messages);
		}
		/// <summary>
		/// Gets an internal message for a position
		/// </summary>
		/// <param name="index"> position of the message in the list of internal messages </param>
		/// <returns> message elemnt at the position <code>index</code> </returns>
		public virtual IMessage elementAt(int index)
		{
			return (IMessage) this.messages.get(index);
		}
		/// <summary>
		/// Removes an IMessage from the internal list of messages. Only the first instance of the message is removed.
		/// </summary>
		/// <param name="message"> to remove from the internal list of messages </param>
		public virtual bool removeElements(IMessage message)
		{
			// Removes the first message for which equals matches, and returns true only if one was
			// found.
			return this.messages.remove(message);
		}
		/// <summary>
		/// Removes an IMessage at a certain position from the internal list of messages.
		/// </summary>
		/// <param name="index"> to remove from the internal list of messages </param>
		public virtual IMessage removeElementAt(int index)
		{
			// The index must be between 0 and size() - 1. The message is read before it is
			// removed, so it can be returned.
			IMessage message = (IMessage) this.messages.get(index);
			this.messages.remove(index);
			return message;
		}
		/// <summary>
		/// Provides a String dump of all lines of all store message elements separated
		/// by line.separator 
		/// </summary>
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string @string = java.lang.String.valueOf(java.lang.System2.getProperty("line.separator"));
			string joined = null;
			int index = 0;
			int count = this.size();
			while (index < count)
			{
				string element = this.elementAt(index).ToString();
				if (joined == null)
				{
					joined = element;
				}
				else
				{
					joined = new java.lang.StringBuilder().append(joined).append(@string).append(element).ToString();
				}
				index++;
			}
			return joined;
		}

		private ArrayList messages;
	}
}
