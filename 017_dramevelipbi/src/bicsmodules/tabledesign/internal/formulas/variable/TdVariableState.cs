/*
 * Holds the ordered list of formula variables for a table-design formula and evaluates, serializes
 * and restores them as a unit. getResultList asks each variable for its result at an axis and
 * point and treats any missing result as failure for the whole set, which isPresent turns into a
 * yes/no answer. serialize writes one ADDRESS node per variable, and deserialize reads those nodes
 * back, choosing the variable class from the node's type attributes. Equality and hashing depend
 * only on the variable list.
 */
using System;
using System.Collections;

using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable {
public class TdVariableState : global::java.lang.Object {
    public const string XML_TAG = "VARIABLE_STATE";

    private readonly global::java.util.List variableList;

  public TdVariableState(global::java.util.List formulaVariables)
  {
    this.variableList = formulaVariables;
  }

    public virtual global::java.util.List getResultList(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis inputAxis, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint)
  {
    // Presized to the variable count, since at most one result is added per variable.
    global::java.util.ArrayList resultList = new global::java.util.ArrayList(this.variableList.size());
    global::java.util.Iterator iterator = this.variableList.iterator();
    while (iterator.hasNext()) {
      ITdFormulaVariable variable = (ITdFormulaVariable)iterator.next();
      ITdVariableResult variableResult = 
        variable.getResult(engine, inputAxis, inputPoint);
      // All-or-nothing: with three variables where the second yields null, the third is never
      // evaluated and an empty fixed-size list is returned instead of the partial one.
      if (variableResult == null) {
        return global::java.util.Arrays.asList(new ITdVariableResult[0]);
      }

      resultList.add(variableResult);
    }
    return resultList;
  }

    public virtual global::java.util.List getVariableList()
  {
    return variableList;
  }

    public virtual bool isPresent(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis formulaLineAxis, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point) {
    global::java.util.List variableResultList = getResultList(engine, formulaLineAxis, point);
    // False also when the state has no variables at all, because the result list is then empty.
    if ((variableResultList == null) || (variableResultList.isEmpty())) {
      return false;
    }
    return true;
  }

    public virtual bool isEmpty() {
    return this.variableList.isEmpty();
  }

    public override int hashCode() {
    int result = 1;
    // A null list gives 31, otherwise 31 plus the list's hash; like equals, it looks only at the
    // list.
    result = 31 * result + (this.variableList == null ? 0 : this.variableList.GetHashCode());
    return result;
  }

    public override bool equals(object obj) {
    if ((object)this == obj) {
      return true;
    }
    if (obj == null) {
      return false;
    }
    if (!(obj is TdVariableState)) {
      return false;
    }

    TdVariableState other = (TdVariableState)obj;
    if (this.variableList == null ? 
      other.variableList != null : 
    !this.variableList.Equals(other.variableList)) {
      return false;
    }

    return true;
  }

    public virtual void serialize(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter) {
    for (global::java.util.Iterator localIterator = this.variableList.iterator(); localIterator.hasNext();) {
      ITdFormulaVariable variable = (ITdFormulaVariable)localIterator.next();

      // Each variable gets its own ADDRESS wrapper in list order; deserialize relies on this tag
      // and order to rebuild the same list.
      domWriter.addNode("ADDRESS");
      variable.serializeAddress(domWriter);
      domWriter.nodeCompleted();
    }
  }

    public static TdVariableState deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::java.util.Map addLineOperationsMap)
  {
    // Set instead of returning at once, so the loop still walks the remaining children and
    // childrenCompleted runs before the method leaves.
    int error = 0;

    global::java.util.ArrayList variableList = new global::java.util.ArrayList();

    if (domReader.hasChildren()) {
      domReader.firstChild();
      do {
        string tagName = domReader.getName();
        // Children with any other tag are skipped without error.
        if (tagName.Equals("ADDRESS")) {
          ITdFormulaVariable variable = null;

          string type = 
            domReader.getAttributeString(

            TdAddressDeserializer.TdDomAttributes.type.ToString());
          string superType = 
            domReader.getAttributeString(

            TdAddressDeserializer.TdDomAttributes.super_type.ToString());

          // Checked first, so a TUPLE address with this super type is read as a data cell
          // variable.
          if ((type.Equals("TUPLE")) && 
            (superType.Equals("DATA_CELL_POINT_ADDRESS_EXPANDING"))) {
            variable = 
              TdDataCellVariable.deserialize(domReader, 
              addLineOperationsMap);
          }
          else if (type.Equals(TdVariableType.RANGE.ToString())) {
            variable = 
              TdRangeVariable.deserialize(domReader, addLineOperationsMap);
          }
          else if (type.Equals(TdVariableType.MEMBER.ToString())) {
            variable = 
              TdMemberVariable.deserialize(domReader, addLineOperationsMap);
          }
          else if (type.Equals(TdVariableType.MEMBER_DYNAMIC_LINE.ToString())) {
            variable = 
              TdMemberVariableDynamic.deserialize(domReader, 
              addLineOperationsMap);
          }
          else if (type.Equals(TdVariableType.STATIC.ToString())) {
            variable = 
              TdNonExpandingStaticVariable.deserialize(domReader, 
              addLineOperationsMap);
          }
          else if (type.Equals(TdVariableType.EXPANDING_STATIC.ToString())) {
            variable = 
              TdExpandingStaticVariable.deserialize(domReader, 
              addLineOperationsMap);
          }

          if (variable != null) {
            variableList.add(variable);
          } else {
            // An unknown type, or a sub-deserializer returning null, makes the whole result null,
            // though reading continues to the last child.
            error = 1;
          }
        }
      } while (domReader.next());
      domReader.childrenCompleted();
      if (error != 0) {
        return null;
      }
    }

    // With no child nodes, the state is built with an empty list and no error.
    return new TdVariableState(variableList);
  }
} }
