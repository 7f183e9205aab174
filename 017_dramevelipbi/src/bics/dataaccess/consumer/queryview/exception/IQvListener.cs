/*
 * Receives callbacks during exception evaluation: start and end notices, a notice when evaluation
 * for a drill starts, and per-hit events that carry the exception, the threshold and the
 * result-set cells or tuple involved.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception
{
	public interface IQvListener
	{
		/// <summary>
		/// This overload passes two data cells, while the other passes an axis tuple together with
		/// one data cell.
		/// </summary>
		void @event(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iqe, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold iqt, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc1, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc2);

		void @event(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iqe, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold iqt, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc);

		void evaluationStart();

		void evaluationForDrillStarted();

		void evaluationEnd();
	}
}
