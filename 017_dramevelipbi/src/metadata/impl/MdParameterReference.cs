/*
 * Holds one model's reference to a parameter, together with visibility, mandatory and
 * delivery-version flags. The target can be set directly, or it is looked up by name from the
 * model when updateParameterReference runs. isDelivered compares the stored version against a
 * caller's limit. ToString prints the resolved parameter's name and flags.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.util.builder;
using dramevel.ip.bi.util.builder.bi;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.metadata.impl
{
    [Implements(new string[] { "dramevel.ip.bi.metadata.IMdParameterReference" })]
    public class MdParameterReference : Object, IMdParameterReference
    {
        private bool visible;

        // Starts at 9999 unless setReferenceVersion replaces it; isDelivered and
        // getDeliveryVersion both read this field.
        private int maxDeliveryVersion;

        private bool mandatory;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMdModel mdModel;

        private IMdParameter parameter;

        private string parameterName;

        public virtual bool isVisible()
        {
            return visible;
        }

        public virtual bool isMandatory()
        {
            return mandatory;
        }

        [LineNumberTable(new byte[]
        {
            159, 170, 232, 58, 135, 235,
            69, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MdParameterReference(IMdModel mdModel)
        {
            // Defaults are visible = true and mandatory = false; the parameter stays null until it
            // is set or resolved.
            visible = true;
            maxDeliveryVersion = 9999;
            this.mdModel = mdModel;
        }

        internal virtual void setParameter(IMdParameter parameter)
        {
            this.parameter = parameter;
        }

        internal virtual void setParameterName(string parameterName)
        {
            this.parameterName = parameterName;
        }

        [LineNumberTable(new byte[]
        {
            5, 107, 146, 102, 191, 15,
            135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void updateParameterReference()
        {
            // A parameter set directly wins, and the name lookup runs only when none was set.
            // Without a prior setParameterName, the model is asked for a null name.
            if (parameter == null)
            {
                IMdParameter mdParameter = mdModel.getMdParameter(parameterName);
                if (mdParameter == null)
                {
                    // An unknown name does not leave the reference unresolved: it throws, and the
                    // message carries the name.
                    BIBaseRuntimeException.ne();
                    throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(MdParameterReference).TypeHandle), "MdNestedParameterReference_0001", new object[] { parameterName }));
                }
                parameter = mdParameter;
            }
        }

        public virtual IMdParameter getParameter()
        {
            return parameter;
        }

        internal virtual void setMandatory(bool isMandatory)
        {
            mandatory = ((isMandatory) ? true : false);
        }

        public virtual void setVisible(bool isVisible)
        {
            visible = ((isVisible) ? true : false);
        }

        public virtual void setReferenceVersion(int referenceVersion)
        {
            maxDeliveryVersion = referenceVersion;
        }

        public virtual int getDeliveryVersion()
        {
            return maxDeliveryVersion;
        }

        public virtual bool isDelivered(int maxDependencyVersion)
        {
            // True when the reference version is at or below the limit. With the default 9999, a
            // limit of 10000 gives true and a limit of 500 gives false.
            if (maxDeliveryVersion <= maxDependencyVersion)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[]
        {
            69, 112, 159, 7, 123, 156,
            123, 156
        })]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(MdParameterReference).TypeHandle));
            // Needs a resolved parameter, because it calls getName on it directly.
            nextAvailable.append("[Name] = '").append(parameter.getName()).append("'");
            // Flags print as "X" when set and as empty otherwise, for example "[Name] = 'P',
            // [IsVisible] = 'X', [IsMandatory] = ''".
            string visibleFlag = (!isVisible()) ? "" : "X";
            nextAvailable.append(", [IsVisible] = '").append(visibleFlag).append("'");
            string mandatoryFlag = (!isMandatory()) ? "" : "X";
            nextAvailable.append(", [IsMandatory] = '").append(mandatoryFlag).append("'");
            return nextAvailable.resolveAndRelease();
        }
    }
}
