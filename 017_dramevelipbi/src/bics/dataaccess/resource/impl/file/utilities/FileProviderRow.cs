/*
 * Forms a singly linked list of rows for the file provider, each holding one row's string cells.
 * setNext links rows, hasNext and next walk the chain, and getContent returns a shallow copy so
 * callers cannot change the stored array.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities
{

	public class FileProviderRow
	{
		private FileProviderRow nextRow;
		private string[] content_Renamed;

		public FileProviderRow(string[] content)
		{
			nextRow = null;
			this.content_Renamed = content;
		}


		public virtual void setNext(FileProviderRow next)
		{
			this.nextRow = next;
		}


		public virtual bool hasNext()
		{
			if (nextRow != null)
			{
				return true;
			}
			return false;
		}


		public virtual FileProviderRow next()
		{
			return nextRow;
		}


		public virtual string[] getContent()
		{
			return (string[])this.content_Renamed.Clone();
		}

	}

}
