/*
 * Defines an exception whose message text is not stored but rebuilt on request from a localization
 * class, a key and format arguments, and a container that wraps one connection object for a
 * described system. Message calls on the exception run through getLocalizedMessage, which asks
 * LocalizationService for a localization, fetches the localizable text for the class and key, and
 * formats it with English as the fallback locale. The plain-text constructors send a literal
 * string through the same path under the key PLAIN_TEXT, with the string as the only argument. The
 * container keeps a list of call descriptions next to a counter that are changed together, and
 * hands liveness checks and closing to an optional factory keyed by the system alias.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.lang;
using java.util;
using java.text;
using java.lang.annotation;
using java.lang.reflect;

namespace dramevel.ip.bi.@base.exception
{
    using CategoryName = dramevel.ip.bi.@base.service.logging.CategoryName;
    using Class = java.lang.Class;
    using Exception = java.lang.Exception;
    using ICategory = dramevel.ip.bi.@base.service.logging.ICategory;
    using ILocalizableText = dramevel.ip.bi.@base.service.localization.ILocalizableText;
    using LocalizationService = dramevel.ip.bi.@base.service.localization.LocalizationService;
    using ILocalization = dramevel.ip.bi.@base.service.localization.ILocalization;
    using Locale = java.util.Locale;
    using LocalizationException = dramevel.ip.bi.@base.service.localization.LocalizationException;
    using Object = java.lang.Object;
    using ILocation = dramevel.ip.bi.@base.service.logging.ILocation;
    using Severity = dramevel.ip.bi.@base.service.logging.Severity;
    /// <summary>
    /// Carries the lookup data (class, key, arguments) and an optional root cause; the readable
    /// message is produced only when getMessage or getLocalizedMessage is called.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.exception.INestableException" })]
    public class BIBaseException : Exception, INestableException
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
        public static void ggb()
        {
        }

        // Fixed severity that getSeverity reports for every instance.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Severity SEVERITY = Severity.INFO;
        // Shared default category name that the shorter constructors pass on and the
        // CATEGORY_BASE_APPLICATION_BI property exposes.
        internal static CategoryName categoryBaseApplicationBi = CategoryName.CATEGORY_BASE_APPLICATION_BI;
        // Excluded from serialization, like the arguments, cause, category and text objects; _key
        // and logId are the fields not marked this way.
        [NonSerialized]
        private Class classForExceptionAndLocalization;
        // Lookup key for the message text; PLAIN_TEXT marks a literal string carried as the first
        // argument.
        private string _key;
        // Format arguments handed to the localizable text; getArguments returns a copy of this
        // array, not the array itself.
        [NonSerialized]
        private object[] _arguments;
        [NonSerialized]
        private Exception rootCause;
        [NonSerialized]
        private ICategory category;
        private string logId;
        // Text object built by the most recent getLocalizedMessage call that had a localization,
        // class and key; each such call replaces it.
        [NonSerialized]
        private ILocalizableText localizableText;
        private const long serialVersionUID = 742148526041392997L;
        // Key used by the string and throwable constructors; the given text becomes the single
        // argument.
        private const string PLAIN_TEXT = "PLAIN_TEXT";

        // Wraps another exception: its localized message becomes the plain-text argument and the
        // exception itself the root cause. The passed exception must not be null, because its
        // message is read while the constructor arguments are built.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            64, 127, 6
        })]
        public BIBaseException(Exception throwable) : this(ikvm.runtime.Util.getClassFromType(typeof(BIBaseException)), "PLAIN_TEXT", new object[]
        {
            
                throwable.getLocalizedMessage()
            }, throwable)
        {
        }

        // Exposes the shared default category name to .NET callers.
        public static CategoryName CATEGORY_BASE_APPLICATION_BI
        {
            [HideFromJava]
            get
            {
                return categoryBaseApplicationBi;
            }
        }

        // Delegates to the four-argument form with the default category name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            115, 110
        })]
        public BIBaseException(Class classForExceptionAndLocalization, string key, object[] arguments) : this(classForExceptionAndLocalization, key, arguments, CategoryName.CATEGORY_BASE_APPLICATION_BI)
        {
        }

        // Adds a root cause to the lookup data and delegates with the default category name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 128, 112
        })]
        public BIBaseException(Class classForExceptionAndLocalization, string key, object[] arguments, Exception rootCause) : this(classForExceptionAndLocalization, key, arguments, rootCause, CategoryName.CATEGORY_BASE_APPLICATION_BI)
        {
        }

        // Form without arguments or cause; the arguments stay null, so getArguments returns null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            27, 104, 103, 103
        })]
        protected internal BIBaseException(Class classForExceptionAndLocalization, string key, CategoryName categoryName)
        {
            this.classForExceptionAndLocalization = classForExceptionAndLocalization;
            this._key = key;
        }

        // Stores class, key and arguments with no root cause, so getCause returns null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            95, 104, 103, 103, 103
        })]
        protected internal BIBaseException(Class classForExceptionAndLocalization, string key, object[] arguments, CategoryName categoryName)
        {
            this.classForExceptionAndLocalization = classForExceptionAndLocalization;
            this._key = key;
            this._arguments = arguments;
        }

        // Stores class, key and cause with no arguments.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 66, 104, 135, 
            103, 135
        })]
        protected internal BIBaseException(Class classForExceptionAndLocalization, string key, Exception rootCause, CategoryName categoryName)
        {
            this.rootCause = rootCause;
            this.classForExceptionAndLocalization = classForExceptionAndLocalization;
            this._key = key;
        }

        // The throwable constructors end here; this form stores the cause, class, key and
        // arguments.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 104, 104, 136, 
            103, 103, 135
        })]
        protected internal BIBaseException(Class classForExceptionAndLocalization, string key, object[] arguments, Exception rootCause, CategoryName categoryName)
        {
            this.rootCause = rootCause;
            this.classForExceptionAndLocalization = classForExceptionAndLocalization;
            this._key = key;
            this._arguments = arguments;
        }

        // Builds the message on every call. Example: with a localization present, this class and
        // key PLAIN_TEXT, the text is fetched with the stored arguments and formatted; if any of
        // the three is null, a diagnostic string naming the three values comes back instead of an
        // exception.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 207, 98, 102, 
            166, 135, 124, 126, 
            130, 127, 22, 103, 
            188, 130
        })]
        public string getLocalizedMessage(Locale locale)
        {
            Locale locale2 = locale;
            // A null locale, as passed by getMessage, is formatted as English.
            if (locale2 == null)
            {
                locale2 = Locale.ENGLISH;
            }
            // The lookup may return null, which the check below handles.
            ILocalization localization = LocalizationService.getInstance(locale);
            // All three values are needed to build text; any null sends control to the diagnostic
            // message.
            if (localization != null && this.classForExceptionAndLocalization != null && this._key != null)
            {
                this.localizableText = localization.getLocalizableText(this.classForExceptionAndLocalization, this._key, this._arguments);
                try
                {
                    return this.localizableText.format(locale2);
                }
                catch (LocalizationException e)
                {
                    // A formatting failure becomes part of the message rather than being
                    // propagated, so getMessage does not throw LocalizationException.
                    return "Failed to localize the text. " + e.getMessage();
                }
            }
            // Null parts are written as the word null, for example "No message text provided.
            // Localization=null ClassForExceptionAndLocalization=null Key=null" for the
            // no-argument constructor.
            return string.Concat(new object[]
            {
                "No message text provided. Localization=",
                (object)localization ?? "null",
                " ClassForExceptionAndLocalization=",
                (object)this.classForExceptionAndLocalization ?? "null",
                " Key=",
                this._key ?? "null"
            });
        }

        // Leaves class, key and arguments null, so the message is the diagnostic text.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            36, 102
        })]
        public BIBaseException()
        {
        }

        // Wraps a literal string as the sole argument under PLAIN_TEXT with this class for lookup,
        // so the string still passes through localization formatting.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            45, 127, 0
        })]
        public BIBaseException(string text) : this(ikvm.runtime.Util.getClassFromType(typeof(BIBaseException)), "PLAIN_TEXT", new string[]
        {
            
                text
            })
        {
        }

        // Same as the string form, plus a root cause.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            55, 127, 1
        })]
        public BIBaseException(string text, Exception throwable) : this(ikvm.runtime.Util.getClassFromType(typeof(BIBaseException)), "PLAIN_TEXT", new string[]
        {
            
                text
            }, throwable)
        {
        }

        // Class and key only; no arguments or cause.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            78, 109
        })]
        public BIBaseException(Class classForExceptionAndLocalization, string key) : this(classForExceptionAndLocalization, key, CategoryName.CATEGORY_BASE_APPLICATION_BI)
        {
        }

        // Class, key and cause with the default category name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 86, 110
        })]
        public BIBaseException(Class classForExceptionAndLocalization, string key, Exception rootCause) : this(classForExceptionAndLocalization, key, rootCause, CategoryName.CATEGORY_BASE_APPLICATION_BI)
        {
        }

        public ICategory getCategory()
        {
            return this.category;
        }

        // Same value for all instances, not chosen per exception.
        public Severity getSeverity()
        {
            return SEVERITY;
        }

        // Hands the exception to the location's catching method with no explicit severity or
        // category.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 155, 103
        })]
        public void log(ILocation location)
        {
            location.catching(this);
        }

        // Lets the caller choose severity and category, independent of getSeverity and
        // getCategory.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 166, 105
        })]
        public void log(ILocation location, ICategory category, Severity severity)
        {
            location.catching(severity, category, this);
        }

        public Class getClassForExceptionAndLocalization()
        {
            return this.classForExceptionAndLocalization;
        }

        public string getKey()
        {
            return this._key;
        }

        // Returns a shallow copy, so callers cannot replace the stored elements, though the
        // element objects are shared; null when no arguments were given.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(307)]
        public object[] getArguments()
        {
            return this._arguments == null ? null : (object[])this._arguments.Clone();
        }

        public string getLogId()
        {
            return this.logId;
        }

        // Routes through getLocalizedMessage with a null locale, so formatting uses English.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(345)]
        public override string getMessage()
        {
            return this.getLocalizedMessage(null);
        }

        // Root cause given at construction, or null.
        public override System.Exception getCause()
        {
            return this.rootCause;
        }

        // Explicit interface implementation returning the same cause, typed as the Java exception.
        global::java.lang.Exception INestableException.getCause()
        {
            return this.rootCause;
        }
    }

}
namespace dramevel.ip.bi.@base.service.connection.impl
{
    using ISystemDescription = dramevel.ip.bi.@base.service.connection.ISystemDescription;
    using IStandaloneConnectionFactory = dramevel.ip.bi.@base.service.connection.IStandaloneConnectionFactory;
    using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
    using Object = java.lang.Object;
    using List = java.util.List;
    using ArrayList = java.util.ArrayList;
    /// <summary>
    /// Holds one connection object for one system, an optional factory used for liveness checks and
    /// closing, and a record of call descriptions.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.service.connection.IConnectionContainerBase" })]
    public class GenericConnectionContainer : Object, IConnectionContainerBase, IConnectionContainer
    {
        // Reference point for the elapsed-time figure in getConnection's error message.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [ConstantValue(0L)]
        private long stopTimeStamp = 0L;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ISystemDescription systemDescription;
        // Fixed at construction; a null value makes the container inactive and makes getConnection
        // throw.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private object connection;
        // Null when built through the two-argument constructor; isAlive then returns false and
        // closeConnection does nothing.
        private IStandaloneConnectionFactory connectionFactory;
        private string connectionType;
        // Kept equal to the size of calls by incCallCount and resetCallCount.
        private int callCounts;
        // Descriptions passed to incCallCount, in call order; duplicates are kept.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List calls;

        // Public form that adds the factory and a type label on top of the base constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            6, 106, 103, 104
        })]
        public GenericConnectionContainer(object connection, ISystemDescription systemDescription, IStandaloneConnectionFactory connectionFactory, string connectionType) : this(connection, systemDescription)
        {
            this.connectionFactory = connectionFactory;
            this.connectionType = connectionType;
        }

        // Creates an empty call list; factory and type stay null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 183, 232, 42, 
            232, 87, 103, 103, 
            107
        })]
        protected internal GenericConnectionContainer(object connection, ISystemDescription systemDescription)
        {
            this.stopTimeStamp = 0L;
            this.systemDescription = systemDescription;
            this.connection = connection;
            this.calls = new ArrayList();
        }

        // Active means only that a connection object is held; it does not test the link, which is
        // what isAlive does.
        public virtual bool getActiveState()
        {
            if (this.connection != null)
            {
                return true;
            }
            return false;
        }

        // Returns the held object, or throws a runtime exception with key 0007_nullconn when there
        // is none.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            13, 107, 110, 191, 24
        })]
        public virtual object getConnection()
        {
            if (this.connection == null)
            {
                // Milliseconds between now and stopTimeStamp, as text, passed as the second
                // message argument after the system alias.
                string timeSinceStop = Long.ToString(System2.currentTimeMillis() - this.stopTimeStamp);
                throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromType(typeof(Localization)), "0007_nullconn", new object[]
                {
                    this.systemDescription.getSystemAlias(),
                    timeSinceStop
                });
            }
            return this.connection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            28, 118, 159, 0
        })]
        public virtual bool isAlive()
        {
            // Short-circuits: with no connection or no factory, the factory is not asked and the
            // result is false.
            return this.getActiveState() && this.connectionFactory != null && this.connectionFactory.isAlive(this.systemDescription.getSystemAlias(), this.connection);
        }

        // Closing goes through the factory by system alias, not through the held object, and the
        // held reference is kept, so getActiveState still returns true afterwards.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            36, 107, 150
        })]
        public virtual void closeConnection()
        {
            if (this.connectionFactory != null)
            {
                this.connectionFactory.closeConnection(this.systemDescription.getSystemAlias());
            }
        }

        public virtual ISystemDescription getSystemDescription()
        {
            return this.systemDescription;
        }

        public virtual int getCallCounts()
        {
            return this.callCounts;
        }

        // Records the description and increments the counter together so the two stay equal.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            56, 141, 110
        })]
        public virtual void incCallCount(string info)
        {
            this.calls.add(info);
            this.callCounts++;
        }

        // Clears both so the count matches the empty list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            63, 107, 103
        })]
        public virtual void resetCallCount()
        {
            this.calls.clear();
            this.callCounts = 0;
        }

        // Returns the live list, not a copy, so changes made by the caller show up in the
        // container without the counter being adjusted.
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual List getAllCalls()
        {
            return this.calls;
        }

        // Label given to the four-argument constructor, or null.
        public virtual string getConnectionType()
        {
            return this.connectionType;
        }
    }
}
