/*
 * Declares a member whose value is set per presentation and that reports its own Presentation.
 * IDtInfoObject.createPresentationLiteralMember returns this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember"
     })]
    public interface IDtLiteralMember : IDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject {
        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
        void setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, string s);
    }
}
