/*
 * Keeps the alert data for one axis tuple: the highest-level alert threshold and, once it is
 * needed, a list of the distinct thresholds received. setAlertThreshold builds this state, while
 * getMaxAlertLevel, countAlerts and getAlertThresholds read it, and resetAlertInfos or destroy
 * clear it. A single threshold lives only in the max field, and the list is created lazily.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using QvException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples
{
	public class RsAxisTupleRareContent : java.lang.Object, IDestructible
	{
		private IRsAxisCommon axis;

		/// <summary>
		/// Highest-level threshold set so far; null means no alerts, which getMaxAlertLevel reports
		/// as NORMAL.
		/// </summary>
		private QvThreshold maxAlertThreshold;

		/// <summary>
		/// Stays null until a second threshold arrives or getAlertThresholds is called; when
		/// present, its first entry is the first threshold set.
		/// </summary>
		private List alertThresholds;

		/// <summary>
		/// Cached read-only view over alertThresholds, rebuilt after resetAlertInfos.
		/// </summary>
		private List unmodifiableAlertThreshold;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsAxisTupleRareContent(IRsAxisCommon axis)
			: base()
		{
			this.axis = axis;
		}

		internal virtual IRsAxisCommon getAxis()
		{
			return axis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual QvException.AlertLevel getMaxAlertLevel()
		{
			if (maxAlertThreshold == null)
			{
				return QvException.AlertLevel.NORMAL;
			}
			return maxAlertThreshold.getAlertLevel();
		}

		internal virtual QvThreshold getMaxAlertThreshold()
		{
			return maxAlertThreshold;
		}

		internal virtual void resetAlertInfos()
		{
			maxAlertThreshold = null;
			alertThresholds = null;
			unmodifiableAlertThreshold = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int countAlerts()
		{
			// Setting A and then a different B gives the list [A, B] and a count of 2, while
			// setting A twice gives [A] and a count of 1.
			if (maxAlertThreshold != null)
			{
				if (alertThresholds != null)
				{
					return alertThresholds.size();
				}
				return 1;
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual List getAlertThresholds()
		{
			if (alertThresholds == null)
			{
				if (maxAlertThreshold == null)
				{
					return Collections.emptyList();
				}
				// Builds a one-element list so the view handed out and later setAlertThreshold
				// calls share one backing list, and later additions show through the view.
				alertThresholds = new ArrayList(1);
				alertThresholds.add(maxAlertThreshold);
			}
			if (unmodifiableAlertThreshold == null)
			{
				unmodifiableAlertThreshold = Collections.unmodifiableList(alertThresholds);
			}
			return unmodifiableAlertThreshold;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAlertThreshold(QvThreshold threshold, IRsDataCell sourceDataCell)
		{
			if (maxAlertThreshold == null)
			{
				maxAlertThreshold = threshold;
				return;
			}
			if (alertThresholds == null)
			{
				// The list starts with the first threshold; duplicates are filtered for every
				// later threshold.
				alertThresholds = new ArrayList(4);
				alertThresholds.add(maxAlertThreshold);
			}
			// Duplicates are found with contains, so equality decides them.
			if (!alertThresholds.contains(threshold))
			{
				alertThresholds.add(threshold);
			}
			// Only a strictly greater level replaces the max, so between equal levels the earlier
			// threshold stays the max.
			if (threshold.getAlertLevel().compareTo(maxAlertThreshold.getAlertLevel()) > 0)
			{
				maxAlertThreshold = threshold;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void destroy()
		{
			// Clears only the alert state; the axis reference is kept.
			resetAlertInfos();
		}
	}
}
