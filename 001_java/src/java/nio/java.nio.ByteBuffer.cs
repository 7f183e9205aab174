/*
 * Declares Java's ByteBuffer surface, comparable in both Java and .NET style. Every member throws
 * a MethodNotImplementedException that names the namespace-prefixed class and the member.
 */
using System;
using x = java;
using Java.runtime;
using IKVM.Internal;

namespace java.nio {
	public abstract class ByteBuffer : Buffer, x.lang.Comparable, System.IComparable {

		/// <summary>
		/// Only this member is virtual, so a subclass can supply reading here, but not for wrap,
		/// array or the comparisons.
		/// </summary>
		public virtual ByteBuffer get(byte[] buf) {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.ByteBuffer", "get(byte[])", "The method or operation is not implemented.");
		}

        public static ByteBuffer wrap(byte[] array, int offset, int length) {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.ByteBuffer", "wrap(byte[],int,int)", "The method or operation is not implemented.");
        }
        
        public static ByteBuffer wrap(byte[] array) {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.ByteBuffer", "wrap(byte[]", "The method or operation is not implemented.");
        }

		public byte[] array() {
		    throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.ByteBuffer", "array(byte[])", "The method or operation is not implemented.");
		}

		/// <summary>
		/// compareTo forwards to CompareTo, so both comparison interfaces reach the same member.
		/// </summary>
		public int compareTo(object o) => CompareTo(o);

		public int CompareTo(object obj) {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.ByteBuffer", "CompareTo(object)", "The method or operation is not implemented.");
		}
	}
}
