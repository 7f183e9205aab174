/*
 * Wraps fetching a query view's result set as a java.util.concurrent Callable, so the fetch can be
 * handed to an executor.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.preparation.impl;
using java;
using java.lang;
using java.util.concurrent;

namespace dramevel.ip.bi.bics.dataaccess.preparation.impl
{
	internal sealed class ResultSetFetchCallable : java.lang.Object, Callable
	{
		private readonly PreparationService outerInstance;
		private readonly IQueryView queryView;

		internal ResultSetFetchCallable(PreparationService outerInstance, IQueryView queryView)
		{
			this.outerInstance = outerInstance;
			this.queryView = queryView;
		}

		public IResultSet call()
		{
			// The query view is cast when call runs, not at construction, so a view that does not
			// implement IRsResultSetManagerSimple fails only here.
			return ((IRsResultSetManagerSimple)queryView).getResultSet();
		}

		object Callable.call()
		{
			return call();
		}
	}
}
