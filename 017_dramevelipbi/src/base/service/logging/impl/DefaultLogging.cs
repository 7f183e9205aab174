/*
 * Sets up a logging service whose filtering depends on a debug level that can change, with a
 * category and a location object built once in the constructor and then shared by all callers.
 * isActivated uses the current level to decide whether a severity is recorded, and setDebugLevel
 * can change that level at any time.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.logging;
using IKVM.Attributes;
namespace dramevel.ip.bi.@base.service.logging.impl
{
    [Implements(new string[] { "dramevel.ip.bi.base.service.logging.ILogging" })]
    public class DefaultLogging : Object, ILogging, ICoreService
    {
        [Modifiers(Modifiers.Final)]
        internal Locale locale;
        private int debugLevel;
        [Modifiers(Modifiers.Final)]
        internal ICategory category;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ILocation location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 179, 104, 103, 103, 236, 97, 236, 160, 210 })]
        public DefaultLogging(Locale locale, int debugLevel)
        {
            this.locale = locale;
            this.debugLevel = debugLevel;
            // Both helper objects receive this instance and are created only once, so the lookups
            // below always return these same two objects.
            this.category = new DefaultLoggingCategory(this);
            this.location = new br(this);
        }

        public virtual ICategory getCategory(CategoryName categoryName)
        {
            // The category name is ignored, so every name yields the single category built in the
            // constructor.
            return this.category;
        }

        public virtual Locale getLocale()
        {
            return this.locale;
        }

        public virtual ILocation getLocation(Class classForLocation)
        {
            // The class argument is ignored, so every class shares one location object.
            return this.location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 196, 126, 108, 115, 113, 126, 113, 127, 10, 113, 130 })]
        internal virtual bool isActivated(Severity severity)
        {
            // Level 0 or below records only ERROR and FATAL; levels 1 to 3 add to that set, so
            // they keep recording ERROR and FATAL, and above 3 everything is recorded.
            var recorded = (severity == Severity.ERROR) || (severity == Severity.FATAL);
            // For example, at level 2 a WARNING is recorded but a DEBUG is not, while at level 5
            // both are.
            if (debugLevel == 1)
                recorded |= (severity == Severity.INFO);
            else if (debugLevel == 2)
                recorded |= severity == Severity.INFO || severity == Severity.WARNING;
            else if (debugLevel == 3)
                recorded |= severity == Severity.INFO || severity == Severity.WARNING || severity == Severity.DEBUG;
            else if (debugLevel > 3)
                recorded = true;
            return recorded;
        }

        public virtual void setDebugLevel(int debugLevel)
        {
            // The field is not final, so later isActivated calls use the new level.
            this.debugLevel = debugLevel;
        }

        public virtual void serviceShutdown()
        {
        }
    }
}
