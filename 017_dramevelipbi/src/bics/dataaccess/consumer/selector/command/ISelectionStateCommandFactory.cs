/*
 * Builds ICommandParameterList objects that set, clear or extend selection states on
 * characteristics. Setting takes one ICharacteristicMember or an array of them. Clearing takes
 * nothing, one ICharacteristic, or a collection of them. Ranges go in as IRange through addRange
 * or setRange, and createSetSelectionStateCommand pairs a characteristic with an IComponentList.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.command
{
    public interface ISelectionStateCommandFactory
    {
        global::dramevel.ip.bi.@base.command.ICommandParameterList setSelectionState(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember icm);

        global::dramevel.ip.bi.@base.command.ICommandParameterList setSelectionState(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember[] icmarr);

        global::dramevel.ip.bi.@base.command.ICommandParameterList clearSelectionState();

        global::dramevel.ip.bi.@base.command.ICommandParameterList clearSelectionState(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);

        /// <summary>
        /// The collection is raw, and only the signature records its elements as ICharacteristic,
        /// so passing other element types is not caught at compile time.
        /// </summary>
        [SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;)Lcom/sap/ip/bi/base/command/ICommandParameterList;")]
        global::dramevel.ip.bi.@base.command.ICommandParameterList clearSelectionState(global::java.util.Collection c);

        global::dramevel.ip.bi.@base.command.ICommandParameterList addRange(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange ir);

        global::dramevel.ip.bi.@base.command.ICommandParameterList setRange(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange ir);

        global::dramevel.ip.bi.@base.command.ICommandParameterList createSetSelectionStateCommand(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl);
    }
}
