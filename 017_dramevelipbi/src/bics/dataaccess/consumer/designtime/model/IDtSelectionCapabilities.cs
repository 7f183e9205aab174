/*
 * Declares which selection forms are supported, such as single member, interval, range, pattern,
 * excluding, nodes, exits, attributes and multiples, along with supported literal presentations.
 * IDtCharacteristic and IDtInfoObjectMemberAccessor return this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    public interface IDtSelectionCapabilities {
        bool supportsSingleMember();
        bool supportsInterval();
        bool supportsRange();
        bool supportsPattern();
        bool supportsExcluding();
        bool supportsNodeSelection();
        bool supportsExcludingOfNodes();
        bool supportsExits();
        bool supportsAttributeSelections();
        bool supportsMultipleComponents();
        bool supportsMultipleHierarchies();
        /// <summary>
        /// It has the same Java signature as IDtInfoObject.getPresentations, a list typed exactly
        /// as Presentation.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        java.util.List getSupportedLiteralPresentations();
    }
}
