/*
 * Adapts a session user for the Java-based session layer. Name, display name, Java locale and Java
 * time zone are settable properties, and the overridden getters return the same backing fields, so
 * a set value shows up at once through the getter. Locale and time zone stay null until set, and
 * getRuntimeEnvironmentUserObject returns the instance itself.
 */
using System;

using java.util;

using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.session.impl;
using TimeZone = java.util.TimeZone;

namespace dramevel.ip.bi.pioneer.core.main
{
    public class CrUser : DefaultSessionUser, IApplicationUser
    {

        private String mName;
        private String mDisplayName;
        private Locale mJavaLocale = null;
        private TimeZone mJavaTimeZone = null;

        public string Name { get => mName; set => mName = value; }
        public string DisplayName { get => mDisplayName; set => mDisplayName = value; }
        public Locale JavaLocale { get => mJavaLocale; set => mJavaLocale = value; }
        public TimeZone JavaTimeZone { get => mJavaTimeZone; set => mJavaTimeZone = value; }

        public CrUser() { }

        public override string getDisplayName()
        {
            return mDisplayName;
        }

        public override Locale getLocale()
        {
            return mJavaLocale;
        }

        public override object getRuntimeEnvironmentUserObject()
        {
            return this;
        }

        public override TimeZone getTimeZone()
        {
            return mJavaTimeZone;
        }

        public override string getUserName()
        {
            return mName;
        }
    }
}
