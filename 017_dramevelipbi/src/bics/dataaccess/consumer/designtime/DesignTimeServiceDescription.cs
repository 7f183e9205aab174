/*
 * Describes a request for the design-time service and carries two flags that say whether
 * hierarchies and members should be read. The constructor ties the description to
 * IDesignTimeService.SERVICE_TYPE and sets the defaults: hierarchies are read and members are not.
 * The setters and getters only store and return the two flags.
 */
#pragma warning disable 108, 109

#region Imports

using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.service;

#endregion

namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime
{
    [Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeServiceDescription;")]
    public class DesignTimeServiceDescription : BaseSystemServiceDescription, IDesignTimeServiceDescription
    {
        /// <summary>
        /// Set to true in the constructor, so hierarchies are read unless setReadHierarchies(false)
        /// is called.
        /// </summary>
        private bool readHierarchies;
	
        /// <summary>
        /// Set to false in the constructor, so members are read only after setReadMembers(true).
        /// </summary>
        private bool readMembers;

        [LineNumberTable(new byte[]
		{
			159, 163, 237, 56, 135, 231, 71
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public DesignTimeServiceDescription() : base(IDesignTimeService.SERVICE_TYPE)
        {
            this.readHierarchies = true;
            this.readMembers = false;
        }
	
        public virtual void setReadHierarchies(bool readHierarchies)
        {
            // The conversion to an int and back stores exactly the value passed in. True becomes 1
            // and then true again.
            int readHierarchies2 = readHierarchies ? 1 : 0;
            this.readHierarchies = (readHierarchies2 != 0);
        }
	
        public virtual bool areHierarchiesRead()
        {
            return this.readHierarchies;
        }
	
        public virtual void setReadMembers(bool readMembers)
        {
            int readMembers2 = readMembers ? 1 : 0;
            this.readMembers = (readMembers2 != 0);
        }
	
        public virtual bool areMembersRead()
        {
            return this.readMembers;
        }
    }
}
