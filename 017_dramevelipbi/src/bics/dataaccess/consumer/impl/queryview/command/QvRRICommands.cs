/*
 * Builds RRI commands that name this query view as the data provider plus a receiver, and runs
 * such commands by rebuilding the sender from their parameters. The processRRI overloads chain.
 * The receiver-only form makes the command, the cell and tuple forms add DATA_ROW and DATA_COLUMN
 * indices, and the element form adds its first tuple's index plus the characteristic name.
 * processCommand reverses this through getSender: no index gives the query view, both give a data
 * cell, one gives a tuple, and a characteristic name narrows that tuple to one element. The
 * sender's own receiver list is then searched by name.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command
{
    /// <summary>
    /// Builds and runs the RRI command, the jump from the query view, a data cell, an axis tuple
    /// or a tuple element to one of its receivers. The command names the data provider and the
    /// receiver, and the sender by its data row, data column and characteristic.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvRRICommandFactory", "dramevel.ip.bi.base.command.ICommandProcessor" })]
    public class QvRRICommands : java.lang.Object, IQvRRICommandFactory, ICommandProcessor, ICommandProcessorIdentifier
    {
        // Used as the sender when a command carries no indices, and as the source of the result
        // set when it does.
        internal IQueryView queryView;

        internal QvRRICommands(IQueryView queryView)
        {
            this.queryView = queryView;
        }

        // Every other overload starts from this command, so all RRI commands built here carry the
        // data provider and receiver names.
        public virtual ICommandParameterList processRRI(IReceiver receiver)
        {
            Command command = new Command(SharedMetadataCommands.RRI.getName());
            command.set(SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.getName(), queryView.getName());
            command.set(SharedMetadataParameter.RRI_RECEIVER.getName(), receiver.getName());
            return command;
        }

        public virtual ICommandParameterList processRRI(IReceiver receiver, IRsDataCell dataCell)
        {
            ICommandParameterList command = processRRI(receiver);
            // Row comes from the cell's rows-axis tuple and column from its columns-axis tuple;
            // getSender needs both to be non-negative to return a data cell.
            command.set(SharedMetadataParameter.DATA_ROW.getName(), dataCell.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getAxisIndex());
            command.set(SharedMetadataParameter.DATA_COLUMN.getName(), dataCell.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getAxisIndex());
            return command;
        }

        public virtual ICommandParameterList processRRI(IReceiver receiver, IRsAxisTuple tuple)
        {
            ICommandParameterList command = processRRI(receiver);
            // Any axis other than ROWS is written as DATA_COLUMN. Example: a rows tuple at index 3
            // gives DATA_ROW 3 and no DATA_COLUMN, so getSender reads column -1 and returns that
            // tuple.
            string position = tuple.getAxis().getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS ? SharedMetadataParameter.DATA_ROW.getName() : SharedMetadataParameter.DATA_COLUMN.getName();
            command.set(position, tuple.getAxisIndex());
            return command;
        }

        public virtual ICommandParameterList processRRI(IReceiver receiver, IRsAxisTupleElement element)
        {
            ICommandParameterList command = processRRI(receiver, element.getFirstTuple());
            // The characteristic name lets getSender pick this element out of its tuple again.
            command.set(SharedMetadataParameter.CHARACTERISTIC.getName(), element.getCharacteristic().getName());
            return command;
        }

        /// <summary>
        /// Finds the sender the command names and runs the receiver of that name on it. A command
        /// of another type, or one whose sender or receiver cannot be found, is not processed.
        /// </summary>
        public virtual ICommandResult processCommand(ICommandParameterList command)
        {
            if (!string.Equals(SharedMetadataCommands.RRI.getName(), command.getCommandType(), System.StringComparison.OrdinalIgnoreCase))
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }
            ISender sender = getSender(command);
            string receiverName = command.getValueWithDefault(SharedMetadataParameter.RRI_RECEIVER.getName(), "");
            // A null sender, a null receiver list or no name match all end in NOT_PROCESSED.
            if (sender != null)
            {
                java.util.List receivers = sender.getRRIReceivers();
                for (int i = 0; receivers != null && i < receivers.size(); i++)
                {
                    IReceiver receiver = (IReceiver)receivers.get(i);
                    // Names are compared with case, and only the first receiver with a matching
                    // name is run.
                    if (receiverName.Equals(receiver.getName()))
                    {
                        receiver.processRRI(sender);
                        return CommandFactory.createCommandResult(ICommandResult.PROCESSED);
                    }
                }
            }
            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }

        private ISender getSender(ICommandParameterList command)
        {
            // Missing indices default to -1, which marks that axis as not given.
            int row = command.getIntValueWithDefault(SharedMetadataParameter.DATA_ROW.getName(), -1);
            int column = command.getIntValueWithDefault(SharedMetadataParameter.DATA_COLUMN.getName(), -1);
            if (row < 0 && column < 0)
            {
                return queryView;
            }
            // Once any index is present the query view must also be an IRsResultSetManagerSimple,
            // or this cast fails.
            IResultSet resultSet = ((IRsResultSetManagerSimple)queryView).getResultSet();
            if (row >= 0 && column >= 0)
            {
                // getDataCell takes the columns tuple first, then the rows tuple.
                return resultSet.getDataCell(resultSet.getColumnsAxis().getTuple(column), resultSet.getRowsAxis().getTuple(row));
            }
            IRsAxisTuple tuple = row >= 0 ? resultSet.getRowsAxis().getTuple(row) : resultSet.getColumnsAxis().getTuple(column);
            string characteristicName = command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), "");
            // Without a CHARACTERISTIC parameter the tuple itself is the sender.
            if (characteristicName.Length == 0)
            {
                return tuple;
            }
            IQvCharacteristic characteristic = queryView.getCharacteristic(characteristicName);
            // An unknown characteristic name gives a null sender and so NOT_PROCESSED.
            return characteristic == null ? null : tuple.getElement(characteristic);
        }

        public virtual string getName()
        {
            return null;
        }
    }
}
