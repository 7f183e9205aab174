/*
 * Describes one formula in a table design: its text, the state of its variables, the point address
 * where it sits and, optionally, the add-line operation it belongs to. serialize writes these
 * parts as a KEY element followed by VARIABLE_STATE, ADDRESS and, when an operation exists,
 * OPERATION nodes. deserialize reads them back by the same element names, using a map of add-line
 * operations. A TdFormulaComputer is kept as a cache outside serialization and is rebuilt only
 * when emptyCache is called with a matrix engine.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using dramevel.ip.bi.@base.service.xml;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
	using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;
	using ITdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine;
	using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;
	using IMatrixInformation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation;
	using ITdFormulaVariable = dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable;
	using TdVariableState = dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState;
	using java;

	public class TdFormulaDescription : java.lang.Object
	{
		public const string XML_TAG = "FORMULA_DESCRIPTION";
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string formulaString;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState variableState;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), SignatureAttribute("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;")]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine operation;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress formulaAddress;
		[System.NonSerialized]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaComputer formulaComputer;
		[LineNumberTable(new byte[] { 159, 177, 104, 103, 104, 103, 103 }), SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Ljava/lang/String;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdVariableState;)V")]
		public TdFormulaDescription(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine operation, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress formulaAddress, string formulaString, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState variableState)
		{
			this.formulaString = formulaString;
			this.variableState = variableState;
			this.formulaAddress = formulaAddress;
			this.operation = operation;
		}
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaComputer getFormulaComputer()
		{
			return this.formulaComputer;
		}
		[LineNumberTable(new byte[] { 23, 109 })]
		public virtual void emptyCache(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			this.formulaComputer = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaComputer(engine, this);
		}
		[SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;")]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine getFormulaLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			return this.operation;
		}
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress getFormulaAddress()
		{
			return this.formulaAddress;
		}
		/// <summary>
		/// A formula that divides; its result is a ratio, which is not scaled.
		/// </summary>
		public virtual bool isDivisionFormula()
		{
			// Any slash anywhere in the text counts: "A / B" gives true, "A * B" gives false, and
			// a null text gives false.
			return formulaString != null && formulaString.IndexOf('/') >= 0;
		}

		public virtual string getFormulaString()
		{
			return this.formulaString;
		}
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/ITdFormulaVariable;>;"), LineNumberTable(59)]
		public virtual java.util.List getVariableList()
		{
			// Delegates to the variable state; deserialize only builds descriptions whose state is
			// non-null.
			return this.variableState.getVariableList();
		}
		/// <summary>
		/// Writes the parts in a fixed order, and each addNode is closed by nodeCompleted before
		/// the next one starts. variableState and formulaAddress are used directly, so both must be
		/// set.
		/// </summary>
		[LineNumberTable(new byte[] { 31, 118, 107, 108, 102, 107, 108, 134, 107, 107, 127, 1, 127, 1, 134 })]
		public virtual void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
		{
			domWriter.addElement(TdAddressDeserializer.TdDomElements.KEY.ToString(), this.formulaString);
			domWriter.addNode("VARIABLE_STATE");
			this.variableState.serialize(domWriter);
			domWriter.nodeCompleted();
			domWriter.addNode("ADDRESS");
			this.formulaAddress.serializeAddress(domWriter);
			domWriter.nodeCompleted();
			// With no operation, the OPERATION node is left out entirely, and deserialize then
			// uses the constructor without an operation.
			if (this.operation != null)
			{
				domWriter.addNode("OPERATION");
				domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.operation.getLineAddressType().ToString());
				// The operation's id is turned into text with Java's toString and stored as the
				// operation_id attribute next to its line address type.
				domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.operation_id.ToString(), java.lang.String.instancehelper_toString(this.operation.getId()));
				domWriter.nodeCompleted();
			}
		}
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState getVariableState()
		{
			return this.variableState;
		}
		[LineNumberTable(47)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			// Returns null when there is no operation, for example in descriptions made with the
			// three-argument constructor.
			return this.operation != null ? this.operation.getAxis(matrixInformation) : null;
		}
		[LineNumberTable(new byte[] { 159, 185, 106 }), SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Ljava/lang/String;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdVariableState;)V")]
		public TdFormulaDescription(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, string formulaString, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState variables) : this((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine)null, address, formulaString, variables)
		{
		}
		/// <summary>
		/// Walks the children of the current element in any order and keeps the last value seen for
		/// each known name; unknown names are skipped. For example, children KEY, ADDRESS and
		/// VARIABLE_STATE give a description without an operation, and adding OPERATION gives one
		/// with it.
		/// </summary>
		[LineNumberTable(new byte[] { 49, 98, 98, 98, 130, 107, 134, 168, 118, 103, 118, 104, 150, 136, 145, 173, 139, 102, 114, 102, 139, 172 }), SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaDescription;")]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaDescription deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress tdPointAddress = null;
			string key = null;
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState tdVariableState = null;
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine iTdOperationAddLine = null;
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (java.lang.String.instancehelper_equals(name, TdAddressDeserializer.TdDomElements.KEY.ToString()))
					{
						key = domReader.getString();
					}
					else
					{
						if (java.lang.String.instancehelper_equals(name, "VARIABLE_STATE"))
						{
							// Receives the same operations map that the address readers get.
							tdVariableState = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState.deserialize(domReader, addLineOperationsMap);
						}
						else
						{
							if (java.lang.String.instancehelper_equals(name, "ADDRESS"))
							{
								tdPointAddress = TdAddressDeserializer.getPointAddress(domReader, addLineOperationsMap);
							}
						}
					}
					// Checked apart from the chain above; since the names differ, at most one
					// branch matches for each child.
					if (java.lang.String.instancehelper_equals(name, "OPERATION"))
					{
						iTdOperationAddLine = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine)(object)TdAddressDeserializer.getLineAddress(domReader, addLineOperationsMap);
					}
				}
				while (domReader.next());
				// Pairs with firstChild above and runs only when children existed.
				domReader.childrenCompleted();
				// A missing KEY, VARIABLE_STATE or ADDRESS makes the method return null, as does
				// an element with no children.
				if (key != null && tdVariableState != null && tdPointAddress != null)
				{
					if (iTdOperationAddLine == null)
					{
						return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaDescription(tdPointAddress, key, tdVariableState);
					}
					return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaDescription(iTdOperationAddLine, tdPointAddress, key, tdVariableState);
				}
			}
			return null;
		}
	}
}
