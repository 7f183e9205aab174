using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    /// <summary>
    /// The members and characteristics that a table design context names.
    /// </summary>
    public static partial class CrTdOperationManager
    {
        /// <summary>
        /// The characteristic members of the context, in the context's order. Virtual members, the
        /// members of lines added by the table design, are left out unless asked for.
        /// </summary>
        public static List<IQvCharacteristicMember> GetContextMembers(ITableDesignContext iContext, bool iIncludeVirtualMembers)
        {
            List<IQvCharacteristicMember> members = new List<IQvCharacteristicMember>();
            var contextElements = iContext.getContextElements().iterator();
            while (contextElements.hasNext())
            {
                if (contextElements.next() is ITableDesignContextElement contextElement
                    && contextElement.getContextType().Equals(TdContextType.CHARACTERISTIC_MEMBER))
                {
                    IQvCharacteristicMember member = contextElement.getCharacteristicMember();
                    if (member != null && (iIncludeVirtualMembers || !(member is IQvCharacteristicMemberVirtual)))
                    {
                        members.Add(member);
                    }
                }
            }
            return members;
        }

        /// <summary>
        /// The characteristic of the first element of the context that names one, or null. A
        /// virtual member only counts when virtual members are asked for.
        /// </summary>
        public static IQvCharacteristic GetFirstCharacteristicFromContext(ITableDesignContext iContext, bool iIncludeVirtualMembers)
        {
            var contextElements = iContext.getContextElements().iterator();
            while (contextElements.hasNext())
            {
                if (contextElements.next() is ITableDesignContextElement contextElement)
                {
                    var type = contextElement.getContextType();
                    if (type.Equals(TdContextType.CHARACTERISTIC))
                    {
                        return contextElement.getCharacteristic();
                    }
                    if (type.Equals(TdContextType.CHARACTERISTIC_MEMBER))
                    {
                        IQvCharacteristicMember member = contextElement.getCharacteristicMember();
                        if (member != null && (iIncludeVirtualMembers || !(member is IQvCharacteristicMemberVirtual)))
                        {
                            return member.getCharacteristic();
                        }
                    }
                }
            }
            return null;
        }
    }
}
