/*
 * Checked exception raised for data grid failures that carries only a message text.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl {
	public class DataGridException : java.lang.Exception {
		public DataGridException(global::System.String message) : base(message) {
		}
	}
}
