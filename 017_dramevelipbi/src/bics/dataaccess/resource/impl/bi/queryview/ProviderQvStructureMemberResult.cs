/*
 * Stands for the artificial result member of a query-view structure: it keeps only the info object
 * it was built with and answers every other query with a constant.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview {
    public class ProviderQvStructureMemberResult : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject, dramevel.ip.bi.@base.application.@base.IObjectExt {
        private readonly dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject;
        /// <summary>
        /// Only code in the same assembly can create it.
        /// </summary>
        internal ProviderQvStructureMemberResult(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject) {
            this.infoObject = infoObject;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;
        }
        /// <summary>
        /// The value getters return zero, false or null, as the result member carries no data of
        /// its own.
        /// </summary>
        public virtual int getInt() {
            return 0;
        }
        public virtual long getLong() {
            return 0L;
        }
        /// <summary>
        /// A fixed id rather than a per-member value, so every instance reports the same id.
        /// </summary>
        public virtual int getId() {
            return 2000000599;
        }
        public virtual double getDouble() {
            return 0f;
        }
        public virtual java.util.Date getDate() {
            return null;
        }
        public virtual long getTimeSpan() {
            return 0L;
        }
        public virtual bool getBoolean() {
            return false;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject() {
            return infoObject;
        }
        /// <summary>
        /// The name comes from the shared RESULT_NAME constant on ProviderQvStructure rather than
        /// from the info object.
        /// </summary>
        public virtual string getName() {
            return ProviderQvStructure.RESULT_NAME;
        }
        public virtual bool hasAlternativeName() {
            return false;
        }
        public virtual string getAlternativeName() {
            return null;
        }
        public virtual string getText() {
            return "Artifical result";
        }
    }
}
