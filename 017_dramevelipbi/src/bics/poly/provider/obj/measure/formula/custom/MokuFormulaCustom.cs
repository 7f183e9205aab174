/*
 * Represents a custom formula measure as a tree of formula elements rooted at rootElement, which
 * setRootElement sets. The validity check, the reference collection and ToString all read that
 * root. The info object and the value type come from the query view. A formula is valid only if
 * its root, when present, is valid and the static formula capabilities accept it. A null root
 * yields empty reference sets and the text "null".
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom {

    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyFormulaRuntime" })]
    public class MokuFormulaCustom : AbstractMokuFormulaModule, IPolyFormulaRuntime {

        // Returned by getDefaultPrefix.
        private const string FORMULA_PREFIX = "FORMULA:";

        public MokuFormulaCustom(MokuFormula formulaContainer) : base(formulaContainer) {
        }

        override public IPolyMeasureStructure getPolyInfoObject() {
            return getQueryView().getMeasureStructure();
        }

        override public PolyValueType getPolyValueType() {
            return getQueryView().getStaticCapabilities().getFormulaCapabilities().getValueType(this);
        }

        virtual public IPolyFormulaObject getRoot() {
            return getRootElement();
        }

        // A null root skips its own check but is still passed to the capability check, so that
        // check decides whether an empty formula is valid.
        override public bool isValid() {
            if (rootElement != null && !rootElement.isValid()) {
                return false;
            }
            return formulaContainer.getQueryView().getStaticCapabilities().getFormulaCapabilities().isValid(rootElement);
        }

        // Collections.emptySet is immutable, so callers must not add to the result when the root
        // is null.
        override public Set getReferencedPreExistingMeasures() {
            return rootElement != null ? rootElement.getReferencedPreExistingMeasures() : Collections.emptySet();
        }

        override public Set getReferencedFormulas() {
            return rootElement != null ? rootElement.getReferencedFormulas() : Collections.emptySet();
        }

        // The cast throws InvalidCastException when element is not an IMokuFormulaElement, so only
        // Moku elements can become the root.
        override public void setRootElement(IProviderQvFormulaElement element) {
            rootElement = (IMokuFormulaElement) element;
        }

        override public string getDefaultPrefix() {
            return FORMULA_PREFIX;
        }

        // Only a root operator gets the parenthesized form, and each operand prints through its
        // own ToString. For example, an operator printing "ADD" with operands "A" and "B" gives
        // "ADD(A, B)".
        override public string ToString() {
            if (rootElement == null) {
                return "null";
            }
            string str;
            if (rootElement is MokuFormulaOperator) {
                MokuFormulaOperator opr = (MokuFormulaOperator) rootElement;
                str = new StringBuilder(String.valueOf(opr.ToString())).append("(").ToString();
                // sep starts empty and becomes ", " after the first operand, so separators appear
                // only between operands.
                string sep = "";
                Iterator operands = ((List) opr.getOperands()).iterator();
                while (operands.hasNext()) {
                    IMokuFormulaElement operand = (IMokuFormulaElement) operands.next();
                    str = new StringBuilder(String.valueOf(str)).append(sep).append(operand.ToString()).ToString();
                    sep = ", ";
                }
                str = new StringBuilder(String.valueOf(str)).append(")").ToString();
            } else {
                str = rootElement.ToString();
            }
            return str;
        }

        // Both explicit interface members forward to the public override, so every interface view
        // returns the query view's measure structure.
        [HideFromJava]
        IPolyDrillable IPolyDrillableMember.getPolyInfoObject() {
            return getPolyInfoObject();
        }

        [HideFromJava]
        IPolyInfoObject IPolyMember.getPolyInfoObject() {
            return getPolyInfoObject();
        }
    }
}
