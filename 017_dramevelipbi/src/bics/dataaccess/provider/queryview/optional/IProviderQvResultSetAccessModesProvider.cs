/*
 * Lets a provider expose result-set access modes: the modes on offer, a default mode, the current
 * mode with its setter, and a flag that reports whether access modes are supported at all.
 */
using System.Collections.Generic;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvResultSetAccessModesProvider
    {
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccessMode;>;")]
    java.util.List getResultSetAccessModes();
        IQvResultSetAccessMode getDefaultResultSetAccessMode();
        IQvResultSetAccessMode getResultSetAccessMode();
        void setResultSetAccessMode(IQvResultSetAccessMode iqrsam);
        bool supportsResultSetAccessModes();
    }
}
