/*
 * Obsolete subclass adding nothing to SelectorServiceDescription; all behaviour is inherited.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    [Obsolete] 
    public class ServiceDescription : SelectorServiceDescription
    {
    }
}
