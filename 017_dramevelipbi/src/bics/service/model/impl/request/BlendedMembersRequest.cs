/*
 * Builds the dimensions array for a members request on a characteristic. It adds the
 * characteristics mapped from the blend's primary source and the key-figure structure. It extends
 * the array the base request returns instead of replacing it, and every instance reports itself as
 * a blended request.
 */
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.@base.service.xml;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.service.model.impl.request {
	
	
	
	public class BlendedMembersRequest : MembersRequest {
		
		public BlendedMembersRequest(INAQvCharacteristic characteristic, int maxMembers, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode accessMode, bool useVariableRestrictions)
			: base(characteristic, maxMembers, selection, accessMode, useVariableRestrictions)
		{
		}

		protected internal override IJsonArray getDimensionsArray(string readmode) {
			BlendedMembersRequest blendedMembersRequest = this;
			IJsonArray jSONArray = base.getDimensionsArray(readmode);
			// Only blended characteristics get the mapped dimensions. In that case the query view
			// must be an INABlendedQueryView, or the cast throws.
			if (blendedMembersRequest.characteristic.isBlended()) {
				INAQvBlendSpecification blendSpecification = ((INABlendedQueryView) blendedMembersRequest.characteristic.getQueryView()).getBlendSpecification();
				Collection mappedCharacteristics = blendSpecification.getMappedCharacteristics(blendSpecification.getPrimarySource(), false);
				for (Iterator iterator = mappedCharacteristics.iterator(); iterator.hasNext();) {
					INAQvAbstractCharacteristic iNAQvAbstractCharacteristic = (INAQvAbstractCharacteristic)iterator.next();
					INAQvCharacteristic characteristicByName = blendedMembersRequest.characteristic.getQueryView().getCharacteristicByName(iNAQvAbstractCharacteristic.getName());
					// The requested characteristic itself is skipped by reference. Each other
					// mapped characteristic is looked up by name on this query view and added on
					// the Columns axis with its ResultStructure entry removed.
					if (!ReferenceEquals(blendedMembersRequest.characteristic, characteristicByName)) {
						IJsonObject jSONObject = characteristicByName.createDimension(blendedMembersRequest.characteristic.getQueryView(), "Columns", null, true);
						jSONObject.@remove("ResultStructure");
						jSONArray.put(jSONObject);
					}
				}
			}
			// The key-figure structure is appended on Columns whether the characteristic is
			// blended or not.
			INAQvStructure keyFigureStructure = blendedMembersRequest.characteristic.getQueryView().getKeyFigureStructure();
			IJsonObject jSONObject1 = keyFigureStructure.createDimension(blendedMembersRequest.characteristic.getQueryView(), "Columns", null, true);
			jSONArray.put(jSONObject1);
			return jSONArray;
		}
		
		protected internal override bool isBlendedRequest() {
			return true;
		}
	}
}
