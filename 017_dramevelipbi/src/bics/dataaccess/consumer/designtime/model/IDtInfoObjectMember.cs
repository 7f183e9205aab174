/*
 * Declares one member of an info object: its type, its value per presentation, identifiers,
 * display and input strings, and typed accessors.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.base.IObject"
     })]
    public interface IDtInfoObjectMember : dramevel.ip.bi.@base.application.@base.IObject {
        dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();
        string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        IDtInfoObject getInfoObject();
        string getGlobalMemberIdentifier();
        string getDisplayString();
        string getDisplayString(bool b);
        bool hasInputStringForSelection();
        string getInputStringForSelection();
        int getInt();
        double getDouble();
        // getDate returns java.util.Date rather than System.DateTime, and getTimeSpan returns a
        // long. Convert both at the .NET boundary.
        java.util.Date getDate();
        long getTimeSpan();
    }
}
