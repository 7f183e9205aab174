/*
 * Obsolete formula element that refers to an IProviderQvStructureMember through a get/set pair;
 * the Obsolete attribute makes the compiler warn wherever the interface is used.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [Obsolete]
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaStructureMember
            : IProviderQvFormulaElement
    {
        IProviderQvStructureMember getMember();
        void setMember(IProviderQvStructureMember ipqsm);
        
    }
}
