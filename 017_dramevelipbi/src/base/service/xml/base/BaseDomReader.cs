/*
 * Reads a tree-shaped document through a cursor and turns node text, attribute text and nested
 * parameter elements into typed values and parameter lists. Subclasses supply the cursor
 * primitives: the current node's name, text and attributes, plus firstChild, next and
 * childrenCompleted to move down, sideways and back up. The concrete methods here use only those
 * primitives, so they all share the subclass's single cursor position. Every descent through
 * firstChild is paired with a later childrenCompleted, and a missing or unparsable value becomes
 * 0, false or null instead of an exception.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.service.xml.@base
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.xml.IDomReader" })]
    public abstract class BaseDomReader : dramevel.ip.bi.@base.service.session.impl.AbstractSessionBoundObject, IDomReader, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport
    {
        // getInt, getDouble, getBoolean, getDateTime, getCalendarDay and getTimeSpan all parse the
        // string this returns for the current node.
        [HideFromReflection]
        public abstract string getString();
        // The getAttribute* converters parse what this returns and treat a null result as an
        // absent attribute.
        [HideFromReflection]
        public abstract string getAttributeString(string p0);
        [HideFromReflection]
        public abstract string getName();
        [HideFromReflection]
        public abstract bool hasAttribute(string p0);
        [HideFromReflection]
        public abstract bool hasChildren();
        // getParameterList and getParameter call firstChild before reading children and
        // childrenCompleted after them, so an implementation must move the cursor down and back up
        // in matching pairs.
        [HideFromReflection]
        public abstract void firstChild();
        [HideFromReflection]
        public abstract void childrenCompleted();
        // getParameterList keeps reading entries until this returns false, so it must advance to
        // the next sibling and report whether one exists.
        [HideFromReflection]
        public abstract bool next();
        [HideFromReflection]
        public abstract bool isApplicable(dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription p0);
        [HideFromReflection]
        public abstract void initialization(dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription p0);
        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription getObjectDescription();
        [HideFromReflection]
        public abstract bool hasMoreElements();
        [HideFromReflection]
        public abstract void childrenCompleted(bool p0);
        [HideFromReflection]
        public abstract string getAttributeString(string p0, string p1);
        [HideFromReflection]
        public abstract bool supportsRestart();
        [HideFromReflection]
        public abstract void restart();
        [HideFromReflection]
        public abstract bool supportsRemoval();
        [HideFromReflection]
        public abstract bool remove();
        [HideFromReflection]
        public abstract void removeAttribute(string p0);
        [HideFromReflection]
        public abstract org.w3c.dom.Node getCurrentNode();
        [HideFromReflection]
        public abstract string toString(org.w3c.dom.Node p0);
        // Builds a list from the current node and its following siblings, recursing into any
        // children. If the current node is itself named "parameterList", the method first steps
        // into its children and steps back out at the end. An empty "parameterList" element
        // returns an empty list without moving the cursor. Otherwise the caller must already have
        // the cursor on the first entry, and the caller must restore the position afterwards.
        [LineNumberTable(new byte[] { 100, 108, 113, 102, 107, 102, 101, 226, 70, 103, 112, 140, 109, 99, 99, 112, 109, 117, 109, 131, 99, 112, 146, 99, 107, 102, 104, 166, 103, 110, 115, 101, 103, 106, 101, 171, 101, 110, 105, 137, 107, 102, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.@base.parameter.IParameterList getParameterList()
        {
            global::dramevel.ip.bi.@base.parameter.IParameterList list = global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList(this.getSessionAnchor());
            // Records whether this call stepped down, so that exactly one matching
            // childrenCompleted runs after the loop.
            bool reenter = global::java.lang.String.instancehelper_equals("parameterList", this.getName());
            if (reenter)
            {
                if (this.hasChildren())
                {
                    this.firstChild();
                }
                else
                {
                    return list;
                }
            }
            // The loop is do-while, so the entry under the cursor is always read before next() is
            // asked; at least one entry is produced.
            do
            {
                string name = this.getName();
                // A "param" element takes its parameter name from its "name" attribute; any other
                // element uses its own element name as the parameter name.
                if (global::java.lang.String.instancehelper_equals("param", name))
                {
                    name = this.getAttributeString("name");
                }
                // A missing or non-numeric "index" gives 0, and the long is narrowed to int, so
                // index="7" sets slot 7.
                int index = (int)getAttributeInt("index");
                string value = null;
                int isPath = 0;
                // "value" wins over "path" when both are present; only a "path" value marks the
                // parameter as a path.
                if (this.hasAttribute("value"))
                {
                    value = this.getAttributeString("value");
                }
                else if (this.hasAttribute("path"))
                {
                    value = this.getAttributeString("path");
                    isPath = 1;
                }
                global::dramevel.ip.bi.@base.parameter.ModificationType modificationType = null;
                if (this.hasAttribute("modification_type"))
                {
                    modificationType = ModificationType.convert(this.getAttributeString("modification_type"));
                }
                global::dramevel.ip.bi.@base.parameter.IParameterList childList = null;
                // The recursive call reads the children as their own list, and childrenCompleted
                // brings the cursor back to this entry before next() moves on.
                if (this.hasChildren())
                {
                    this.firstChild();
                    childList = this.getParameterList();
                    this.childrenCompleted();
                }
                if (childList == null)
                {
                    // A path flag or a modification type needs a full parameter object; a plain
                    // entry such as name "a", value "1", index 2 goes through the simpler
                    // list.set("a", "1", 2).
                    if ((isPath != 0) || (modificationType != null))
                    {
                        list.set(global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(name, value, modificationType, (isPath != 0)), index);
                    }
                    else if (value == null)
                    {
                        // The cast selects the string overload of set, so a name without any value
                        // is still stored.
                        list.set(name, (string)null, index);
                    }
                    else
                    {
                        list.set(name, value, index);
                    }
                }
                else
                {
                    // An entry with children always becomes a parameter object, so that the child
                    // list can be attached to it.
                    global::dramevel.ip.bi.@base.parameter.IParameter newParameter = global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(name, value, modificationType, (isPath != 0));
                    newParameter.setChildList(childList);
                    list.set(newParameter, index);
                }
            }
            while (this.next());
            if (reenter)
            {
                this.childrenCompleted();
            }
            return list;
        }

        // Reads an attribute as a long. Null, an empty string or text that Long.parseLong rejects
        // all give 0: "12" gives 12, while "1.5" and "abc" give 0.
        [LineNumberTable(new byte[] { 160, 141, 104, 113, 163, 127, 15, 129 }), MethodImpl(MethodImplOptions.NoInlining)]
        public long getAttributeInt(string name)
        {
            string str = this.getAttributeString(name);
            if (str == null || global::java.lang.String.instancehelper_length(str) == 0)
            {
                return 0L;
            }
            try
            {
                return global::java.lang.Long.parseLong(str);
            }
            catch (global::java.lang.NumberFormatException)
            {
                return 0L;
            }
        }

        [LineNumberTable((ushort)18), MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDomReader() { }

        // The node text goes to TimeUtils.stringToCalendarDay as is, with no null check made here.
        [LineNumberTable((ushort)25), MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.Date getCalendarDay()
        {
            return global::dramevel.ip.bi.util.TimeUtils.stringToCalendarDay(this.getString());
        }

        [LineNumberTable((ushort)33), MethodImpl(MethodImplOptions.NoInlining)]
        public long getTimeSpan()
        {
            return global::dramevel.ip.bi.util.TimeUtils.stringToTimeSpan(this.getString());
        }

        // Only the exact, case-sensitive strings "true" and "X" give true. Null, "false", "TRUE",
        // "x", "1" and any other text give false.
        [LineNumberTable(new byte[] { 159, 183, 103, 118, 130, 112, 130, 112, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public bool getBoolean()
        {
            string str = this.getString();
            if (str == null || global::java.lang.String.instancehelper_equals("false", str))
            {
                return false;
            }
            if (global::java.lang.String.instancehelper_equals("true", str))
            {
                return true;
            }
            if (global::java.lang.String.instancehelper_equals("X", str))
            {
                return true;
            }
            return false;
        }

        // Empty, null or unparsable text gives 0.0: "2.5" gives 2.5, and "abc" gives 0.0.
        [LineNumberTable(new byte[] { 9, 103, 113, 166, 127, 15, 129 }), MethodImpl(MethodImplOptions.NoInlining)]
        public double getDouble()
        {
            string str = this.getString();
            if (str == null || global::java.lang.String.instancehelper_length(str) == 0)
            {
                return 0F;
            }
            try
            {
                return global::java.lang.Double.parseDouble(str);
            }
            catch (global::java.lang.NumberFormatException)
            {
                return 0F;
            }
        }

        [LineNumberTable(new byte[] { 26, 104, 113, 166, 127, 15, 129 }), MethodImpl(MethodImplOptions.NoInlining)]
        public double getAttributeDouble(string name)
        {
            string str = this.getAttributeString(name);
            if (str == null || global::java.lang.String.instancehelper_length(str) == 0)
            {
                return 0F;
            }
            try
            {
                return global::java.lang.Double.parseDouble(str);
            }
            catch (global::java.lang.NumberFormatException)
            {
                return 0F;
            }
        }

        // Only null is screened out here and returns null; an empty string is still passed to
        // TimeUtils.stringToCalendarDay.
        [LineNumberTable(new byte[] { 43, 104, 102, 137 }), MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.Date getAttributeCalendarDay(string name)
        {
            string str = this.getAttributeString(name);
            return (str == null) ? null : global::dramevel.ip.bi.util.TimeUtils.stringToCalendarDay(str);
        }

        // Unlike the calendar-day and date-time readers, this one also maps an empty string to 0
        // without calling TimeUtils.
        [LineNumberTable(new byte[] { 55, 104, 113, 137 }), MethodImpl(MethodImplOptions.NoInlining)]
        public long getAttributeTimeSpan(string name)
        {
            string str = this.getAttributeString(name);
            return (str == null || global::java.lang.String.instancehelper_length(str) == 0) ? 0L : global::dramevel.ip.bi.util.TimeUtils.stringToTimeSpan(str);
        }

        // Builds a single parameter for the node under the cursor, using the same name, value,
        // path and modification-type rules as getParameterList. It reads no "index", and it always
        // creates a parameter object through the factory. Any children are read as a nested list
        // between firstChild and childrenCompleted, so the cursor ends on the same node.
        [LineNumberTable(new byte[] { 67, 103, 112, 172, 98, 98, 112, 108, 117, 108, 130, 98, 112, 177, 107, 107, 102, 104, 102, 137 }), MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.@base.parameter.IParameter getParameter()
        {
            string name = this.getName();
            if (global::java.lang.String.instancehelper_equals("param", name))
            {
                name = this.getAttributeString("name");
            }
            string value = null;
            int isPath = 0;
            if (this.hasAttribute("value"))
            {
                value = this.getAttributeString("value");
            }
            else if (this.hasAttribute("path"))
            {
                value = this.getAttributeString("path");
                isPath = 1;
            }
            global::dramevel.ip.bi.@base.parameter.ModificationType modificationType = null;
            if (this.hasAttribute("modification_type"))
            {
                modificationType = global::dramevel.ip.bi.@base.parameter.ModificationType.convert(this.getAttributeString("modification_type"));
            }
            global::dramevel.ip.bi.@base.parameter.IParameter result = global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(name, value, modificationType, isPath != 0);
            if (this.hasChildren())
            {
                this.firstChild();
                global::dramevel.ip.bi.@base.parameter.IParameterList childList = this.getParameterList();
                this.childrenCompleted();
                result.setChildList(childList);
            }
            return result;
        }

        // Uses the same rule as getBoolean, applied to an attribute: only "true" or "X" give true,
        // and a missing attribute gives false.
        [LineNumberTable(new byte[] { 160, 99, 104, 118, 130, 112, 130, 112, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public bool getAttributeBoolean(string name)
        {
            string str = this.getAttributeString(name);
            if (str == null || global::java.lang.String.instancehelper_equals("false", str))
            {
                return false;
            }
            if (global::java.lang.String.instancehelper_equals("true", str))
            {
                return true;
            }
            if (global::java.lang.String.instancehelper_equals("X", str))
            {
                return true;
            }
            return false;
        }

        // A missing attribute returns null; any other text, including an empty string, is
        // converted by TimeUtils.stringToDateTime.
        [LineNumberTable(new byte[] { 160, 117, 104, 102, 137 }), MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.Date getAttributeDateTime(string name)
        {
            string str = this.getAttributeString(name);
            return (str == null) ? null : global::dramevel.ip.bi.util.TimeUtils.stringToDateTime(str);
        }

        [LineNumberTable(new byte[] { 160, 129, 103, 102, 137 }), MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.Date getDateTime()
        {
            string str = this.getString();
            return (str == null) ? null : global::dramevel.ip.bi.util.TimeUtils.stringToDateTime(str);
        }

        // Uses the same parsing rule as getAttributeInt, applied to the node text instead of an
        // attribute.
        [LineNumberTable(new byte[] { 160, 158, 103, 113, 163, 127, 15, 129 }), MethodImpl(MethodImplOptions.NoInlining)]
        public long getInt()
        {
            string str = this.getString();
            if (str == null || global::java.lang.String.instancehelper_length(str) == 0)
            {
                return 0L;
            }
            try
            {
                return global::java.lang.Long.parseLong(str);
            }
            catch (global::java.lang.NumberFormatException)
            {
                return 0L;
            }
        }
    }
}
