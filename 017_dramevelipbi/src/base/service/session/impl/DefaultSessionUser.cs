/*
 * Supplies a session user with no data: every getter returns null and isAdministrator returns
 * false, so callers must cope with a null name, locale, time zone and environment object.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.session.impl;
using IKVM.Attributes;
using IKVM.Runtime;
using java;

namespace dramevel.ip.bi.@base.service.session.impl {

[Implements(new String[]{"dramevel.ip.bi.base.service.session.ISessionUser"})]
public class DefaultSessionUser : java.lang.Object, dramevel.ip.bi.@base.service.session.ISessionUser {

    [LineNumberTable(new byte[]{ 159, 155, 102 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal DefaultSessionUser() {
    }

    public virtual String getDisplayName() {
        return null;
    }

    public virtual java.util.Locale getLocale() {
        return null;
    }

    public virtual Object getRuntimeEnvironmentUserObject() {
        return null;
    }

    public virtual java.util.TimeZone getTimeZone() {
        return null;
    }

    public virtual String getUserName() {
        return null;
    }

    public virtual bool isAdministrator() {
        return false;
    }
}

} // namespace dramevel.ip.bi.@base.service.session.impl
