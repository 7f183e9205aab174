/*
 * Object description that passes its ObjectType straight to DefaultObjectAccessor and adds no
 * behavior.
 */
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;
namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl{public class DefaultObjectDescription:DefaultObjectAccessor, IObjectDescription
{
public DefaultObjectDescription(ObjectType type):base(type)
{
}
}
}
