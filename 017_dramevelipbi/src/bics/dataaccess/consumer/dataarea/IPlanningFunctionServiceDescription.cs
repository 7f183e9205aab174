/*
 * Declares a planning service description for a planning function. It adds five get/set pairs:
 * name, data area, variant, reusable flag and view XML. It also inherits the variable handling and
 * session binding of the service description interfaces listed in its base list.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea {
    /// <summary>
    /// Only the direct Java superinterface is named here. The C# base list spells out every
    /// interface reachable from it, but those repeats add no members.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningWithContextServiceDescription"
     })]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningWithContextServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningFunction;>;")]
    public interface IPlanningFunctionServiceDescription : IPlanningWithContextServiceDescription, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.service.IServiceWithVariablesDescription {
        // Name, data area, variant and view XML all travel as strings. The reusable flag is the
        // only boolean.
        void setName(string s);
        string getName();
        void setDataArea(string s);
        string getDataArea();
        void setVariant(string s);
        string getVariant();
        void setReusable(bool b);
        bool getReusable();
        void setViewXml(string s);
        string getViewXml();
    }
}
