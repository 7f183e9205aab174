/*
 * Adds extra JSON selection elements to an existing array when an INA range encodes null or empty
 * members, so the request carries explicit IS_NULL or empty-string comparisons alongside the
 * regular ones. The array is changed in place and also returned.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{

			using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
			using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
			using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
			using JsonService = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService;
			using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
			public class INASelectionUtils {

				public static IJsonArray addSpecialMemberSelectionIfApplicable(INAInfoObject infoObject, INARange inaRange, IJsonArray elements) {
					if (inaRange.getOperator() == Selection.RangeOperator.CONTAINS_PATTERN) {
						// Asterisks are stripped before comparing, so "#", "#*" and "*#*" all
						// reach the null case, and "##" or "##*" reach the empty case.
						string low = inaRange.getLow().getName().Replace("*", "");
						if (low.Equals("#")) {
							elements.put(newNullMemberSelectionJSON());
							// For a string member, "#*" yields both a null element and an
							// empty-string element. Plain "#" yields only the null element.
							if (inaRange.getLow().getName().Contains("*") && infoObject.getMemberValueType() == ValueType.STRING) {
								elements.put(newEmptyMemberSelectionJSON());
							}
						} else if (low.Equals("##") && infoObject.getMemberValueType() == ValueType.STRING) {
							elements.put(newEmptyMemberSelectionJSON());
						}
					} else if (inaRange.getOperator() == Selection.RangeOperator.BETWEEN && inaRange.getSign() == Selection.RangeSign.INCLUDING || inaRange.getOperator() == Selection.RangeOperator.NOT_BETWEEN && inaRange.getSign() == Selection.RangeSign.EXCLUDING) {
						if (inaRange.isNullMember(inaRange.getLow())) {
							elements.put(newNullMemberSelectionJSON());
						}
					}
					return elements;
				}

				private static IJsonObject newNullMemberSelectionJSON() {
					IJsonObject jsonNullMember = JsonService.newJsonObject();
					jsonNullMember.put("IsExcluding", false);
					jsonNullMember.put("Comparison", "IS_NULL");
					return jsonNullMember;
				}

				/// <summary>
				/// The empty-member element is a non-excluding equality against an empty string,
				/// with the low side marked as a plain value.
				/// </summary>
				private static IJsonObject newEmptyMemberSelectionJSON() {
					IJsonObject jsonNullMember = JsonService.newJsonObject();
					jsonNullMember.put("IsExcluding", false);
					jsonNullMember.put("Comparison", "=");
					jsonNullMember.put("Low", "");
					jsonNullMember.put("LowIs", "Value");
					return jsonNullMember;
				}

			}
}
