/*
 * Declares the design-time view of a query. From its cube, due date and properties it reaches
 * axes, dimensions, characteristics, structures and data cells. It also lists variables, including
 * an ordering by dependency. It is a life-cycle object and destructible, so holders manage its
 * lifetime through those inherited interfaces.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    /// <summary>
    /// The two names here are the direct Java superinterfaces. IObject and ILifeCycleInformation in
    /// the C# base list are reached through them.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.base.ILifeCycleObject", 
        "dramevel.ip.bi.base.application.base.impl.IDestructible"
     })]
    public interface IDtQuery : dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.impl.IDestructible {
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtCube getCube();
        // getDueDate and getProperties return java.util types, not .NET ones.
        java.util.Date getDueDate();
        java.util.Properties getProperties();
        // Keyed by the same Axis type that IDtAxis.getName returns.
        IDtAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/cube/IDtDimension;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDimensions();
        IDtCharacteristic getCharacteristic(string s);
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristic;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristic;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsForDrillDown();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtStructure;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getStructures();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtDataCell;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDataCells();
        // The overloads take zero, one or two arguments. The two-argument form combines an
        // IDtStructureMember with an IDtInfoObjectMember, and getDataCells lists the cells as a
        // covariant list.
        IDtDataCell getDataCell();
        IDtDataCell getDataCell(IDtStructureMember idsm);
        IDtDataCell getDataCell(IDtStructureMember idsm, IDtInfoObjectMember idiom);
        bool hasVariables();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariable;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getVariables();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariable;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getInputVariables();
        // The element type here is IDtVariableDependency, not IDtVariable as in getVariables and
        // getInputVariables. Do not handle the three lists the same way.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariableDependency;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getVariablesOrderedByDependency();
        bool isVariableHavingDependency();
    }
}
