/*
 * Keeps commands in one array list in insertion order and offers vector-style access by index,
 * merging of another storage, copying out to arrays and joining into text. Every method works
 * directly on that single list, so positions shift after inserts and removals, and elements()
 * hands out the live list rather than a copy. Only addElement refuses null, and the index-based
 * methods let the list throw for positions outside its range.
 */
using System;
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;

using IKVM.Attributes;

namespace dramevel.ip.bi.@base.command.impl
{
	public class OrderedCommandStorage : java.lang.Object
	{
		/// <summary>
		/// Backing list; its order is the order in which commands were added or inserted.
		/// </summary>
		[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/base/command/ICommand;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ArrayList commands;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public virtual int size()
		{
			return commands.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(75)]
		public virtual ICommand elementAt(int i)
		{
			return (ICommand)commands.get(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			166,
			104,
			107
		})]
		public OrderedCommandStorage()
		{
			commands = new ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			92,
			102,
			176,
			109
		})]
		public virtual void addElement(ICommand command)
		{
			if (command == null)
			{
				// Null is refused before it can reach the list.
				throw Throwable.__unmap(new NullPointerException("ICommand to store is null."));
			}
			commands.add(command);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			53,
			135
		})]
		public virtual CommandEnumeration commandEnumeration()
		{
			// The enumeration is bound to this storage instance.
			CommandEnumeration commandEnumeration = new CommandEnumeration(this);
			return commandEnumeration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			79,
			147
		})]
		public virtual ICommand[] toArray(ICommand[] array)
		{
			// The list fills the given array when it is large enough, and otherwise returns a new
			// one of the same component type.
			array = (ICommand[])(object[])commands.toArray((object[])array);
			// A clone is returned, so the result is never the array passed in, although that array
			// may already have been filled.
			return (ICommand[])java.lang.Object.instancehelper_clone((object)array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			175,
			104,
			108
		})]
		public OrderedCommandStorage(int initialSize)
		{
			commands = new ArrayList(initialSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			186,
			108
		})]
		public virtual void ensureCapacity(int minCapacity)
		{
			commands.ensureCapacity(minCapacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(65)]
		public virtual bool isEmpty()
		{
			return commands.isEmpty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(85)]
		public virtual bool contains(ICommand command)
		{
			return commands.contains((object)command);
		}

		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/command/ICommand;>;")]
		public virtual Collection elements()
		{
			// Returns the backing list itself, so changes made through it show up in this storage.
			return (Collection)commands;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			64,
			103,
			135
		})]
		public virtual ICommand[] toArray()
		{
			// Sizing the array exactly lets the list fill it instead of allocating another.
			int count = size();
			ICommand[] array = new ICommand[count];
			return toArray(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			105,
			114
		})]
		public virtual void addStorage(OrderedCommandStorage commandStorage)
		{
			// Appends the other storage's commands after the existing ones and keeps their order.
			commands.addAll((Collection)commandStorage.commands);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			115,
			109
		})]
		public virtual void insertElementAt(ICommand command, int index)
		{
			commands.add(index, (object)command);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			126,
			115
		})]
		public virtual void insertStorageAt(OrderedCommandStorage commandStorage, int index)
		{
			// Later commands move right by the number inserted; index must lie between 0 and size.
			commands.addAll(index, (Collection)commandStorage.commands);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(186)]
		public virtual bool removeElements(ICommand command)
		{
			// Removes only the first command equal to the argument and returns whether one was
			// found.
			return commands.remove((object)command);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			82,
			114,
			141
		})]
		public virtual ICommand removeElementAt(int i)
		{
			// Reads the element before removing it so that it can be returned.
			ICommand result = (ICommand)commands.get(i);
			commands.remove(i);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			93,
			107
		})]
		public virtual void clear()
		{
			commands.clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			160,
			103,
			139,
			98,
			110,
			110,
			102,
			99,
			101,
			254,
			59,
			232,
			73
		})]
		public override string ToString()
		{
			// Commands are joined with the platform line separator.
			string property = java.lang.System2.getProperty("line.separator");
			// Starts as null, so an empty storage yields null rather than an empty string; with
			// commands A and B the result is A, then the separator, then B.
			string joined = null;
			int index = 0;
			int count = size();
			while (index < count)
			{
				string element = ((java.lang.Object)elementAt(index)).ToString();
				if (joined == null)
				{
					joined = element;
				}
				else
				{
					joined = new StringBuilder(java.lang.String.valueOf((object)joined)).append(property).append(element).ToString();
				}
				index++;
			}
			return joined;
		}
	}
}
