/*
 * Holds per-characteristic settings for detail access to a result set: the provider
 * characteristic, a hierarchy drill level, a flag for omitting result and focus nodes, a flag for
 * applying conditions, and a list of focus members. Apart from the characteristic, everything
 * starts off, zero or empty. The setters simply replace the values, with no checks.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset {
	
	
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	
	using AbstractList = java.util.AbstractList;
	
	using ArrayList = java.util.ArrayList;
	
	using List = java.util.List;
	
	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	
	using IProviderRsDetailAccessCharacteristicContext = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext;
	
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext"})]
	public class ProviderRsDetailAccessCharacteristicContext : java.lang.Object, IProviderRsDetailAccessCharacteristicContext {
		
		internal bool applyConditionsEnabled = false;
		
		// Stays zero until setHierarchyDrillLevel is called, and any int is stored as given.
		internal int drillLevel = 0;
		
		internal bool omitResultAndFocusNodesEnabled = false;
		
		// getFocusMembers returns this list itself, so callers fill in focus members by adding to
		// it.
		internal java.util.List focusMembers = new java.util.ArrayList();
		
		internal dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic characteristic;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 172, 232, 51, 135, 135, 135, 235, 
			72, 103})]
		internal ProviderRsDetailAccessCharacteristicContext(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic characteristic) {
			// Only the characteristic comes from the caller. The constructor is internal, so
			// instances are created from within this assembly.
			this.characteristic = characteristic;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic getCharacteristic() {
			return characteristic;
		}
		
		public virtual java.util.List getFocusMembers() {
			return focusMembers;
		}
		
		public virtual int getHierarchyDrillLevel() {
			return drillLevel;
		}
		
		public virtual void  setHierarchyDrillLevel(int level) {
			drillLevel = level;
		}
		
		public virtual bool  omitResultAndFocusNodes() {
			return omitResultAndFocusNodesEnabled;
		}
		
		public virtual void  setOmitResultAndFocusNodes(bool omit) {
			omitResultAndFocusNodesEnabled = omit;
		}
		
		public virtual bool  applyConditions() {
			return applyConditionsEnabled;
		}
		
		public virtual void  setApplyConditions(bool applyConditions) {
			applyConditionsEnabled = applyConditions;
		}
	}
}
