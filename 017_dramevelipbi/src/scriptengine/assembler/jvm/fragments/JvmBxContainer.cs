/*
 * Collects bytecode fragments in an ordered list and joins their bytes in list order into one
 * array. Fragments come in through add, insert and the addU1, addU2 and addU4 helpers. getBytecode
 * first asks the base class for stored bytes, and it only assembles the array and stores it with
 * setBytecode when that returns null.
 */
using System.Collections.Generic;

using IKVM.Attributes;

using ikvm.@internal;

using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.fragments
{
	// Blocks can be put into each other
	// with that - a container which can have a byte array and other instructions
	public class JvmBxContainer : JvmBxRaw
	{
		
		[LineNumberTable(new byte[] { 159, 151, 104, 43 })]
		public JvmBxContainer()
		{
			// Starts with an empty fragment list, so an empty container assembles to a zero-length
			// array.
			this.m_fragments = new ArrayList();
		}

		
		[LineNumberTable(new byte[] { 159, 176, 108 })]
		public virtual void addU1(int value)
		{
			this.add(new JvmBxU1(value));
		}

		
		[LineNumberTable(new byte[] { 159, 184, 108 })]
		public virtual void addU2(int value)
		{
			this.add(new JvmBxU2(value));
		}

		
		[LineNumberTable(new byte[]
		{
			21, 135, 102, 130, 125, 41, 200, 103, 131, 127, 
			1, 105, 110, 232, 61, 233, 70, 167
		})]
		public override byte[] getBytecode()
		{
			// Assembling takes two passes: first the fragment sizes are summed to size the array,
			// then each fragment's bytes are copied in order.
			byte[] result = base.getBytecode();
			if (result == null)
			{
				int numbytes = 0;
				Iterator enumerator = this.m_fragments.iterator();
				while (enumerator.hasNext())
				{
					IJvmBytecodeFragment next = (IJvmBytecodeFragment)enumerator.next();
					// For fragments of sizes 1, 2 and 2 this gives 5 bytes, and the copy loop
					// below writes them at offsets 0, 1 and 3.
					numbytes += next.size();
				}
				result = new byte[numbytes];
				int destPos = 0;
				Iterator enumerator2 = this.m_fragments.iterator();
				while (enumerator2.hasNext())
				{
					IJvmBytecodeFragment fragment = (IJvmBytecodeFragment)enumerator2.next();
					byte[] fragment_bytecode = fragment.getBytecode();
					// Each fragment's bytecode length must not exceed its reported size; otherwise
					// the copy runs past the end of result and arraycopy throws.
					System2.arraycopy(fragment_bytecode, 0, result, destPos, fragment_bytecode.Length);
					destPos += fragment_bytecode.Length;
				}
				// Stores the joined bytes in the base class, which is the value base.getBytecode
				// is checked against at the start.
				this.setBytecode(result);
			}
			return result;
		}

		
		[LineNumberTable(new byte[] { 159, 168, 109 })]
		public virtual void add(IJvmBytecodeFragment fragment)
		{
			this.m_fragments.add(fragment);
		}

		
		[LineNumberTable(66)]
		public virtual int getContainerSize()
		{
			return this.m_fragments.size();
		}

		
		[LineNumberTable(new byte[] { 159, 160, 109 })]
		public virtual void insert(int index, IJvmBytecodeFragment fragment)
		{
			// Places the fragment at the given position and shifts later fragments back; the index
			// must lie between 0 and the current fragment count.
			this.m_fragments.add(index, fragment);
		}

		
		[LineNumberTable(new byte[] { 0, 109 })]
		public virtual void addU4(int value)
		{
			this.add(new JvmBxU4(value));
		}

		
		[LineNumberTable(new byte[] { 8, 108 })]
		public virtual void add(byte[] bytearray)
		{
			// A raw byte array is wrapped as a JvmBxRaw fragment and appended like any other
			// fragment.
			this.add(new JvmBxRaw(bytearray));
		}

		/// <summary>
		/// Fragments in output order; the list order is the byte order of the assembled bytecode.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/scriptengine/assembler/jvm/fragments/IJvmBytecodeFragment;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List m_fragments;
	}
}
