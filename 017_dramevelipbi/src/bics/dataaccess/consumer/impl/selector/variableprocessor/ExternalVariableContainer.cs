/*
 * Keeps its own list of variable requestors and passes alias, merge-flag and requestor calls on to
 * providerProcessor, cast to IExternalVariableContainer. Registering or removing a requestor
 * updates the local list, forwards the call and then resets the variables, so the variable set is
 * rebuilt after each change. The requestor list is created in initialization, after base
 * initialization, and getVariableRequestors hands out that same list. The static constructor makes
 * sure the base VariableProcessor type is initialized first.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.command;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IExternalVariableContainerInt" })]
    public class ExternalVariableContainer : VariableProcessor, IExternalVariableContainerInt, IExternalVariableContainer, IService
    {

        // Has no body of its own; calling it only triggers this type's static constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static new void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 102 })]
        public ExternalVariableContainer()
           : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
           159,
           162,
           102,
           108
        })]
        public override void initialization()
        {
            base.initialization();
            // Creates a new empty ArrayList; 5 is only its starting capacity, not a limit on
            // requestors.
            variableRequestor = new ArrayList(5);
        }


        [LineNumberTable((ushort)29)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getSystemAlias()
        {
            // Has no alias of its own; it returns whatever providerProcessor reports.
            return ((IExternalVariableContainer)(object)providerProcessor).getSystemAlias();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)37)]
        public virtual bool getMergeVariables()
        {
            // The merge flag lives in providerProcessor, so reads and writes here act on that
            // object.
            return ((IExternalVariableContainer)(object)providerProcessor).getMergeVariables();
        }

        [LineNumberTable(new byte[]
        {
            159,
            131,
            99,
            113
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setMergeVariables(bool merge)
        {
            ((IExternalVariableContainer)(object)providerProcessor).setMergeVariables(merge);
        }

        [LineNumberTable(new byte[]
        {
            3,
            109,
            113,
            102
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void notifyNewVariableRequestor(IVariableRequestor requestor)
        {
            // The local list is updated before forwarding, and the variables are reset last, after
            // both lists know about the requestor.
            variableRequestor.add((object)requestor);
            ((IExternalVariableContainer)(object)providerProcessor).notifyNewVariableRequestor(requestor);
            resetVariables();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            13,
            109,
            113,
            102
        })]
        public virtual void notifyRemovalOfVariableRequestor(IVariableRequestor requestor)
        {
            // Mirrors registration: the requestor is removed locally, the removal is forwarded,
            // and then the variables are reset.
            variableRequestor.remove((object)requestor);
            ((IExternalVariableContainer)(object)providerProcessor).notifyRemovalOfVariableRequestor(requestor);
            resetVariables();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
        public override List getVariableRequestors()
        {
            // Returns the live list, not a copy, so later registrations and removals show through
            // it.
            return variableRequestor;
        }

        [HideFromJava]
        static ExternalVariableContainer()
        {
            // Ensures the base VariableProcessor type is initialized before this class is used.
            VariableProcessor.EnsureInitialized();
        }

        [HideFromJava]
        IApplication IService.getApplication()
        {
            // Satisfies IService by delegating to the inherited getApplication.
            return getApplication();
        }
    }
}
