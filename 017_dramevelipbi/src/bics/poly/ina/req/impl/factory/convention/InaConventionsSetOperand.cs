/*
 * Provides one shared convention object, named "SetOperand", with three key constants for set
 * operand requests. The static constructor fills the shared elements reference and the INSTANCE
 * singleton, and getInstance returns that singleton. The private constructor keeps other code from
 * creating more instances.
 */
using ikvm.runtime;
using java;
using java.lang;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention {
public class InaConventionsSetOperand:AbstractInaConventions {
internal static InaConventionsElements elements=null;

public const string HIERARCHY="Hierarchy";
public const string FIELD_NAME="FieldName";
public const string CONVERT_TO_FLAT_SELECTION="ConvertToFlatSelection";
/// <summary>
/// elements is assigned before INSTANCE, so the shared InaConventionsElements is already set when
/// the instance is built.
/// </summary>
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 147, 234, 76 })]
static InaConventionsSetOperand() {
    elements = InaConventionsElements.getInstance();
    INSTANCE = new InaConventionsSetOperand("SetOperand");
}
internal static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsElements ELEMENTS { [IKVM.Attributes.HideFromJava] get { return elements; } }
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final)]
static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSetOperand INSTANCE=null;
public static InaConventionsSetOperand getInstance() {
    return INSTANCE;
}
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 156, 103 })]
private InaConventionsSetOperand(string name):base(name){}
}
}
