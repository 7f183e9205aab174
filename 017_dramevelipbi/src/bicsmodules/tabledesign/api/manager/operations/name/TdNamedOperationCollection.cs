/*
 * Wraps an inner operation collection and adds two things on top of it: a unique, two-way name for
 * any operation, and, for each characteristic line, the list of operations positioned AFTER or
 * BEFORE it. Size, iteration, lookup and change tracking are handed straight to the inner
 * collection. The add and remove paths update this class's maps alongside the inner collection.
 * opToStringMap and stringToOpMap are kept as exact inverses of each other. newLinesMap is rebuilt
 * by initNewLinesMap, which must run before any add or lookup touches it. The copy constructor
 * shares all three maps with its source instance.
 */
using System;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdNamedOperationCollection" })]
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdNamedOperationCollection<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
	public class TdNamedOperationCollection : global::java.lang.Object, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase, global::java.util.Collection, global::java.lang.Iterable, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdNamedOperationCollection
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			52,
			109,
			103,
			127,
			18,
			113,
			114,
			110,
			108,
			103,
			143,
			159,
			9
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;)Z")]
		public virtual bool add(global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation e)
		{
			// The inner collection decides whether the operation is accepted, and this result is
			// returned unchanged. The newline bookkeeping below is only done when the operation
			// was accepted, so a rejected duplicate is never listed twice.
			int added = (this.operationCollection.add(e) ? 1 : 0);
			object value = e.getValue();
			bool isCharacteristicLine;
			if (added != 0)
			{
				// Only operations whose address points at a characteristic line can be newline
				// operations; any other address skips the bookkeeping.
				isCharacteristicLine = (e.getAddress().getAddress() is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic);
			}
			else
			{
				isCharacteristicLine = false;
			}
			if (isCharacteristicLine)
			{
				// This is a reference comparison with the two enum constants, so values other than
				// AFTER and BEFORE, including null, leave newLinesMap untouched.
				if (value == (object)global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.AFTER || value == (object)global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.BEFORE)
				{
					global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic itdCharacteristic = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic)e.getAddress().getAddress();
					// This lookup never returns null here, because initNewLinesMap creates an
					// inner map for both AFTER and BEFORE.
					global::java.util.Map map = (global::java.util.Map)this.newLinesMap.get(value);
					object lines = (global::java.util.List)map.get(itdCharacteristic);
					// The first operation for a characteristic creates its list. Later ones are
					// appended, so each list keeps the order in which the operations were added.
					if (lines == null)
					{
						lines = new global::java.util.ArrayList();
						map.put(itdCharacteristic, lines);
					}
					object linesRef = lines;
					object operation = e;
					object castSource = linesRef;
					global::java.util.List list = castSource as global::java.util.List;
					bool mismatch = !(castSource is global::java.util.List);
					if (mismatch)
					{
						mismatch = !(castSource == null);
						if (mismatch)
						{
							throw new global::java.lang.IncompatibleClassChangeError("java.util.List");
						}
					}
					list.add(operation);
					return added != 0;
				}
			}
			return added != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(240)]
		public virtual global::java.util.Iterator iterator()
		{
			// The inner collection's iterator is returned as is. An element removed through it
			// bypasses remove, so its name and newline entries stay behind.
			return this.operationCollection.iterator();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;)Ljava/lang/String;")]
		[global::IKVM.Attributes.LineNumberTable(87)]
		public virtual string getOperationName(global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation op)
		{
			// Returns null for an operation that has no name, or for one this collection does not
			// know.
			return (string)this.opToStringMap.get(op);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(92)]
		public virtual bool isOperationNameAssigned(string name)
		{
			// True only while some operation holds the name. Both setOperationName and clear can
			// change this answer.
			return this.stringToOpMap.containsKey(name);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;Ljava/lang/String;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			7,
			102,
			144,
			113,
			149,
			102,
			103,
			131,
			113,
			114,
			141,
			110,
			110
		})]
		public virtual void setOperationName(global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation op, string name)
		{
			// The operation does not have to be in the collection to be named. add and remove
			// never consult these maps when they decide whether to accept or drop an operation.
			if (op == null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException("Parameter op must not be null"));
			}
			// Names are unique across all operations. Any name already present in the map throws
			// before anything is changed, so a failed call leaves both maps as they were.
			if (this.stringToOpMap.containsKey(name))
			{
				global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.triggerStaticInitialization();
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("The operation name already exists"));
			}
			// A null name means unnaming: the operation's current name, if it has one, is dropped
			// from both maps.
			if (name == null)
			{
				this.removeOperationName(op);
			}
			else
			{
				// Renaming first frees the old name. For example, an operation named "A" renamed
				// to "B" turns stringToOpMap {"A"→op} into {"B"→op}, and opToStringMap goes from
				// op→"A" to op→"B". Without this step, "A" would still resolve to op.
				if (this.opToStringMap.containsKey(op))
				{
					string key = (string)this.opToStringMap.get(op);
					this.stringToOpMap.remove(key);
				}
				global::java.util.Map map = this.stringToOpMap;
				map.put(name, op);
				global::java.util.Map map2 = this.opToStringMap;
				map2.put(op, name);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			26,
			113,
			152
		})]
		public virtual void removeOperationName(object op)
		{
			// Only operations that hold a name are touched, so passing an unnamed or unknown
			// object does nothing. The name is taken from the forward map and then used to remove
			// the reverse entry, which keeps the two maps inverse.
			if (this.opToStringMap.containsKey(op))
			{
				object operationName = this.opToStringMap.remove(op);
				global::java.util.Map map = this.stringToOpMap;
				map.remove(operationName);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(215)]
		public virtual bool hasFullyChanged()
		{
			// Change tracking is entirely the inner collection's. Naming an operation or dropping
			// its name does not count as a change here.
			return this.operationCollection.hasFullyChanged();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(210)]
		public virtual global::java.util.Collection getApplicableList()
		{
			// The result comes from the inner collection alone and carries none of the names held
			// by this class.
			return this.operationCollection.getApplicableList();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			106,
			107
		})]
		public virtual void reset()
		{
			// Only the inner collection is reset. Names and newline lists stay as they are.
			this.operationCollection.reset();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(265)]
		public override string ToString()
		{
			// The text comes from the inner collection and does not include names.
			return this.operationCollection.ToString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(97)]
		public virtual bool hasNewlineOperations()
		{
			// The answer comes from the inner collection, not from newLinesMap, so it may count
			// operations that add did not list there.
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)this.operationCollection).hasNewlineOperations();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			1,
			107,
			118,
			118
		})]
		private void initNewLinesMap()
		{
			// A fresh outer map gets one empty inner map for each of AFTER and BEFORE. add,
			// removeFromNewLinesMap and getAssociatedOperations all rely on both keys being
			// present. clear calls this method to discard every list at once.
			this.newLinesMap = new global::java.util.HashMap();
			this.newLinesMap.put(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.AFTER, new global::java.util.HashMap());
			this.newLinesMap.put(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.BEFORE, new global::java.util.HashMap());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			77,
			107,
			103,
			103,
			107,
			127,
			13,
			102,
			232,
			69
		})]
		public virtual void removeFromNewLinesMap(object o)
		{
			// Objects that are not operations, or whose value is not a TdPosition, are ignored.
			// This lets remove and removeAll pass any object through here.
			if (o is global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)o;
				object value = tableDesignOperation.getValue();
				if (value is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition)
				{
					global::java.util.Map map = (global::java.util.Map)this.newLinesMap.get(tableDesignOperation.getValue());
					// The list is looked up with the same address object that add used as its key.
					// An operation that was never listed finds no list and is skipped.
					global::java.util.List list = (global::java.util.List)map.get(tableDesignOperation.getAddress().getAddress());
					if (list != null)
					{
						global::java.util.Collection col = list;
						// Only the operation is removed. An emptied list stays in the map, and
						// later lookups just find it empty.
						col.remove(tableDesignOperation);
					}
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			121,
			125,
			102,
			142,
			103,
			102,
			101,
			108,
			107,
			232,
			61,
			232,
			70
		})]
		public virtual global::java.util.List getAssociatedOperations(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition value)
		{
			// Both characteristic and value must match the keys stored by add: the value picks the
			// AFTER or BEFORE map, and the characteristic must be equal to the stored address.
			global::java.util.Map map = (global::java.util.Map)this.newLinesMap.get(value);
			global::java.util.List list3 = (global::java.util.List)map.get(characteristic);
			if (list3 == null)
			{
				// With no list for this characteristic, a fixed-size empty list is returned.
				// Callers cannot add to that list.
				return global::java.util.Arrays.asList(new global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation[0]);
			}
			global::java.util.Iterator iterator = list3.iterator();
			// A new list is built on each call, so callers may change it without affecting the
			// stored lists.
			global::java.util.List list4 = new global::java.util.ArrayList();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)iterator.next();
				// Inactive operations stay stored but are filtered out. For example, a stored list
				// [a (active), b (inactive), c (active)] yields [a, c], in the order they were
				// added.
				if (tableDesignOperation.isActive())
				{
					list4.add(tableDesignOperation);
				}
			}
			return list4;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;")]
		[global::IKVM.Attributes.LineNumberTable(83)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation getOperationByName(string name)
		{
			// Returns null when no operation holds the name.
			return (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)this.stringToOpMap.get(name);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;")]
		[global::IKVM.Attributes.LineNumberTable(200)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation getLastElement()
		{
			// The last element is taken from the inner collection.
			return (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)this.operationCollection).getLastElement();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			180,
			232,
			56,
			139,
			235,
			71,
			102,
			103
		})]
		public TdNamedOperationCollection(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection operationCollection)
		{
			// Both name maps start empty, and newLinesMap gets its two empty position maps before
			// any add can reach it.
			this.opToStringMap = new global::java.util.HashMap();
			this.stringToOpMap = new global::java.util.HashMap();
			this.initNewLinesMap();
			// The given collection is wrapped, not copied. Operations already in it get no newline
			// entries, because those entries are only made by add on this class.
			this.operationCollection = operationCollection;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			185,
			232,
			51,
			139,
			235,
			76,
			109,
			108,
			108,
			108
		})]
		public TdNamedOperationCollection(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection operations, global::dramevel.ip.bi.@base.@event.IEventSourceBase eventSource)
		{
			// These two empty maps are replaced a few lines below by the source's maps.
			this.opToStringMap = new global::java.util.HashMap();
			this.stringToOpMap = new global::java.util.HashMap();
			// The new inner collection is built from the source collection and the event source,
			// so it starts with the source's operations.
			this.operationCollection = new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdOperationCollection((global::java.util.Collection)operations, eventSource);
			// The three maps are the source's own instances, not copies. Naming, unnaming or
			// newline changes made through either instance are seen by both. clear on either one
			// empties the shared name maps, while it gives only the instance that called it a new
			// newLinesMap.
			this.opToStringMap = operations.opToStringMap;
			this.stringToOpMap = operations.stringToOpMap;
			this.newLinesMap = operations.newLinesMap;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<+Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			69,
			98,
			120,
			57,
			168
		})]
		public virtual bool addAll(global::java.util.Collection c)
		{
			// Every element goes through add, so each one gets the same newline bookkeeping. The
			// loop does not stop early. The result is true if at least one add returned true; for
			// example, three elements where only the second is accepted give true.
			int added = 0;
			global::java.util.Iterator iterator = c.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)iterator.next();
				added = ((!this.add(tableDesignOperation)) ? added : 1);
			}
			return added != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			92,
			113,
			103,
			103,
			130
		})]
		public virtual bool remove(object o)
		{
			bool result;
			// Names and newline entries are only cleared when the inner collection actually
			// removed the object. A failed removal leaves them in place.
			if (this.operationCollection.remove(o))
			{
				this.removeOperationName(o);
				this.removeFromNewLinesMap(o);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<*>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			102,
			109,
			102,
			115,
			103,
			7,
			232,
			69
		})]
		public virtual bool removeAll(global::java.util.Collection c)
		{
			// Bookkeeping runs only when the inner removeAll reports a change. In that case, every
			// element of c is passed on for name and newline cleanup.
			int removed = (this.operationCollection.removeAll(c) ? 1 : 0);
			if (removed != 0)
			{
				global::java.util.Iterator iterator = c.iterator();
				while (iterator.hasNext())
				{
					object o = iterator.next();
					this.removeOperationName(o);
					this.removeFromNewLinesMap(o);
				}
			}
			return removed != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			114,
			107,
			107,
			107,
			102
		})]
		public virtual void clear()
		{
			// The name maps are emptied in place. newLinesMap is replaced with a fresh pair of
			// empty position maps by initNewLinesMap rather than emptied.
			this.operationCollection.clear();
			this.stringToOpMap.clear();
			this.opToStringMap.clear();
			this.initNewLinesMap();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(188)]
		public virtual global::java.util.List getAssociatedOperations(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition value)
		{
			// The query-view characteristic is turned into the line-address form through
			// TdCharacteristicNatural.getInstance, and the lookup then runs in the other overload.
			// Operations are only found if that form equals the address add stored.
			return this.getAssociatedOperations(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(characteristic), value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdLineAddressType;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(193)]
		public virtual global::java.util.List getAssociatedOperations(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType specialCharacteristicLineAddressType, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition value)
		{
			// A special line address type is mapped with
			// TdCharacteristicSpecial.fromLineAddressType, and the lookup then runs in the
			// overload that takes a natural characteristic.
			global::java.util.List associatedOperations = this.getAssociatedOperations((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.fromLineAddressType(specialCharacteristicLineAddressType), value);
			return associatedOperations;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCollectionBase<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(205)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase copyInstance()
		{
			// Only the inner collection is asked for the copy. Names and newline lists held by
			// this class are not passed to it.
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)this.operationCollection).copyInstance();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(225)]
		public virtual int size()
		{
			// Size, emptiness, containment and array conversion all come from the inner
			// collection. Names play no part in them.
			return this.operationCollection.size();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(230)]
		public virtual bool isEmpty()
		{
			return this.operationCollection.isEmpty();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(235)]
		public virtual bool contains(object o)
		{
			return this.operationCollection.contains(o);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(245)]
		public virtual object[] toArray()
		{
			return this.operationCollection.toArray();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>([TT;)[TT;")]
		[global::IKVM.Attributes.LineNumberTable(250)]
		public virtual object[] toArray(object[] a)
		{
			return this.operationCollection.toArray(a);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<*>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(255)]
		public virtual bool containsAll(global::java.util.Collection c)
		{
			return this.operationCollection.containsAll(c);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<*>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(260)]
		public virtual bool retainAll(global::java.util.Collection c)
		{
			// Keeping only some elements is not supported: any call throws
			// UnsupportedOperationException and changes nothing. Use remove or removeAll instead.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("Please contact BICS if you want to have this implemented"));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			157,
			98,
			127,
			3,
			127,
			3,
			127,
			3
		})]
		public override int hashCode()
		{
			// The usual 31-based combination of the name map, the inner collection and the reverse
			// map, in that order. A null field counts as 0. For example, if all three fields were
			// null, the hash would be 31·(31·(31·1+0)+0)+0 = 29791. newLinesMap is left out,
			// matching equals.
			int hash = 1;
			hash = 31 * hash + (int)((this.opToStringMap != null) ? ((global::java.lang.Object)this.opToStringMap).GetHashCode() : 0);
			hash = 31 * hash + (int)((this.operationCollection != null) ? ((global::java.lang.Object)this.operationCollection).GetHashCode() : 0);
			return 31 * hash + (int)((this.stringToOpMap != null) ? ((global::java.lang.Object)this.stringToOpMap).GetHashCode() : 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			166,
			103,
			130,
			102,
			130,
			107,
			130,
			103,
			107,
			107,
			130,
			118,
			130,
			107,
			107,
			130,
			118,
			130,
			107,
			107,
			130,
			118,
			130
		})]
		public override bool equals(object obj)
		{
			bool result;
			// Two instances are equal when their forward name maps, inner collections and reverse
			// name maps are each equal, or are both null. Newline lists are not compared.
			if (this == obj)
			{
				result = true;
			}
			else
			{
				if (obj == null)
				{
					result = false;
				}
				else
				{
					if (!(obj is global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection))
					{
						result = false;
					}
					else
					{
						global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection tdNamedOperationCollection = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection)obj;
						if (this.opToStringMap == null)
						{
							if (tdNamedOperationCollection.opToStringMap != null)
							{
								return false;
							}
						}
						else
						{
							if (!((global::java.lang.Object)this.opToStringMap).Equals(tdNamedOperationCollection.opToStringMap))
							{
								return false;
							}
						}
						global::java.util.Collection collection = this.operationCollection;
						if (collection == null)
						{
							if (tdNamedOperationCollection.operationCollection != null)
							{
								return false;
							}
						}
						else
						{
							if (!((global::java.lang.Object)collection).Equals(tdNamedOperationCollection.operationCollection))
							{
								return false;
							}
						}
						if (this.stringToOpMap == null)
						{
							if (tdNamedOperationCollection.stringToOpMap != null)
							{
								return false;
							}
						}
						else
						{
							if (!((global::java.lang.Object)this.stringToOpMap).Equals(tdNamedOperationCollection.stringToOpMap))
							{
								return false;
							}
						}
						result = true;
					}
				}
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(316)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList getSubList(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType type)
		{
			// The sub-list for the group type comes from the inner collection.
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)this.operationCollection).getSubList(type);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			207,
			108,
			102,
			110,
			51,
			200
		})]
		public virtual global::java.util.Iterator reverseIterator()
		{
			// Works on a snapshot taken at call time. Later changes to the collection are not
			// seen, and removing through the returned iterator does not affect it.
			global::java.util.List list = new global::java.util.ArrayList(this.operationCollection);
			global::java.util.List list2 = new global::java.util.ArrayList();
			// Copies from the last index down to 0. For example, [a, b, c] gives i = 2, 1, 0 and
			// yields c, b, a. An empty collection skips the loop and gives an empty iterator.
			for (int i = list.size() - 1; i >= 0; i += -1)
			{
				list2.add(list.get(i));
			}
			return list2.iterator();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getOperationByName", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation;")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getOperationByNameBridge(string @string)
		{
			// Returns the same operation as getOperationByName, typed as the interface.
			return this.getOperationByName(@string);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool add(object o)
		{
			// Untyped entry point for adding. The cast fails for any object that is not a
			// TableDesignOperation; otherwise the call goes through the typed add and its newline
			// bookkeeping.
			return this.add((global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)o);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getLastElement", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getLastElementBridge()
		{
			// Returns the same element as getLastElement, typed as the interface.
			return this.getLastElement();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase.getLastElement()
		{
			// The base interface's getLastElement is routed through the bridge, so every path ends
			// in the inner collection.
			return this.getLastElementBridge();
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.Equals(object a)
		{
			// Collection equality and hashing are routed to this object's own Equals and
			// GetHashCode.
			return Equals(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdNamedOperationCollection.getOperationByName(string a)
		{
			// The named-collection interface's lookup goes through the bridge to the same
			// stringToOpMap lookup.
			return this.getOperationByNameBridge(a);
		}

		// Maps each named operation to its name. This is always the exact inverse of
		// stringToOpMap: setOperationName, removeOperationName and clear change both maps
		// together.
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;Ljava/lang/String;>;")]
		private global::java.util.Map opToStringMap;

		// Maps each name to its operation. Its keys are the set of names in use that
		// setOperationName checks for uniqueness.
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		private global::java.util.Map stringToOpMap;

		// The wrapped collection that holds the operations themselves. Every operation on the
		// collection as a whole is handed to it.
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection operationCollection;

		// Outer keys are TdPosition.AFTER and BEFORE, created by initNewLinesMap. Inner keys are
		// characteristic line addresses, each mapped to its operations in the order they were
		// added. Entries are made only by add and removed by removeFromNewLinesMap or clear.
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;>;>;")]
		private global::java.util.Map newLinesMap;
	}
}
