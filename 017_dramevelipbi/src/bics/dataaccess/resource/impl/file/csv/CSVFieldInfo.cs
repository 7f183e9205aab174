using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv
{
	/**
	 * Contains information about all Fields and their positions in a CSV File.
	 */
	internal sealed class CSVFieldInfo : java.lang.Object {
		/**
		 * Map contains the field position as value and the field as key.
		 */
		private Map fieldPositionMap;

		/**
		 * Map contains the position of fields as key and as value the Fields.
		 */
		private Map positionFieldMap;

		/**
		 * List contains all fields which are available in the information.
		 */
		private List fields;

		/**
		 * @return Map contains the position of fields as key and as value the
		 *         Fields.
		 */
		internal Map getPositionFieldMap() {
			return positionFieldMap;
		}

		/**
		 * Creates a CSVFieldInfo, which helps to manage all {@link IField} in a CSV
		 * File, gathers the field position of the field and the field in a CSV File.
		 * 
		 * @param types array of the {@link IField ValueTypes} of the data or haeaders of the colum
		 * @param isRoleSupportActive flag indicating if role support is on
		 * @param data array of strings containing the data of the column
		 * @param measures list of String[] containing the columns corresponding to measures
		 * @param dimensions list of String[] containing the columns corresponding to dimensions or attributes
		 * @param attributes list of String[] containing the columns corresponding to attributes
		 * @param fixedColumns list of Strings containing the numbers of columns which are configured as fixed columns
		 */
		internal CSVFieldInfo(ValueType[] types, bool isRoleSupportActive,
				string[] data, List measures, List dimensions, List attributes, List fixedColumns) {
			
			// initialize the Data
			fieldPositionMap = new HashMap();
			// Filled only when role support is active; without roles this map stays empty and
			// positions are found through fieldPositionMap.
			positionFieldMap = new HashMap();
			// Sized for one field per data column, though role support may add more fields (fixed
			// columns) or fewer (unmatched columns).
			fields = new ArrayList(data.Length);
			
			// Without roles, types must have at least data.Length entries; with roles, types is
			// never read.
			if (!isRoleSupportActive) {
				initializeWithoutRoleSupport(types, data);
			} else {
				initializeRoleSupport(data, measures, dimensions, attributes, fixedColumns);
			}
		}

		/**
		 * @return list containg all field ordered by their position
		 */
		internal List getListOfFields() {
			return fields;
		}

		/**
		 * @return Map which contains as Key the {@link IField} of the CSVFile and as
		 *         value their corresponding Position in the File.
		 */
		internal Map getFieldPositionMap() {
			return fieldPositionMap;
		}

		/**
		 * Final version which can initialize the {@link CSVFieldInfo} when roles are
		 * not active.
		 * 
		 * @param types Holds all type information about the fields inside the CSVFile.
		 * @param data Holds all translated Names and Descriptions.
		 */
		private void initializeWithoutRoleSupport(ValueType[] types, string[] data) {
			//init the fieldPositionMap
			for (int i = 0; i < data.Length; i++) {
				FileProviderField field;
				// Name and description are both the raw column string, so two columns with the
				// same header text create equal-looking fields.
				fields.add(field = new FileProviderField(data[i], data[i], types[i]));
				fieldPositionMap.put(field, Integer.valueOf(i));
			}
		}

		/**
		 * Initializes the {@link CSVFieldInfo} when role support is turned on.
		 * 
		 * @param data
		 * @param measures
		 * @param dims
		 * @param attributes
		 * @param fixedColumns
		 */
		private void initializeRoleSupport(string[] data, List measures,
				List dims, List attributes,
				List fixedColumns) {
			// Positions here are zero-based, while measure, dimension and attribute entries hold
			// one-based positions in index 3.
			int currentPosition = 0;
			
			// for every Datacolumn
			for ( ; currentPosition < data.Length; currentPosition++) {
				
				// check measures
				for (int measureIterator = 0; measureIterator < measures.size(); measureIterator++) {
					string[] measure = (string[])measures.get(measureIterator);
					
					
					// if position of measure matches with datacolum than add field to fieldPositionMap and positionFieldMap
					if (Integer.parseInt(measure[3]) == (currentPosition + 1)) {
						FileProviderField field = new FileProviderField(measure[1], measure[2], stringToValueType(measure[6]));
						fields.add(field);
						// Every matching measure is added, so two measures at one column both
						// enter fields, but positionFieldMap keeps only the last.
						fieldPositionMap.put(field, Integer.valueOf(currentPosition));
						positionFieldMap.put(Integer.valueOf(currentPosition), field);
					}
				}
				
				// check dims
				for (int dimsIterator = 0; dimsIterator < dims.size(); dimsIterator++) {
					string[] dim = (string[])dims.get(dimsIterator);
					
				
					//if position of dim matches with datacolum than add field to fieldPositionMap and positionFieldMap
					if (Integer.parseInt(dim[3]) == (currentPosition + 1)) {
						FileProviderField field = new FileProviderField(dim[1], dim[2], stringToValueType(dim[6]));
						fields.add(field);
						fieldPositionMap.put(field, Integer.valueOf(currentPosition));
						positionFieldMap.put(Integer.valueOf(currentPosition), field);
					}
				}
				
				// check attributes
				for (int attributesIterator = 0; attributesIterator < attributes.size(); attributesIterator++) {
					string[] attribute = (string[])attributes.get(attributesIterator);
					
					
					// if position of attribute matches with datacolum than add field to fieldPositionMap and positionFieldMap
					if (Integer.parseInt(attribute[3]) == (currentPosition + 1)) {
						FileProviderField field = new FileProviderField(attribute[1], attribute[2], stringToValueType(attribute[6]));
						fields.add(field);
						fieldPositionMap.put(field, Integer.valueOf(currentPosition));
						positionFieldMap.put(Integer.valueOf(currentPosition), field);
						break;
					}
				}
				
			}
		
			
			// check fixedcolumns
			
			// where to put these fixedColumns: behind all fields stored so far
			int fieldStoragePositionMap = data.Length;
			while (fieldStoragePositionMap > 0
					&& !positionFieldMap.containsKey(Integer.valueOf(fieldStoragePositionMap - 1))) {
				fieldStoragePositionMap--;
			}
			
			// Fixed columns get positions after all role-mapped fields; with 4 mapped fields, the
			// first fixed column lands at position 4.
			for (int fixedColumnIterator = 0; fixedColumnIterator < fixedColumns
					.size(); fixedColumnIterator++) {
				// Entries are one-based column numbers as strings, so "3" reads data[2]; a value
				// of 0 or beyond data.Length throws.
				FileProviderField field = new FileProviderField(
						data[Integer.parseInt((string)fixedColumns.get(fixedColumnIterator)) - 1],
						data[Integer.parseInt((string)fixedColumns.get(fixedColumnIterator)) - 1],
						ValueType.STRING);
				fields.add(field);
				int position = fieldStoragePositionMap + fixedColumnIterator;
				fieldPositionMap.put(field, Integer.valueOf(position));
				positionFieldMap.put(Integer.valueOf(position), field);
				
				// Currency dimensions that are part of the fixed columns get the position of the fixed column
				for (int i = 0; i < dims.size(); i++ ) {
					// Index 3 is compared as text, so "03" does not match "3"; index 5 marks the
					// dimension kind.
					if (((string[])dims.get(i))[3].Equals(fixedColumns.get(fixedColumnIterator)) && ((string[])dims.get(i))[5].Equals("CURRENCY")) {
						string[] old = (string[])dims.get(i);
						// The dimension entry is changed in place, so the caller's dims list sees
						// the new one-based position, e.g. position 4 becomes "5".
						old[3] = (position + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
						dims.set(i, old);
					}
				}
				
				
			}
		}

		/**
		 * Helper Method to convert the ValueTypes as Strings to actual ValueTypes.
		 * 
		 * @param type the String type which should be converted
		 * @return type if not null, else ValueType.STRING
		 */
		private static ValueType stringToValueType(string type) {
			ValueType valueType = ValueType.get(type);
			// An unknown or null type name falls back to STRING instead of failing.
			return (object)valueType != null ? valueType : ValueType.STRING;
		}

		/**
		 * Returns means of a string for the columns. Will be used in how the columns
		 * inside a dataset are described.
		 * 
		 * @return the string
		 */
		public override string ToString() {
			
			// The builder is pooled and must be released; resolveAndRelease below returns it, so
			// no path may exit between these calls.
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CSVFieldInfo).TypeHandle));
			// go through the fields contained in the list in their original order and append line by line into builder
			for (int id=0; id<fields.size(); id++) {
				IField field = (IField)fields.get(id);
				builder.append(field.ToString());
				builder.append("\n");
			}
			return builder.resolveAndRelease();
		}
		

	}
}
