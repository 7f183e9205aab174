/*
 * Declares a planning service description for a planning sequence, with get/set pairs for name,
 * variant, data area and a reusable flag. It has the same bases as
 * IPlanningFunctionServiceDescription but no view XML pair.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea {
    /// <summary>
    /// This attribute keeps the Java type argument IPlanningSequence, which the non-generic C# base
    /// interface cannot express.
    /// </summary>
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningWithContextServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningSequence;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningWithContextServiceDescription"
     })]
    public interface IPlanningSequenceServiceDescription : IPlanningWithContextServiceDescription, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.service.IServiceWithVariablesDescription {
        // The getters are declared before the setters here, while the planning function
        // description interleaves them. Declaration order has no effect on an interface.
        string getName();
        string getVariant();
        string getDataArea();
        bool getReusable();
        void setName(string s);
        void setVariant(string s);
        void setDataArea(string s);
        void setReusable(bool b);
    }
}
