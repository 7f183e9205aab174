/*
 * Wraps a table design formula description so it can sit in a table design cell as its value,
 * report CELL_FORMULA as its object type, turn into formula operations and be written to or read
 * from a DOM. serialize writes the type attribute and an ADDRESS node around the formula's own
 * output. The static deserialize reads a formula back by looking for a FORMULA_DESCRIPTION child
 * and wrapping it with the given manager. The explicit interface members and the bridge methods
 * route the untyped interface calls to the typed public methods, so each behaviour is written
 * once.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas
{
	[IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaDescription;>;")]
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bicsmodules.tabledesign.internal.object.ITdCellObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue"})]
	public class TdFormulaWrapper : java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdCellObject, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaDescription formula;

		[IKVM.Attributes.LineNumberTable(new byte[]{159, 167, 104, 103})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TdFormulaWrapper(dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaDescription formula)
		{
			this.formula = formula;
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdCellObject.convertToTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject a, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager b)
		{
			return this.bridgeConvertToTableDesignOperation(a, b);
		}
		
		[IKVM.Attributes.HideFromJava]
		object dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue()
		{
			return this.bridgeGetValue();
		}
		
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaDescription getValue()
		{
			return this.formula;
		}
		
		[IKVM.Attributes.LineNumberTable(31)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType getObjectType()
		{
			return dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType.CELL_FORMULA;
		}
		
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(49)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula convertToTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject operation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			return new dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula(operation, tableDesignManager, false);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 178, 123, 107, 108, 102})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
		{
			// The type attribute is added before the ADDRESS node is opened. nodeCompleted runs
			// after the formula has written itself and pairs with that addNode, so reordering
			// these calls changes the written structure.
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getObjectType().ToString());
			domWriter.addNode("ADDRESS");
			this.formula.serialize(domWriter);
			domWriter.nodeCompleted();
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;")]
		[IKVM.Attributes.LineNumberTable(54)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject deserializeTdOperation(java.util.UUID uuid, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address)
		{
			// The address argument is not used; the new operation carries only the uuid and this
			// wrapper.
			return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationFormula(uuid, this);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{8, 98, 107, 134, 103, 112, 136, 104, 166, 102, 162})]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static TdFormulaWrapper deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, java.util.Map addLineOperationsMap)
		{
			// Stays null unless a FORMULA_DESCRIPTION child is found, and in that case the method
			// returns null.
			TdFormulaDescription desc = null;
			if (domReader.hasChildren())
			{
				// Every child is visited and other tags are skipped; if there are several
				// FORMULA_DESCRIPTION children, the last one read wins.
				domReader.firstChild();
				do
				{
					string childTag = domReader.getName();
					if (java.lang.String.instancehelper_equals(childTag, "FORMULA_DESCRIPTION"))
					{
						desc = TdFormulaDescription.deserialize(domReader, addLineOperationsMap);
					}
				}
				while (domReader.next());
				// Called only when children were entered, matching the firstChild call above.
				domReader.childrenCompleted();
			}
			if (desc == null)
			{
				return null;
			}
			else
			{
				// The raw description is combined with the manager into the API-level description
				// that the wrapper holds.
				return new TdFormulaWrapper(new dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaDescription(tableDesignManager, desc));
			}
		}
		
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.NameSig("convertToTableDesignOperation", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.TdOperationCellObject;Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint bridgeConvertToTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject toco, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm)
		{
			// Forwards to the public convertToTableDesignOperation, whose
			// TableDesignOperationFormula result is returned here as a TableDesignOperationPoint.
			return this.convertToTableDesignOperation((dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject) toco, tdm);
		}
		
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.NameSig("getValue", "()Ljava.lang.Object;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object bridgeGetValue()
		{
			// Returns the formula as a plain object for callers of the untyped interface method.
			return this.getValue();
		}
	}
}
