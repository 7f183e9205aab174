using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.@base.application.service.@base;

using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    /// <summary>
    /// Implementation of Service Description for DataArea.
    /// </summary>
    public class DataAreaServiceDescription : BaseSystemServiceDescription, IDataAreaServiceDescription
    {

        /// <summary>
        /// Starts as "DEFAULT" and may be set to null, which equals and hashCode both handle.
        /// </summary>
        internal string name;

        /// <summary>
        /// Instantiate the service description.
        /// </summary>
        public DataAreaServiceDescription()
            : base(IDataArea.SERVICE_TYPE)
        {
            this.name = "DEFAULT";
        }

        /// <summary>
        /// Gets the data area name.
        /// </summary>
        /// <returns> name of data area </returns>
        public virtual string getName()
        {
            return name;
        }

        /// <summary>
        /// Sets the data area name.
        /// </summary>
        /// <param name="name"> data area name </param>
        public virtual void setName(string name)
        {
            this.name = name;
        }

        public override bool equals(object obj)
        {
            if (obj is IDataAreaServiceDescription)
            {
                IDataAreaServiceDescription otherDataAreaDescription = (IDataAreaServiceDescription)obj;
                // Names match when both are null or equal by value; a null own name against a
                // non-null other name never matches.
                if (otherDataAreaDescription.getName() == null && name == null || name != null && name.Equals(otherDataAreaDescription.getName()))
                {
                    // System alias is compared the same way, so two descriptions are equal only
                    // when both name and alias agree.
                    if (getSystemAlias() == null && otherDataAreaDescription.getSystemAlias() == null || getSystemAlias() != null && getSystemAlias().Equals(otherDataAreaDescription.getSystemAlias()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses only the name, which stays consistent with equals because equal objects share a
        /// name; a null name hashes to -1.
        /// </summary>
        public override int hashCode()
        {
            if (name == null)
            {
                return -1;
            }
            return name.GetHashCode();

        }

    }
}
