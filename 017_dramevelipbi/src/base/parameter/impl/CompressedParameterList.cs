/*
 * Stores a parameter list only in compressed byte form. It compresses the list once in the
 * constructor and decompresses the stored bytes again on every getParameterList call.
 */
#pragma warning disable 1718

namespace dramevel.ip.bi.@base.parameter.impl
{
	using java;
	using java.lang;
	using dramevel.ip.bi.util;
	using IKVM.Attributes;

	[ImplementsAttribute(new string[] {"dramevel.ip.bi.base.parameter.ICompressedParameterList"})]
	public class CompressedParameterList : Object, ICompressedParameterList
	{
		internal byte[] compressedList;


		[LineNumberTable(new byte[] {159, 154, 104, 102, 166, 108})]
		public CompressedParameterList(IParameterList parameterList)
		{
			// A null argument is replaced by a new list from ParameterFactory, so compressedList
			// is always built from a real list.
			if (parameterList == null)
			{
				parameterList = ParameterFactory.createParameterList();
			}

			this.compressedList = StringUtils.compressObject(parameterList);
		}


		[LineNumberTable(22)]
		public virtual IParameterList getParameterList()
		{
			return (IParameterList)StringUtils.decompressObject(this.compressedList);
		}
	}
}


#pragma warning restore 1718
