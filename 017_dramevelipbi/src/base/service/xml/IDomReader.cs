/*
 * Declares a reader that walks a W3C DOM tree and turns element text and attributes into typed
 * values: strings, booleans, longs, doubles, dates, time spans and parameters. Navigation goes
 * through firstChild, next, childrenCompleted and restart, and getCurrentNode exposes the current
 * position as a Node.
 */
namespace dramevel.ip.bi.@base.service.xml
{
    using System.Runtime.CompilerServices;
    using global::dramevel.ip.bi.@base.parameter;
    using global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
    using global::java;
    using global::java.util;
    using global::org.w3c.dom;
    using IKVM.Attributes;
    
    
    [Implements(new string[] {
                "dramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectTypeSupport"})]
    public interface IDomReader : IObjectTypeSupport
    {
        
        // Created once when the interface type initializes, this pairs the key DOM_READER with
        // this interface and the DomReaderObjectDescription class for the object factory.
        static readonly ObjectType OBJECT_FACTORY_OBJECT_TYPE = ObjectType.create("DOM_READER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDomReader).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.DomReaderObjectDescription).TypeHandle));

        void restart();

        void firstChild();

        string getName();

        string getAttributeString(string s);

        bool next();

        bool supportsRestart();

        bool hasChildren();

        void childrenCompleted();

        bool hasMoreElements();

        bool @remove();

        string getString();

        bool getBoolean();

        bool hasAttribute(string s);

        bool getAttributeBoolean(string s);

        void removeAttribute(string s);

        Node getCurrentNode();

        string toString(Node n);

        // Integer readers return long, so values beyond the int range still fit.
        long getAttributeInt(string s);

        long getInt();

        double getDouble();

        Date getCalendarDay();

        double getAttributeDouble(string s);

        bool supportsRemoval();

        void childrenCompleted(bool b);

        string getAttributeString(string s1, string s2);

        Date getAttributeDateTime(string s);

        Date getAttributeCalendarDay(string s);

        long getAttributeTimeSpan(string s);

        Date getDateTime();

        long getTimeSpan();

        IParameter getParameter();

        IParameterList getParameterList();
        
        [HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// This reads the interface field instead of calling create again, so both names refer
            /// to one ObjectType instance.
            /// </summary>
            public static readonly ObjectType OBJECT_FACTORY_OBJECT_TYPE = IDomReader.OBJECT_FACTORY_OBJECT_TYPE;
            private __Fields()
            {
            }
        }
    }
}
