/*
 * Looks up member values in a result set by presentation type. Each presentation type is mapped to
 * a column index into two parallel arrays: value columns and exception columns. An index of -1
 * means the type has no column. setIndex must record a type's column before getValue or
 * isNullValue can return anything other than null or false. isTotal reads an integer member-type
 * code per dimension from memberTypes and compares it with TOTAL.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet {


	using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
	using IHanaList = dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding.IHanaList;
	using InaMemberType = dramevel.ip.bi.bics.poly.ina.res.impl.type.InaMemberType;
	using PolyPresentationType = dramevel.ip.bi.bics.poly.api.types.PolyPresentationType;

	public class InaRsMemberValueFactory : java.lang.Object {

	  /// <summary>
	  /// Each index selects the same column in memberValues and memberValueExceptions; the -1
	  /// default makes lookups for an unassigned type return null or false.
	  /// </summary>
	  private int textPresentationIndex = -1;
	  private int shortTextPresentationIndex = -1;
	  private int mediumTextPresentationIndex = -1;
	  private int longTextPresentationIndex = -1;
	  private int keyPresentationIndex = -1;
	  private int displayKeyPresentationIndex = -1;
	  private int internalIdPresentationIndex = -1;
	  private int keyNotCompoundPresentationIndex = -1;
	  private int displayKeyNotCompoundPresentationIndex = -1;

	  /// <summary>
	  /// An entry here may be null; then isNullValue reports false for every position in that
	  /// column.
	  /// </summary>
	  private IJsonArray[] memberValueExceptions;

	  private IJsonArray[] memberValues;

	  private IHanaList memberTypes;

	  private int memberSize;

	  public virtual int getMemberSize() {
		return memberSize;
	  }

	  /// <summary>
	  /// With a single entry in memberTypes, every dim reads entry 0; for example, size 1 and dim 3
	  /// reads index 0. Otherwise dim indexes the list directly.
	  /// </summary>
	  internal virtual bool isTotal(int dim) {
		if (memberTypes.size() == 1) {
		  dim = 0;
		}
		return InaMemberType.of(memberTypes.getInt(dim)) == InaMemberType.TOTAL ? true : false;
	  }

	  internal virtual string getValue(PolyPresentationType presentationType, int id) {
		// A -1 index yields null before either array is touched.
		return getIndex(presentationType) == -1 ? null : memberValues[getIndex(presentationType)].getString(id);
	  }

	  internal virtual bool isNullValue(PolyPresentationType presentationType, int id) {
		if (getIndex(presentationType) == -1) {
		  return false;
		}

		IJsonArray memberValueException = memberValueExceptions[getIndex(presentationType)];
		if (memberValueException == null) {
		  return false;
		}
		// Only the exact value 1 marks a null value; any other integer gives false.
		return memberValueException.getInt(id) == 1 ? true : false;
	  }

	  public InaRsMemberValueFactory(IJsonArray[] memberValueExceptions, IJsonArray[] memberValues, IHanaList memberTypes, int memberSize) {

		this.memberValueExceptions = memberValueExceptions;
		this.memberValues = memberValues;
		this.memberTypes = memberTypes;
		this.memberSize = memberSize;
	  }

	  /// <summary>
	  /// Types not matched by any branch are ignored, so getIndex keeps returning -1 for them. A
	  /// later call for the same type replaces its earlier index.
	  /// </summary>
	  internal virtual void setIndex(PolyPresentationType type, int index) {
		if (type == PolyPresentationType.INTERNAL_ID) {
			this.internalIdPresentationIndex = index;
		} else if (type == PolyPresentationType.KEY) {
			this.keyPresentationIndex = index;
		} else if (type == PolyPresentationType.DISPLAY_KEY) {
			this.displayKeyPresentationIndex = index;
		} else if (type == PolyPresentationType.TEXT) {
			this.textPresentationIndex = index;
		} else if (type == PolyPresentationType.SHORT_TEXT) {
			this.shortTextPresentationIndex = index;
		} else if (type == PolyPresentationType.MEDIUM_TEXT) {
			this.mediumTextPresentationIndex = index;
		} else if (type == PolyPresentationType.LONG_TEXT) {
			this.longTextPresentationIndex = index;
		} else if (type == PolyPresentationType.KEY_NOT_COMPOUND) {
			this.keyNotCompoundPresentationIndex = index;
		} else if (type == PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND) {
			this.displayKeyNotCompoundPresentationIndex = index;
		}
	  }
	  /// <summary>
	  /// Branches mirror setIndex one for one. Any other type falls through to -1.
	  /// </summary>
	  internal virtual int getIndex(PolyPresentationType type) {
		if (type == PolyPresentationType.INTERNAL_ID) {
			return internalIdPresentationIndex;
		} else if (type == PolyPresentationType.KEY) {
			return keyPresentationIndex;
		} else if (type == PolyPresentationType.DISPLAY_KEY) {
			return displayKeyPresentationIndex;
		} else if (type == PolyPresentationType.TEXT) {
			return textPresentationIndex;
		} else if (type == PolyPresentationType.SHORT_TEXT) {
			return shortTextPresentationIndex;
		} else if (type == PolyPresentationType.MEDIUM_TEXT) {
			return mediumTextPresentationIndex;
		} else if (type == PolyPresentationType.LONG_TEXT) {
			return longTextPresentationIndex;
		} else if (type == PolyPresentationType.KEY_NOT_COMPOUND) {
			return keyNotCompoundPresentationIndex;
		} else if (type == PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND) {
			return displayKeyNotCompoundPresentationIndex;
		} else {
			return -1;
		}
	  }
	}

}
