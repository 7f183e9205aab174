/*
 * Line address for a characteristic known only by its key string. getInstance picks the right
 * variant from a query-view characteristic, and an instance finds the live characteristic in any
 * query view by that key. Matrix position, axis, tuple, parent-operation and add-line work is
 * forwarded to a TdCharacteristicNaturalBase bound to this object. Equality and the cached hash
 * depend only on the key and the exact runtime type. serializeAddress writes the type, key and
 * structure flag, and deserializationMethod pairs the class with the CHARACTERISTIC deserializer.
 */
using System;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic {

	public class TdCharacteristicNatural : AbstractTdLineAddress, ITdCharacteristicNatural {
	  /// <summary>
	  /// Receives this instance in the constructor; most matrix, axis and tuple questions are
	  /// forwarded to it.
	  /// </summary>
	  private readonly TdCharacteristicNaturalBase baseFunctionality;

	  private readonly string key;

	  /// <summary>
	  /// Filled lazily by hashCode; the constructor sets -1 to mean not yet computed.
	  /// </summary>
	  private int hashCodeCache;

	  private TdContext context;

	  /// <summary>
	  /// The checks run in order: a structure holding key figures maps to the shared
	  /// KEY_FIGURE_STRUCTURE constant, any other structure maps to the structure subclass, and a
	  /// plain characteristic maps to this class, keyed by its name.
	  /// </summary>
	  public static ITdCharacteristicNatural getInstance(IQvCharacteristic characteristic) {
		if (isKeyFigureStructure(characteristic)) {
		  return TdCharacteristicSpecial.KEY_FIGURE_STRUCTURE;
		} else if (isNonKeyFigureStructure(characteristic)) {
		  return new TdCharacteristicNaturalStructure(characteristic.getName());
		} else {
		  return new TdCharacteristicNatural(characteristic.getName());
		}
	  }

	  private static bool isKeyFigureStructure(IQvCharacteristic characteristic) {
		return characteristic is IQvStructure && ((IQvStructure) characteristic).containsKeyfigures();
	  }

	  private static bool isNonKeyFigureStructure(IQvCharacteristic characteristic) {
		return characteristic is IQvStructure && !((IQvStructure) characteristic).containsKeyfigures();
	  }

	  public TdCharacteristicNatural(string key) {
		  // This runs before the null check, so the helper is handed this object while key is
		  // still unset; a null key then throws NullPointerException.
		  baseFunctionality = new TdCharacteristicNaturalBase(this);
		  hashCodeCache = -1;
		  if (key == null) {
			throw new NullPointerException();
		  } else {
			this.key = key;
		  }
	  }

	  public override TdLineAddressType getLineAddressType() {
		return TdLineAddressType.CHARACTERISTIC;
	  }

	  public virtual bool isStructure() {
		return false;
	  }

	  public virtual IQvCharacteristic getQvCharacteristic(IQueryView queryView) {
		return queryView.getCharacteristic(key);
	  }

	  public virtual TdOperationAddLineCharacteristic createAddLineOperation(TdPosition position) {
		return baseFunctionality.createAddLineOperation(position);
	  }

	  public override ITableDesignContext getContext(TableDesignManager tableDesignManager) {
		// Built on the first call and reused afterwards, so later calls return the same context
		// even for a manager with a different query view; it holds one CHARACTERISTIC element for
		// this key.
		if (context == null) {
		  TdContextElement element = new TdContextElement(key, getQvCharacteristic(tableDesignManager.getQueryView()), null, null, TdContextType.CHARACTERISTIC);

		  java.util.List elements = new java.util.ArrayList();
		  elements.add(element);

		  context = new TdContext(elements);
		}
		return context;
	  }

	  public virtual TdPointAddress toPoint(IMatrixInformation matrixInformation) {
		return baseFunctionality.toPointAddress();
	  }

	  public virtual bool isVirtual() {
		return false;
	  }

	  public virtual string getKey() {
		return key;
	  }

	  public virtual int getCharacteristicIndex(IMatrixInformation matrixInformation) {
		return baseFunctionality.getCharacteristicIndex(matrixInformation);
	  }

	  public override void serializeAddress(IDomWriter domWriter) {
		domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
		domWriter.addElement(TdAddressDeserializer.TdDomElements.KEY.ToString(), key);
		// isStructure is virtual, so the structure subclass writes true here.
		domWriter.addElement(TdAddressDeserializer.TdDomElements.IS_STRUCTURE.ToString(), isStructure());
	  }

	  public virtual bool isHierarchyAssigned(IQueryView queryView) {
		return getQvCharacteristic(queryView).isHierarchyAssigned();
	  }

	  public override int hashCode() {
		// The key is never null after construction, so the value is 31 + key.GetHashCode(); a key
		// whose hash is 0 gives 31. A result of exactly -1 is recomputed on each call, always to
		// the same value.
		if (hashCodeCache == -1) {
		  const int prime = 31;
		  int result = 1;
		  result = prime*result + ((key == null) ? 0 : key.GetHashCode());
		  hashCodeCache = result;
		}
		return hashCodeCache;
	  }

	  public override bool equals(object obj) {
		if (this == obj) {
		  return true;
		}
		if (obj == null) {
		  return false;
		}
		// Requires the exact same runtime type, so a TdCharacteristicNaturalStructure never equals
		// a TdCharacteristicNatural with the same key, even though both hash alike.
		if (!this.GetType().Equals(obj.GetType())) {
		  return false;
		}
		TdCharacteristicNatural other = (TdCharacteristicNatural) obj;
		if (key == null) {
		  if (other.key != null) {
			return false;
		  }
		} else if (!key.Equals(other.key)) {
		  return false;
		}
		return true;
	  }

	  public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine) {
		return baseFunctionality.getLineLocation(engine);
	  }

	  public override java.util.List getParentOperations() {
		return baseFunctionality.getParentOperations();
	  }

	  public override bool isPresent(TdMxGridMatrixEngine engine) {
		return baseFunctionality.isPresent(engine);
	  }

	  public override TdAxis getAxis(IMatrixInformation matrixInformation) {
		return baseFunctionality.getAxis(matrixInformation);
	  }

	  public virtual ITdTupleElement getTupleElement(ITdRsAxisTuple tupleView) {
		return baseFunctionality.getTupleElement(tupleView);
	  }

	  public override TdAddressDeserializer deserializationMethod() {
		return TdAddressDeserializer.CHARACTERISTIC;
	  }

	  public override string ToString() {
		return key;
	  }

	  /// <summary>
	  /// These explicit interface members forward to the virtual public methods, so calls through
	  /// ITdElementNatural or ITdLinePoint still reach subclass overrides.
	  /// </summary>
	  ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position) {
		return createAddLineOperation(position);
	  }

	  ITdPointAddress ITdLinePoint.toPoint(IMatrixInformation matrixInformation) {
		return toPoint(matrixInformation);
	  }
	}

}
