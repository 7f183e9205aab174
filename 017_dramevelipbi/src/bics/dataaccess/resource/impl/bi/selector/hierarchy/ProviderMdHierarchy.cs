/*
 * Wraps one hierarchy metadata record read from an RFC structure and answers questions about its
 * name, version, validity dates, display defaults and capabilities. The constructor reads the
 * record's flag and date fields once and builds the capability list. supports, getName and the
 * validity getters then consult that list. getName builds and caches an identifier, and equals and
 * hashCode both rely on it. Member access support comes from the record when abapVersion is at
 * least 1007 and can be overwritten through the setter. getMemberAccessHierarchy checks this flag
 * before asking the owning characteristic.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    public class ProviderMdHierarchy : Object, IProviderMdHierarchy, IProviderMdHierarchyDetailsSupport, IProviderMdHierarchyMemberAccessSupport
    {
        /// <summary>
        /// Filled only in the constructor. getSupportedCapabilities returns this same list, so
        /// anything a caller adds to or removes from it also changes what supports reports.
        /// </summary>
        private readonly List capabilities;

        private readonly IRfcStructure mdHierarchy;

        private readonly ProviderCharacteristic characteristic;

        /// <summary>
        /// Stays false unless abapVersion is at least 1007 and the record's ad hoc member access
        /// flag is set, or setSupportsMemberAccess changes it.
        /// </summary>
        private bool memberAccessSupported;

        /// <summary>
        /// Built on the first getName call and never reset, so the identifier reflects the
        /// capabilities and record values at that moment.
        /// </summary>
        private string name;

        public virtual bool supports(CapabilityBase capability)
        {
            return capabilities.contains((object)capability);
        }

        public virtual string getHierarchyName()
        {
            return mdHierarchy.getString("NAME");
        }

        public virtual string getVersion()
        {
            return mdHierarchy.getString("VERSION");
        }

        /// <summary>
        /// Splits DATE_TO on '-' and assumes at least three parts: year, month and day. A one-digit
        /// month or day gets a leading zero, so month "7" becomes "07", and the parts are joined
        /// with no separator. A null or empty value yields "0".
        /// </summary>
        private string formatValidToDate()
        {
            string str = mdHierarchy.getString("DATE_TO");
            string result;
            if (str == null || str.Length == 0)
            {
                result = "0";
            }
            else
            {
                string year = String.instancehelper_split(str, "-")[0];
                string month = String.instancehelper_split(str, "-")[1];
                string day = String.instancehelper_split(str, "-")[2];
                if (month.Length == 1)
                {
                    month = new StringBuilder("0").append(month).toString();
                }
                if (day.Length == 1)
                {
                    day = new StringBuilder("0").append(day).toString();
                }
                result = new StringBuilder(year).append(month).append(day).toString();
            }
            return result;
        }

        public virtual bool supportsMemberAccess()
        {
            return this.memberAccessSupported;
        }

        /// <summary>
        /// Chooses the identifier's parts: name, version and compact DATE_TO when a validity span
        /// exists; otherwise name and version if the version is non-empty; otherwise the name
        /// alone.
        /// </summary>
        public virtual string getName()
        {
            string result;
            if (this.name == null)
            {
                if (this.supports(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN))
                {
                    this.name = ComponentSerializer.serialize(new string[]
					{
						this.getHierarchyName(), 
						this.getVersion(), 
						this.formatValidToDate()
					});
                }
                else
                {
                    if (this.getVersion() != null && this.getVersion().Length > 0)
                    {
                        this.name = ComponentSerializer.serialize(new string[]
						{
							this.getHierarchyName(), 
							this.getVersion()
						});
                    }
                    else
                    {
                        this.name = ComponentSerializer.serialize(new string[]
						{
							this.getHierarchyName()
						});
                    }
                }
            }
            result = this.name;
            return result;
        }

        /// <summary>
        /// Decides every capability except member access from the record, so this must run before
        /// supports, getName or the validity getters mean anything.
        /// </summary>
        public ProviderMdHierarchy(IRfcStructure mdHierarchy, ProviderCharacteristic characteristic, int abapVersion)
        {
            this.capabilities = new ArrayList(1);
            this.mdHierarchy = mdHierarchy;
            if (this.mdHierarchy.getBoolean("SUPPORTS_NONE_UNIQUE_LEAVES"))
            {
                this.capabilities.add((object)ProviderMdHierarchyCapability.NONE_UNIQUE_LEAVES);
            }
            string dateFrom = this.mdHierarchy.getString("DATE_FROM");
            string dateTo = this.mdHierarchy.getString("DATE_TO");
            // This end value marks the hierarchy as time dependent and skips the validity-span
            // check, so IS_TIME_DEPENDENT and HAS_VALIDITY_TIME_SPAN are never both added here.
            if ("9999-12-30".Equals(dateTo))
            {
                this.capabilities.add((object)ProviderMdHierarchyCapability.IS_TIME_DEPENDENT);
            }
            else
            {
                // The placeholder start and end values are treated as no bound. The span
                // capability is added only if at least one real bound remains.
                if (dateFrom == null || "0000-00-00".Equals(dateFrom))
                {
                    dateFrom = "";
                }
                if (dateTo == null || "9999-12-31".Equals(dateTo) || "0000-00-00".Equals(dateTo))
                {
                    dateTo = "";
                }
                if (dateFrom.Length > 0 || dateTo.Length > 0)
                {
                    this.capabilities.add((object)ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN);
                }
            }
            // Both node alignments are added for every record, whatever DEFAULT_NODE_ALIGNMENT
            // says.
            this.capabilities.add((object)ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP);
            this.capabilities.add((object)ProviderMdHierarchyCapability.NODE_ALIGNMENT_BOTTOM);
            this.characteristic = characteristic;
            if (abapVersion >= 1007)
            {
                this.memberAccessSupported = mdHierarchy.getBoolean("SUPPORTS_AD_HOC_MEMBER_ACCESS");
            }
            // hasField is checked first so that records without this field simply do not get the
            // capability.
            if (this.mdHierarchy.hasField(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()) && this.mdHierarchy.getBoolean(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()))
            {
                this.capabilities.add((object)ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY);
            }
        }

        public virtual string getText()
        {
            return mdHierarchy.getString("TEXT");
        }

        public virtual List getSupportedCapabilities()
        {
            return this.capabilities;
        }

        public virtual Date getValidFrom()
        {
            Date result;
            // Returns null unless the constructor found a validity span.
            if (this.capabilities.contains((object)ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN))
            {
                string dateFrom = mdHierarchy.getString("DATE_FROM");
                // The span can come from DATE_TO alone, so a missing or all-zero start is replaced
                // by a fixed early start before conversion.
                if (dateFrom == null || "0000-00-00".Equals(dateFrom))
                {
                    dateFrom = "1000-01-01";
                }
                Date date = RsbolConverter.stringToDateBegin(dateFrom);
                result = date;
            }
            else
            {
                result = null;
            }
            return result;
        }

        public virtual Date getValidTo()
        {
            Date result;
            if (this.capabilities.contains((object)ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN))
            {
                // DATE_TO is passed on unchanged, with no substitution for placeholder values.
                Date date = RsbolConverter.stringToDateEnd(mdHierarchy.getString("DATE_TO"));
                result = date;
            }
            else
            {
                result = null;
            }
            return result;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        /// <summary>
        /// Starts at -1 so that a missing field and any negative stored value both fall back to 2.
        /// For example, a stored -1 gives 2, while a stored 0 is kept as 0.
        /// </summary>
        public virtual int getDefaultDrillLevel()
        {
            int drillLevel = -1;
            if (this.mdHierarchy.hasField("DEFAULT_DRILL_LEVEL"))
            {
                drillLevel = this.mdHierarchy.getInt("DEFAULT_DRILL_LEVEL");
            }
            if (drillLevel < 0)
            {
                drillLevel = 2;
            }
            return drillLevel;
        }

        /// <summary>
        /// Only the exact value "1" selects BOTTOM. A missing field or any other value gives TOP.
        /// </summary>
        public virtual Alignment getDefaultNodeAlignment()
        {
            Alignment result;
            if (this.mdHierarchy.hasField("DEFAULT_NODE_ALIGNMENT"))
            {
                string alignment = this.mdHierarchy.getString("DEFAULT_NODE_ALIGNMENT");
                if (alignment.Equals("1"))
                {
                    result = Alignment.BOTTOM;
                    return result;
                }
            }
            result = Alignment.TOP;
            return result;
        }

        public virtual bool supportsPostedNodes()
        {
            return true;
        }

        /// <summary>
        /// Hidden only when the field exists and is true; otherwise visible.
        /// </summary>
        public virtual Visibility getDefaultForMemberOfPostedNodeVisibility()
        {
            Visibility result;
            if (this.mdHierarchy.hasField("DEFAULT_ALEAFNODSP"))
            {
                if (this.mdHierarchy.getBoolean("DEFAULT_ALEAFNODSP"))
                {
                    result = Visibility.HIDDEN;
                    return result;
                }
            }
            result = Visibility.VISIBLE;
            return result;
        }

        /// <summary>
        /// The flag is inverted. When ALEAFNODCH is true, supported becomes 0 and the result is
        /// false. When it is false, the result is true. A missing field gives false.
        /// </summary>
        public virtual bool supportsMemberOfPostedNodeVisibilityChange()
        {
            bool result;
            if (this.mdHierarchy.hasField("ALEAFNODCH"))
            {
                int supported;
                if (this.mdHierarchy.getBoolean("ALEAFNODCH"))
                {
                    supported = 0;
                }
                else
                {
                    supported = 1;
                }
                result = (supported != 0);
            }
            else
            {
                result = false;
            }
            return result;
        }

        public virtual void setSupportsMemberAccess(bool supports)
        {
            this.memberAccessSupported = supports;
        }

        /// <summary>
        /// Throws UnsupportedOperationException when member access is off. Otherwise the owning
        /// characteristic resolves the hierarchy, with this instance passed to it.
        /// </summary>
        public virtual IProviderHierarchy getMemberAccessHierarchy()
        {
            if (!this.supportsMemberAccess())
            {
                throw new UnsupportedOperationException();
            }
            return this.characteristic.getMemberAccessHierarchy(this);
        }

        /// <summary>
        /// Equality compares only getName against any IObject, so two records with the same
        /// serialized identifier are equal. hashCode uses the same name, which keeps the two
        /// consistent.
        /// </summary>
        public override bool equals(object obj)
        {
            return obj is IObject && this.getName().Equals(((IObject)obj).getName());
        }

        public override int hashCode()
        {
            return this.getName().GetHashCode();
        }
    }
}
