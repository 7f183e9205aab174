/*
 * Names one member access mode as IInfoObjectMemberAccessor lists, returns and sets it. It carries
 * a name and a text, and the text has an overload that takes an ILocalization.
 */
using dramevel.ip.bi.@base.service.localization;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.base.application.base.IObject"})]
    public interface IMemberAccessMode : global::dramevel.ip.bi.@base.application.@base.IObject
    {
        string getName();
        
        string getText();
        
        string getText(global::dramevel.ip.bi.@base.service.localization.ILocalization il);
    }
}
