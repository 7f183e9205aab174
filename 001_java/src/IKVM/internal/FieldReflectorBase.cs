/*
 * Abstract contract for reading and writing an object's stream fields: primitive values travel
 * through a byte buffer, and references travel through an object array.
 */
namespace ikvm.@internal
{
	public abstract class FieldReflectorBase
	{
		public abstract java.io.ObjectStreamField[] getFields();
		public abstract void getPrimFieldValues(object obj, byte[] buf);
		public abstract void setPrimFieldValues(object obj, byte[] buf);
		public abstract void getObjFieldValues(object obj, object[] vals);
		public abstract void setObjFieldValues(object obj, object[] vals);
	}
}
