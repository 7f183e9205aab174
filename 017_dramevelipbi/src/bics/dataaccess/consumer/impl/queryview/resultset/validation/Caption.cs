/*
 * Builds the display caption for a pair of row and column axis objects. ToString counts an axis
 * only when it is non-null, its presentationPosition is 0 and its infoObject is non-null. When
 * both axes count and both texts are non-empty, the texts are joined with a backslash surrounded
 * by spaces. When only one axis counts, its text is returned alone, and when neither counts the
 * result is the empty string. The two fields are public and can be changed after construction.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation
{
	
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.base.ICaption"})]
	public class Caption
		: java.lang.Object
		, dramevel.ip.bi.bics.dataaccess.@base.ICaption
	{
		
		// Example: rows "Country" and columns "Year", both at position 0, give "Country \ Year".
		// If rows give "" the result is just "Year", with no separator.
		public override string ToString()
		{ Caption temp_this = this;
			if ((temp_this.rows == null) && (temp_this.columns == null)){
				return "";
			}
			if ((temp_this.rows != null) && (temp_this.columns != null)) {
				// Both axes qualify here, so both texts take part in the result.
				if ((temp_this.rows.presentationPosition == 0) && (temp_this.rows.infoObject != null) && (temp_this.columns.presentationPosition == 0) && temp_this.columns.infoObject != null) {
					string rowInfoObjectText = temp_this.rows.infoObject.getText();
					string columnrInfoObjectText = temp_this.columns.infoObject.getText();
					// If either text is empty, the texts are joined without the separator, which
					// avoids a leading or trailing " \ ".
					if (java.lang.String.instancehelper_equals(rowInfoObjectText, "") || java.lang.String.instancehelper_equals(columnrInfoObjectText, "")) {
						return new java.lang.StringBuilder(java.lang.String.valueOf(rowInfoObjectText)).append(columnrInfoObjectText).ToString();
					}else {
						return new java.lang.StringBuilder(java.lang.String.valueOf(rowInfoObjectText)).append(" \\ ").append(columnrInfoObjectText).ToString();
					}
				}else if ((temp_this.rows.presentationPosition == 0) && (temp_this.rows.infoObject != null)) {
					return temp_this.rows.infoObject.getText();
				}else if ((temp_this.columns.presentationPosition == 0) && (temp_this.columns.infoObject != null)) {
					return temp_this.columns.infoObject.getText();
				}else {
					return "";
				}

			}else if ((temp_this.rows != null) && (temp_this.rows.presentationPosition == 0) && (temp_this.rows.infoObject != null)) {
				return temp_this.rows.infoObject.getText();
			}else if ((temp_this.columns != null) && (temp_this.columns.presentationPosition == 0) && (temp_this.columns.infoObject != null)) {
				return temp_this.columns.infoObject.getText();
			}else {
				return "";
			}

		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObject getRows()
		{ Caption temp_this = this;
			return temp_this.rows;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObject getColumns()
		{ Caption temp_this = this;
			return temp_this.columns;
		}

		public AxisObject rows;
		
		public AxisObject columns;
		
		// Either argument may be null; ToString handles every combination of null axes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Caption(AxisObject rows, AxisObject columns)
		{
			this.rows = rows;
			this.columns = columns;
		}
	}
}
