/*
 * Wraps an internal table-design operation in the public operation interface and pairs it with the
 * manager that owns the list of operations. Most queries and transform delegate to the wrapped
 * operation. Names are stored in the manager's operation list against this wrapper, and parent and
 * child links are rebuilt as fresh wrappers on each call. Equality and hash code depend only on
 * the wrapped operation, so any two wrappers of the same internal operation match. Changing the
 * active flag notifies the manager and raises a grid-changed event.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
	[IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationInternal;S:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<TS;>;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue" })]
	public abstract class TableDesignOperation : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue
	{
		// The internal operation that all state and behavior delegate to; it is fixed at
		// construction and is the only input to equals and hashCode.
		[IKVM.Attributes.Signature("TT;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationInternal baseOperation;
		
		// Owner of the operation list, which also stores the operation names; fixed at
		// construction.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
		
		public const int ID_SIZE = 36;
		
		#region Constructors

		[Signature("(TT;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Z)V")]
		[LineNumberTable(new byte[]
		{
			159, 131, 131, 104, 103, 103, 102, 146
		})]
		protected internal TableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationInternal baseOperation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, bool addOperations)
		{
			this.baseOperation = baseOperation;
			this.tableDesignManager = tableDesignManager;
			// The wrapper registers itself in the manager's list only when the flag is set. The
			// public constructor always passes true, while subclasses can pass false to build a
			// wrapper without listing it.
			if (addOperations)
			{
				this.tableDesignManager.getOperations().add(this);
			}
		}

		#endregion
		#region Methods

		[Signature("()TS;")]
		public abstract object getValue();

		[Signature("()TT;")]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationInternal getOperation()
		{
			return baseOperation;
		}

		[LineNumberTable(new byte[]
		{
			110, 102, 120, 46, 168
		})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationInternal;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		public static java.util.List convertToThis(java.util.List inputList, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// Builds a new list with one wrapper per input, in input order; an empty input gives
			// an empty list.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			for (java.util.Iterator iterator = inputList.iterator(); iterator.hasNext(); )
			{
				dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationInternal operation = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationInternal)iterator.next();
				arrayList.add(operation.toTableDesignOperation(tableDesignManager));
			}
			return arrayList;
		}

		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/address/TableDesignSemanticAddress<*>;")]
		[LineNumberTable(104)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress getAddress()
		{
			// Each call builds a new semantic address object from the internal address.
			return dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress.createInstance(tableDesignManager, baseOperation.getAddress());
		}

		[LineNumberTable(209)]
		public virtual bool isActive()
		{
			return baseOperation.isActive();
		}

		[LineNumberTable(new byte[]
		{
			160, 70, 114
		})]
		public virtual void setName(string name)
		{
			// The name is held by the manager's operation list, not by the wrapped operation, and
			// is kept against this wrapper.
			tableDesignManager.getOperations().setOperationName(this, name);
		}

		[Signature("(TT;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
		[LineNumberTable(new byte[]
		{
			159, 185, 105
		})]
		public TableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationInternal baseOperation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
			: this(baseOperation, tableDesignManager, true)
		{
		}

		protected internal virtual dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager()
		{
			return tableDesignManager;
		}

		[LineNumberTable(73)]
		public virtual TdOperationType getOperationType()
		{
			return baseOperation.getOperationType();
		}

		[LineNumberTable(78)]
		public virtual TdOperationSubType getSubType()
		{
			return baseOperation.getSubType();
		}

		[LineNumberTable(83)]
		public virtual string getId()
		{
			return baseOperation.getId();
		}

		[LineNumberTable(88)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		public virtual java.util.List getParentOperations()
		{
			// Each call converts the parents into new wrappers, so callers get fresh objects that
			// still compare equal to other wrappers of the same operations.
			return dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation.convertToThis(baseOperation.getParents(), tableDesignManager);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		[LineNumberTable(new byte[]
		{
			43, 102, 127, 3, 113, 8, 232, 69
		})]
		public virtual java.util.List getChildrenOperations()
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			// Scans every registered operation and keeps those that list this one as a parent.
			// Each check rebuilds that operation's parent list, so the cost grows with the number
			// of operations times their parents.
			for (java.util.Iterator iterator = tableDesignManager.getOperations().iterator(); iterator.hasNext(); )
			{
				ITableDesignOperation tableDesignOperation = (ITableDesignOperation)iterator.next();
				// contains relies on equals, which compares only wrapped operations, so freshly
				// built parent wrappers still match this instance.
				if (tableDesignOperation.getParentOperations().contains(this))
				{
					arrayList.add(tableDesignOperation);
				}
			}
			return arrayList;
		}

		[LineNumberTable(109)]
		public virtual bool isVisible()
		{
			// Visible only when the address is present and the operation is also active; an
			// inactive operation with a present address stays hidden.
			if (this.getAddress().isPresent() && this.isActive())
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			66, 108
		})]
		public virtual void transform(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			baseOperation.transform(engine);
		}

		[LineNumberTable(new byte[]
		{
			73, 114, 109
		})]
		public virtual void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
		{
			// The name comes from the manager and can be null for unnamed operations; it is passed
			// on as is.
			string operationName = tableDesignManager.getOperations().getOperationName(this);
			baseOperation.serializeOperation(domWriter, operationName);
		}

		[LineNumberTable(new byte[]
		{
			84, 98, 117, 145, 105, 102, 104, 125, 135, 130
		})]
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;")]
		public static dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, java.util.Map addLineOperationsMap)
		{
			string operationName = null;
			// The name attribute is optional, and without it the operation stays unnamed.
			if (domReader.hasAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.name.ToString()))
			{
				operationName = domReader.getAttributeString(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.name.ToString());
			}
			// The internal operation is read from the same element, and addLineOperationsMap,
			// which maps UUIDs to add-line operations, is passed through.
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperation tdOperation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperation.deserialize(domReader, addLineOperationsMap, tableDesignManager);
			if (tdOperation != null)
			{
				dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = tdOperation.toTableDesignOperation(tableDesignManager);
				// A name that is already assigned in the manager is skipped rather than
				// reassigned, so the later operation stays unnamed.
				if (tableDesignOperation != null && operationName != null && !tableDesignManager.getOperations().isOperationNameAssigned(operationName))
				{
					tableDesignOperation.setName(operationName);
				}
				return tableDesignOperation;
			}
			// A null internal operation gives null rather than an exception.
			return null;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(151)]
		public override string ToString()
		{
			return baseOperation.ToString();
		}

		[LineNumberTable(174)]
		public virtual string getName()
		{
			return tableDesignManager.getOperations().getOperationName(this);
		}

		[LineNumberTable(179)]
		public virtual bool hasName()
		{
			// Uses the same lookup as getName, so this is true exactly when getName returns
			// non-null.
			if (tableDesignManager.getOperations().getOperationName(this) != null)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			160, 75, 113
		})]
		public virtual void removeName()
		{
			tableDesignManager.getOperations().removeOperationName(this);
		}

		[LineNumberTable(194)]
		public virtual string getDescription()
		{
			return baseOperation.getDescription();
		}

		[LineNumberTable(new byte[]
		{
			160, 85, 108
		})]
		public virtual void setDescription(string description)
		{
			baseOperation.setDescription(description);
		}

		[LineNumberTable(204)]
		public virtual bool hasDescription()
		{
			// Checks only for null, so an empty description still counts as present.
			if (baseOperation.getDescription() != null)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			159, 89, 131, 108, 108, 107, 144
		})]
		public virtual void setActive(bool isActive)
		{
			// Acts only on a real change, so setting the current value again triggers no state
			// update and no event.
			if ((this.isActive() ? 1 : 0) != (isActive ? 1 : 0))
			{
				baseOperation.setActive((isActive ? 1 : 0) != 0);
				// The manager's state is updated before the event is raised, so GRID_CHANGED
				// listeners see the updated state.
				tableDesignManager.updateOperationState();
				tableDesignManager.raiseEvent(TableDesignEventTypes.GRID_CHANGED);
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 110, 98, 127, 3
		})]
		public override int hashCode()
		{
			int hash = 1;
			int prime = 31;
			int previous = hash;
			object operation = this.baseOperation;
			// With a wrapped operation whose hash is 5 this gives 31 * 1 + 5 = 36, and with none
			// it gives 31. It stays consistent with equals because both use only baseOperation.
			hash = prime * previous + ((operation != null) ? ((java.lang.Object)operation).GetHashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			160, 117, 103, 130, 102, 130, 107, 130, 103, 107, 
			107, 130, 118, 130
		})]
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
			// Any TableDesignOperation subclass can equal this one, because only the wrapped
			// operations are compared, not the manager or the concrete type.
			if (!(obj is dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation))
			{
				return false;
			}
			dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = (dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)obj;
			// Two wrappers that both have no wrapped operation count as equal.
			if (this.baseOperation == null)
			{
				if (tableDesignOperation.baseOperation != null)
				{
					return false;
				}
			}
			else if (!((java.lang.Object)this.baseOperation).Equals(tableDesignOperation.baseOperation))
			{
				return false;
			}
			return true;
		}
		
		#endregion
		#region IKVM exposed methods
		
		[NameSig("getAddress", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress;")]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress __nf926b1d26caa2a61b21c9c5b()
		{
			// Returns the same new semantic address as getAddress, typed as the interface's
			// address type.
			return getAddress();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation.getAddress()
		{
			// Calls made through the ITableDesignOperation interface reach getAddress through this
			// member.
			return __nf926b1d26caa2a61b21c9c5b();
		}

		#endregion
		#region Inner Types
		
		// Two-value enum that declares ADD_LINE before OBJECT, giving ADD_LINE ordinal 0 and
		// OBJECT ordinal 1.
		[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Final | Modifiers.Enum | Modifiers.Static)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation$Priority;>;")]
		[SourceFile("TableDesignOperation.java")]
		internal sealed class Priority : java.lang.Enum
		{
			#region Fields

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation$Priority;")]
			public static Priority ADD_LINE;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation$Priority;")]
			public static Priority OBJECT;

			[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic | Modifiers.Static)]
			private static Priority[] enumValues;

			#endregion
			#region Constructors

			[LineNumberTable(167)]
			private Priority(string name, int n) : base(name, n)
			{
				GC.KeepAlive(this);
			}

			#endregion
			#region Methods

			[LineNumberTable(new byte[]
			{
				118, 112, 16
			})]
			static Priority()
			{
				ADD_LINE = new Priority("ADD_LINE", 0);
				OBJECT = new Priority("OBJECT", 1);
				enumValues = new Priority[]
				{
					ADD_LINE,
					OBJECT
				};
			}

			[LineNumberTable(1)]
			public static Priority[] values()
			{
				// Returns a copy, so callers that change the array cannot alter the cached values.
				Priority[] array = enumValues;
				int start = 0;
				int length = array.Length;
				Priority[] array2 = new Priority[length];
				Priority[] array3 = array2;
				global::System.Array.Copy(array, start, array2, 0, length);
				return array3;
			}

			[LineNumberTable(1)]
			public static Priority valueOf(string name)
			{
				// Looks up the constant by its exact name; a name that matches no constant makes
				// Enum.valueOf throw.
				return (Priority)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Priority).TypeHandle), name);
			}

			#endregion
		}
		
		#endregion
	}
}
