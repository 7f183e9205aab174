/*
 * Describes one alert rule of an exception: a number operator with either a single value or a
 * low/high interval, a second base operator with base values, and a link back to its exception.
 * Thresholds compare with each other through Comparable and accept IQvListener registrations.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception
{
	/// <summary>
	/// Comparable is typed to IQvThreshold here, so compareTo is meant to receive only another
	/// threshold.
	/// </summary>
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvContext;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "java.lang.Comparable" })]
	public interface IQvThreshold : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::java.lang.Comparable
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getAlertLevel();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator getOperator();

		// The single-value form and the interval form share one operator. setIntervall supplies
		// the low and high values in a single call.
		double getValue();

		double getLowValue();

		double getHighValue();

		void setAlertLevel(global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel qeal);

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException getException();

		void setOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator no);

		void setValue(double d);

		void setIntervall(double d1, double d2);

		// The base operator and base values form a second set that mirrors getOperator, getValue
		// and the interval getters.
		void setBaseOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator no);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator getBaseOperator();

		void setBaseValue(double d);

		double getBaseValue();

		void setBaseIntervall(double d1, double d2);

		double getBaseLowValue();

		double getBaseHighValue();

		// Takes an IQvListener, whose event methods receive an exception and a threshold together
		// with the result-set cells or tuple involved.
		void register(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvListener iql);

		void unregister(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvListener iql);
	}
}
