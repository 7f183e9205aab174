/*
 * Base class for table-design operations, each tied to a grid address and identified by a UUID. A
 * subclass supplies its subtype and the actual grid change in transformFunction. transform calls
 * that change only when the address is present, visible and the operation is active.
 * serializeOperation writes the common attributes and an ADDRESS child node. The static
 * deserialize reads those attributes back, picks a subclass deserializer from the operation type,
 * and then restores the description and active flag on the result. Equality and hashing depend
 * only on the runtime class and the id.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{

	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;

	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;

	using ITdOperation = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdOperation;

	using TdOperationSubType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType;

	using TdOperationType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationType;

	using TdAddressDeserializer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer;

	using ITdAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress;

	using TableDesignOperation = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation;

	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;

	using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;

	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using java.lang;

	using java.util;

	[Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationInternal" })]
	[SignatureAttribute("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationInternal;")]
	public abstract class TdOperation : Object, ITdOperationInternal, ITdOperation
	{
		// Starts true in the constructor; when false, transform skips the operation. It is
		// persisted as the "active" attribute.
		private bool active;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private UUID id;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string strId;
		[SignatureAttribute("TT;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ITdAddress address;
		// Null means no description; an empty string still makes hasDescription return true but is
		// not serialized.
		private string description;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int[] operationTypeSwitchTable;
		// Matches the 36-character length of a UUID's canonical text form, which is the form strId
		// holds.
		public const int ID_SIZE = 36;

		// Called only from transform, after its three checks pass; transform ignores the returned
		// value.
		protected internal abstract bool transformFunction(TdMxGridMatrixEngine tmgme);
		public abstract TdOperationSubType getSubType();
		[SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationInternal;+Ljava/lang/Object;>;")]
		public abstract TableDesignOperation toTableDesignOperation(TableDesignManager tdm);
		[LineNumberTable(new byte[] { 159, 179, 232, 60, 231, 69, 103, 108, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/UUID;TT;)V")]
		protected internal TdOperation(UUID id, ITdAddress address)
		{
			// New operations start active, which matches the default that deserialize uses when
			// the attribute is missing.
			active = true;
			this.id = id;
			strId = id.ToString();
			this.address = address;
		}

		[LineNumberTable(163)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdOperationType getOperationType()
		{
			// The type is derived from the subtype, so a subclass only has to implement
			// getSubType.
			return getSubType().getOperationType();
		}

		[LineNumberTable(new byte[] { 35, 102, 159, 29, 141, 139, 139, 139, 139, 141, 171, 237, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationType;Ljava/util/UUID;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperation<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;>;")]
		private static TdOperation deserializeOperation(IDomReader domReader, TdOperationType optype, UUID id, Map addLineOperationsMap, TableDesignManager tableDesignManager)
		{
			// A null type, or a type whose table entry is 0 and so matches no case, returns null.
			if (optype != null)
			{
				// Example: FORMULA has entry 8, which leads to TdOperationObject.deserialize.
				// CELL_OBJECT, LINE_OBJECT, FORMULA and FORMULA_V2 all use that call, and they are
				// the only types that receive the TableDesignManager.
				switch (getOperationTypeSwitchTable()[optype.ordinal()])
				{
				case 1:
					return TdOperationObject.deserialize(domReader, id, addLineOperationsMap, tableDesignManager);
				case 4:
					return TdOperationAddLineHeaderLine.deserialize(domReader, id, addLineOperationsMap);
				case 2:
					return TdOperationAddLineCharacteristic.deserialize(domReader, id, addLineOperationsMap);
				case 5:
					return TdOperationAddLineTupleElement.deserialize(domReader, id, addLineOperationsMap);
				case 7:
					return TdOperationAddLineTupleCombination.deserialize(domReader, id, addLineOperationsMap);
				case 6:
					return TdOperationObject.deserialize(domReader, id, addLineOperationsMap, tableDesignManager);
				case 3:
					return TdOperationAddLineGroupLine.deserialize(domReader, id, addLineOperationsMap);
				case 8:
				case 9:
					return TdOperationObject.deserialize(domReader, id, addLineOperationsMap, tableDesignManager);
				}
			}
			return null;
		}

		public virtual void setDescription(string description)
		{
			this.description = description;
		}

		public virtual void setActive(bool isActive)
		{
			active = isActive;
		}

		[LineNumberTable(23)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static int[] getOperationTypeSwitchTable()
		{
			// The table is built lazily without locking. Concurrent first calls may each build
			// one; all such tables hold the same entries, and the last assignment stays cached.
			int[] table = TdOperation.operationTypeSwitchTable;
			if (table != null)
			{
				return table;
			}
			// The array is sized to the number of constants so every ordinal is a valid index.
			// Entries left at 0 match no case in deserializeOperation.
			var switchTable = new int[TdOperationType.values().Length];
			try
			{
				// If a constant is absent at run time, the NoSuchFieldError is swallowed and that
				// entry stays 0, so its operations deserialize to null rather than failing.
				switchTable[TdOperationType.ADD_LINE_CHARACTERISTIC.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.ADD_LINE_GROUP.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.ADD_LINE_HEADER.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.ADD_LINE_TUPLE.ordinal()] = 5;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.ADD_LINE_TUPLE_COMBINATION.ordinal()] = 7;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.CELL_OBJECT.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.FORMULA.ordinal()] = 8;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.FORMULA_V2.ordinal()] = 9;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchTable[TdOperationType.LINE_OBJECT.ordinal()] = 6;
			}
			catch (NoSuchFieldError)
			{
			}
			return TdOperation.operationTypeSwitchTable = switchTable;
		}

		[LineNumberTable(144)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isVisible(TdMxGridMatrixEngine engine)
		{
			// Visibility is decided by the engine for this operation's address.
			return engine.isVisible(address);
		}

		public virtual bool isActive()
		{
			return active;
		}

		[LineNumberTable(new byte[] { 159, 186, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(TT;)V")]
		protected internal TdOperation(ITdAddress address) : this(UUID.randomUUID(), address)
		{
		}

		[LineNumberTable(new byte[] { 159, 191, 118, 123, 113, 123, 150, 118, 107, 108, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void serializeOperation(IDomWriter domWriter, string name)
		{
			// Attributes are written as operation_id, type, name, then an optional description and
			// finally active. deserialize reads all of them back except name.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.operation_id.ToString(), strId);
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getOperationType().ToString());
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.name.ToString(), name);
			// A null or empty description is skipped, so no description attribute is written for
			// it.
			if (description != null && !String.instancehelper_isEmpty(description))
			{
				domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.description.ToString(), description);
			}
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.active.ToString(), active);
			// The ADDRESS child node is opened, filled by the address itself, and then closed with
			// nodeCompleted. Dropping the close would leave later writes nested inside it.
			domWriter.addNode("ADDRESS");
			address.serializeAddress(domWriter);
			domWriter.nodeCompleted();
		}

		[LineNumberTable(new byte[] { 13, 118, 118, 113, 98, 117, 177, 140, 109, 168, 103, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperation<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;>;")]
		public static TdOperation deserialize(IDomReader domReader, Map addLineOperationsMap, TableDesignManager tableDesignManager)
		{
			// UUID.fromString throws IllegalArgumentException when the stored operation_id is
			// malformed.
			UUID id = UUID.fromString(domReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
			TdOperationType type = TdOperationType.getEnum(domReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.type.ToString()));
			string description = domReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.description.ToString());
			// Active defaults to true when the attribute is absent, matching the constructor's
			// default.
			int isActive = 1;
			if (domReader.hasAttribute(TdAddressDeserializer.TdDomAttributes.active.ToString()))
			{
				isActive = domReader.getAttributeBoolean(TdAddressDeserializer.TdDomAttributes.active.ToString()) ? 1 : 0;
			}
			// The subclass deserializer reads the rest of the node and may return null, which the
			// following checks guard against.
			var operation = deserializeOperation(domReader, type, id, addLineOperationsMap, tableDesignManager);
			// The description is only set when it is non-null, so an operation without one keeps
			// the null that hasDescription tests.
			if (description != null && operation != null)
			{
				operation.setDescription(description);
			}
			if (operation != null)
			{
				operation.setActive(isActive != 0);
			}
			return operation;
		}

		[SignatureAttribute("()TT;")]
		public virtual ITdAddress getAddress()
		{
			return address;
		}

		public virtual string getDescription()
		{
			return description;
		}

		public virtual bool hasDescription()
		{
			if (description != null)
			{
				return true;
			}
			return false;
		}

		protected internal virtual UUID getUuid()
		{
			return id;
		}

		public virtual string getId()
		{
			return strId;
		}

		[LineNumberTable(new byte[] { 99, 127, 9, 136 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void transform(TdMxGridMatrixEngine engine)
		{
			// Short-circuit order matters: isVisible and isActive are not evaluated when the
			// address is not present in the engine.
			if (address.isPresent(engine) && isVisible(engine) && isActive())
			{
				transformFunction(engine);
			}
		}

		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		[LineNumberTable(174)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getParents()
		{
			// Parent add-line operations come from the address, not from state kept here.
			return address.getParentOperations();
		}

		[LineNumberTable(193)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Produces, for example, "TdOperation [id=<uuid>, type=<subtype>]", calling getSubType
			// each time.
			return new StringBuilder("TdOperation [id=").append(id).append(", type=").append(getSubType()).append("]").ToString();
		}

		[LineNumberTable(new byte[] { 160, 85, 98, 127, 3 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			// Only id contributes, so for a non-null id the result is 31 + id.GetHashCode(). This
			// keeps the hash consistent with equals, which also compares only id.
			result = prime * result + (id != null ? id.GetHashCode() : 0);
			return result;
		}

		[LineNumberTable(new byte[] { 160, 92, 103, 130, 102, 130, 113, 130, 103, 107, 107, 130, 118, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// An exact runtime-class match is required, so two different subclasses with the same
			// id are never equal.
			if (getClass() != Object.instancehelper_getClass(obj))
			{
				return false;
			}
			TdOperation other = (TdOperation)obj;
			// Address, description and active state are ignored; two operations of the same class
			// and id compare equal.
			if (id == null)
			{
				if (other.id != null)
				{
					return false;
				}
			}
			else if (!id.Equals(other.id))
			{
				return false;
			}
			return true;
		}
	}
}
