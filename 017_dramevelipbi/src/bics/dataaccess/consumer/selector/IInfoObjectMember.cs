/*
 * Declares one member of an info object. It can be read as strings through getValue and
 * getBaseValue for a Presentation with an optional PresentationType, as typed values through the
 * int, long, double, date, time span and boolean getters, and as display text. A member leads to
 * its info object and to attribute members. It can produce an ISingleMember selection and can
 * report, as an IntersectionType, how it lies within a selection component. The three MemberType
 * constants are copied into the nested __Fields class by its static constructor.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector {
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled", "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.base.application.rri.ISender"})]
    public interface IInfoObjectMember : dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.rri.ISender {
        // The TYPE constants are values of the MemberType that getType returns.
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_MEMBER;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_SINGLE_MEMBER_EXIT;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_MEMBER_EXITS;
        string getGlobalMemberIdentifier();
        dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();
        bool isPermaObject();
        string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType();
        // Marked obsolete; getGlobalMemberIdentifier is the other identifier getter on this
        // interface.
        [Obsolete]
        string getMemberIdentifier();
        string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
        string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
        int getInt();
        long getLong();
        double getDouble();
        java.util.Date getDate();
        long getTimeSpan();
        bool getBoolean();
        IAttributeMember getAttributeMember(IAttribute ia);
        IInfoObject getInfoObject();
        string getDisplayString();
        string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
        string getDisplayString(bool b);
        string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt, bool b);
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember createSelection();
        // One overload takes a selection component and a string; the next one takes the component
        // alone.
        dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, string s);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
        // Marked obsolete; getPermaObject has the same return type and no obsolete mark.
        [Obsolete]
        IInfoObjectMember retrievePermaObject();
        IInfoObjectMember getPermaObject();
        // Paired with getInputStringForSelection, which returns the string this check refers to.
        bool hasInputStringForSelection();
        string getInputStringForSelection();
        [HideFromJava]
        public sealed class __Fields {
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_MEMBER;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_SINGLE_MEMBER_EXIT;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_MEMBER_EXITS;
            private __Fields() {
            }
            /// <summary>
            /// Runs before __Fields is first used and copies the three MemberType references from
            /// the interface.
            /// </summary>
            static __Fields() {
                TYPE_MEMBER = IInfoObjectMember.TYPE_MEMBER;
                TYPE_SINGLE_MEMBER_EXIT = IInfoObjectMember.TYPE_SINGLE_MEMBER_EXIT;
                TYPE_MEMBER_EXITS = IInfoObjectMember.TYPE_MEMBER_EXITS;
            }
        }
    }
}
