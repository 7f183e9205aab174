/*
 * Warning describing a truncated value: the column or parameter index, whether it happened on
 * read, and the full versus transferred sizes, all fixed at construction.
 */
namespace java.sql
{
	public class DataTruncation : SQLWarning
	{
		private int index;
		private bool parameter;
		private bool read;
		private int dataSize;
		private int transferSize;

		/// <summary>
		/// Calls SQLWarning's parameterless constructor implicitly, so no reason or SQLState is
		/// set.
		/// </summary>
		public DataTruncation(int index, bool parameter, bool read, int dataSize, int transferSize)
		{
			this.index = index;
			this.parameter = parameter;
			this.read = read;
			this.dataSize = dataSize;
			this.transferSize = transferSize;
			
		}

		public virtual int getDataSize()
		{
			return dataSize;
		}

		public virtual int getIndex()
		{
			return index;
		}

		public virtual bool getParameter()
		{
			return parameter;
		}

		public virtual bool getRead()
		{
			return read;
		}

		public virtual int getTransferSize()
		{
			return transferSize;
		}


	}
}
