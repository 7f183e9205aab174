/*
 * Sends a sender's context to the server through one remote function call and turns the reply into
 * one of three result types. A receiver is either generic, with an empty name and fixed text, or
 * built from a server row carrying NAME and TEXT; its name is sent as I_RECEIVER_NAME. processRRI
 * first checks the sender with isApplicable and brings the selection object's state up to date
 * with the server. It then fills the call from the sender's member context and focus
 * characteristic, executes it, and maps the return code to a URL result, a properties result or an
 * empty result.
 */
using System;
using ikvm.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.exceptions;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.rri.IReceiver" })]
    public class ProviderRRIReceiver : java.lang.Object, dramevel.ip.bi.@base.application.rri.IReceiver, dramevel.ip.bi.@base.application.@base.IObject
    {
        // Empty for the generic receiver; otherwise copied from the NAME field of the server row.
        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private string name;

        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private string text;

        // Supplies the remote-call proxy used by processRRI, and is synchronized with the server
        // before each call.
        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject selectionObject;

        // Builds the generic receiver with an empty name and the fixed text "Generic receiver",
        // without any server row.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 5, 104, 107, 107, 103 })]
        public ProviderRRIReceiver(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject selectionObject)
        {
            this.name = "";
            this.text = "Generic receiver";
            this.selectionObject = selectionObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 27, 108, 213, 172, 118, 103, 177, 103, 108, 107, 109, 135, 137, 101, 110, 102, 124, 247, 60, 233, 73, 112, 109, 103, 247, 70, 135, 104, 142, 182, 180, 103, 105, 109, 103, 101, 63, 1, 169, 195 })]
        public virtual dramevel.ip.bi.@base.application.rri.IResult processRRI(dramevel.ip.bi.@base.application.rri.ISender sender)
        {
            // Senders outside the accepted types are rejected with an exception before any server
            // work is done.
            if (!this.isApplicable(sender))
            {
                ApplicationProgramErrorException.cvh();
                ApplicationProgramErrorException errorException = new ApplicationProgramErrorException("Not an applicable sender!");
                throw java.lang.Throwable.__unmap((Exception)errorException);
            }
            // Runs before the call is built and executed, so the server works on the selection
            // object's current state.
            this.selectionObject.synchronizeServerState();
            IRfcFunction rfcFunction = this.selectionObject.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_RRI");
            IRfcStructure importingParameters = rfcFunction.getImportingParameters();
            importingParameters.set("I_RECEIVER_NAME", this.getName());
            IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
            // Each member of the sender's context becomes one row of this table. The table stays
            // empty for senders that are not IProviderRRISender or whose context list is null.
            IRfcTable table = tablesParameters.getTable("I_T_MEMBER_CONTEXT");
            if (sender is IProviderRRISender)
            {
                java.util.List list = ((IProviderRRISender)(object)sender).getMemberContext();
                if (list != null)
                {
                    java.util.Iterator iterator = list.iterator();
                    while (iterator.hasNext())
                    {
                        IProviderCharacteristicMember providerCharacteristicMember = (IProviderCharacteristicMember)(object)iterator.next();
                        // The two set calls that follow write this member's characteristic id and
                        // member id into the row just appended.
                        table.appendRow();
                        ((IRfcStructure)table).set("CHARACTERISTIC_ID", ((ProviderInfoObject)(object)providerCharacteristicMember.getInfoObject()).getId());
                        ((IRfcStructure)table).set("MEMBER_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)(object)providerCharacteristicMember).getId());
                    }
                }
                // The focus field is filled only when the function's importing structure declares
                // it and the sender has a focus characteristic; otherwise it is left unset.
                if (importingParameters.hasField("I_FOCUS_CHARACTERISTIC_ID"))
                {
                    IProviderCharacteristic focusCharacteristic = ((IProviderRRISender)(object)sender).getFocusCharacteristic();
                    if (focusCharacteristic != null)
                        importingParameters.set("I_FOCUS_CHARACTERISTIC_ID", ((ProviderInfoObject)(object)focusCharacteristic).getId());
                }
            }
            rfcFunction.execute();
            IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
            // Return code 1 yields a URL result, 2 a property set, and any other value, such as 0,
            // an empty result.
            int @int = exportingParameters.getInt("E_RETURN_CODE");
            switch (@int)
            {
                case 1:
                    return (IResult)new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.ProviderRRIResultUrl(exportingParameters.getString("E_URL"));
                case 2:
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.ProviderRRIResultProperties resultProperties = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.ProviderRRIResultProperties();
                    java.util.Properties properties = resultProperties.getProperties();
                    // The properties table is read from the tables structure after execute, so it
                    // holds the rows the server returned.
                    IRfcTable table2 = tablesParameters.getTable("E_T_PROPERTIES");
                    table2.beforeFirstRow();
                    // beforeFirstRow resets the cursor so nextRow visits every row from the first.
                    // A NAME repeated in two rows keeps the later VALUE: rows (a,1) then (a,2)
                    // give a=2.
                    while (table2.nextRow())
                    {
                        ((java.util.Hashtable)properties).put((object)((IRfcStructure)table2).getString("NAME"), (object)((IRfcStructure)table2).getString("VALUE"));
                    }
                    return (IResult)resultProperties;
                default:
                    return (IResult)new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.ProviderRRIResultNothing();
            }
        }

        [LineNumberTable(new byte[] { 16, 127, 35, 130 })]
        public virtual bool isApplicable(dramevel.ip.bi.@base.application.rri.ISender sender)
        {
            // Accepts selection objects, characteristic members, result-set axis tuples and tuple
            // elements, and data cells including null data cells; subclasses of these also pass
            // the is checks.
            if (sender is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject || sender is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristicMember || (sender is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase || sender is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElement) || (sender is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCell || sender is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellNull))
                return true;
            return false;
        }

        public virtual string getName()
        {
            return this.name;
        }

        // Builds a named receiver from one server row, taking its name from NAME and its display
        // text from TEXT.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 186, 104, 113, 113, 103 })]
        public ProviderRRIReceiver(IRfcStructure receiver, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject selectionObject)
        {
            this.name = receiver.getString("NAME");
            this.text = receiver.getString("TEXT");
            this.selectionObject = selectionObject;
        }

        // Receivers never carry an alternative name, so getAlternativeName returns null.
        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return (string)null;
        }

        public virtual string getText()
        {
            return this.text;
        }
    }
}
