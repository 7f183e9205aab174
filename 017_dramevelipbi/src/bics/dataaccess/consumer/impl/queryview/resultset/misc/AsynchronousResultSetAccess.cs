/*
 * Background thread that loads a result set by calling its getData once when the thread runs.
 * Apart from virtual machine errors and thread death, failures are swallowed, so the thread gives
 * callers no sign of a failed load.
 */
using System;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.misc
{
	public class AsynchronousResultSetAccess : java.lang.Thread
	{
		

		private ResultSet resultSet;

		public AsynchronousResultSetAccess(ResultSet resultSet)
		{
			this.resultSet = resultSet;
		}

		public virtual ResultSet getResultSet()
		{
			return this.resultSet;
		}

		
		

		/**
		 * Precaching of all cells. Will be called asynchronous.
		 */
		public override void run()
		{
			// No Runnable is passed to this thread, so the base run does nothing and all the work
			// is the getData call below.
			base.run();

			try
			{
				this.resultSet.getData();
			}
			catch (java.lang.VirtualMachineError e)
			{
				throw java.lang.Throwable.__unmap(e);
			}
			catch (java.lang.ThreadDeath v)
			{
				throw java.lang.Throwable.__unmap(v);
			}
			catch (System.Exception)
			{}
		}
	}

}
