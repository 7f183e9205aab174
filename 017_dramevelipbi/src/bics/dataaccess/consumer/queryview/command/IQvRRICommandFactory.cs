/*
 * Builds command parameter lists that process RRI for a receiver. The call can carry no extra
 * context, a data cell, an axis tuple or a tuple element.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.command
{
	public interface IQvRRICommandFactory
	{
		ICommandParameterList processRRI(IReceiver ir);

		ICommandParameterList processRRI(IReceiver ir, IRsDataCell irdc);

		ICommandParameterList processRRI(IReceiver ir, IRsAxisTuple irat);

		ICommandParameterList processRRI(IReceiver ir, IRsAxisTupleElement irate);
	}
}
