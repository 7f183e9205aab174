/*
 * Represents a characteristic member used as a result member, built from either a plain or a
 * query-view provider member. It reports the default aggregation type and supplies no selection
 * input string. Equality and hash code both rest on the characteristic and the aggregation type,
 * so two such members of the same characteristic work as the same map key.
 */
using System;

using IObject = dramevel.ip.bi.@base.application.@base.IObject;
using ISender = dramevel.ip.bi.@base.application.rri.ISender;
using QvCharacteristicResultAggregationType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType;
using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
using IQvCharacteristicMemberResult = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult;
using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
using IQvInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember;
using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
using IProviderCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember;
using IProviderQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	public class QvCharacteristicMemberResultLegacy : QvCharacteristicMember, IQvCharacteristicMemberResult, IQvCharacteristicMember, ICharacteristicMember, IObject, IInfoObjectMember, IDocumentsEnabled, ISender, IContext, IQvContext, IQvInfoObjectMember
	{
		public QvCharacteristicMemberResultLegacy(IQvCharacteristicInternal characteristicInternal, IProviderCharacteristicMember providerMember)
			: base(characteristicInternal, providerMember)
		{
			
		}
		
		/// <summary>
		/// This value is constant here, so any two instances on the same characteristic compare
		/// equal in equals below.
		/// </summary>
		public virtual QvCharacteristicResultAggregationType getAggregationType()
		{
			return QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
		}
		
		public QvCharacteristicMemberResultLegacy(IQvCharacteristicInternal characteristicInternal, IProviderQvCharacteristicMember providerMember)
			: base(characteristicInternal, providerMember)
		{
			
		}
		
		/// <summary>
		/// Together with the null string below, this tells callers that the member offers no text
		/// for building a selection.
		/// </summary>
		public override bool hasInputStringForSelection()
		{
			return false;
		}
		
		public override string getInputStringForSelection()
		{
			return null;
		}
		
		/// <summary>
		/// Any IQvCharacteristicMemberResult counts, not only this class, so a member of another
		/// implementation with the same characteristic and aggregation type is equal to this one.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
				return true;
			if (obj == null)
				return false;
			if (!(obj is IQvCharacteristicMemberResult))
				return false;
			IQvCharacteristicMemberResult other = (IQvCharacteristicMemberResult)obj;
			if (this.characteristic == null)
			{
				if (other.getCharacteristic() != null)
					return false;
			}
			else if (!this.characteristic.Equals(other.getCharacteristic()))
				return false;
			if (this.getAggregationType() != other.getAggregationType())
				return false;
			return true;
		}
		
		public override int hashCode()
		{
			int result = 1;
			// Combines the two fields that equals uses with the usual factor of 31. With a null
			// characteristic and an aggregation hash h, the result is 31*31 + h = 961 + h.
			result = 31 * result + ((this.characteristic != null) ? this.characteristic.GetHashCode() : 0);
			result = 31 * result + ((this.getAggregationType() != null) ? this.getAggregationType().GetHashCode() : 0);
			return result;
		}
	}
}
