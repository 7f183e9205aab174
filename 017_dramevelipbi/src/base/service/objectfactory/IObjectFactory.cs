/*
 * Core service for creating objects from string names, with overloads that also take an
 * ISessionAnchor and explicit constructor parameter classes and argument values. It also resolves
 * names to java.lang.Class and reports its groups, types, subtypes and class-name mappings. Change
 * listeners can be registered and removed. The two shared empty arrays are what a caller passes to
 * the parameter-class overloads when there are no constructor arguments.
 */
using System;
using System.Collections.Generic;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.service.objectfactory
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.ICoreService" })]
    public interface IObjectFactory : global::dramevel.ip.bi.@base.service.ICoreService
    {
        // Zero-length, so it holds no elements that could be changed, and one instance can be
        // shared by every caller that needs to pass "no parameter types".
        [global::IKVM.Attributes.SignatureAttribute("[Ljava/lang/Class<*>;")]
        public static readonly global::java.lang.Class[] EMPTY_CLASS_ARRAY = new global::java.lang.Class[0];

        // Zero-length argument array, the counterpart of EMPTY_CLASS_ARRAY for the argument-value
        // parameter.
        public static readonly object[] EMPTY_OBJECT_ARRAY = new object[0];

        object instantiateType(string s1, string s2);

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Class<*>;[Ljava/lang/Object;)Ljava/lang/Objec" +
            "t;")]
        object instantiateType(string s1, string s2, global::java.lang.Class[] carr, object[] oarr);

        // Marked obsolete. The overload that also takes an ISessionAnchor sits alongside it with
        // the same string parameter.
        [global::System.Obsolete]
        object instantiateObject(string s);

        object instantiateObject(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, string s);

        // Takes the same parameters as the session-anchored instantiateObject overload and also
        // returns object.
        object instantiateObjectIfPossible(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, string s);

        // Obsolete form of the session-anchored overload that takes parameter classes and argument
        // values.
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;[Ljava/lang/Class<*>;[Ljava/lang/Object;)Ljava/lang/Object;")]
        [global::System.Obsolete]
        object instantiateObject(string s, global::java.lang.Class[] carr, object[] oarr);

        // Session-anchored overload with explicit parameter classes and argument values. Pass
        // EMPTY_CLASS_ARRAY and EMPTY_OBJECT_ARRAY when there are none.
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/lang/String;[Ljava/lang/Class<*>;" +
            "[Ljava/lang/Object;)Ljava/lang/Object;")]
        object instantiateObject(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, string s, global::java.lang.Class[] carr, object[] oarr);

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/lang/String;[Ljava/lang/Class<*>;" +
            "[Ljava/lang/Object;)Ljava/lang/Object;")]
        object instantiateObjectIfPossible(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, string s, global::java.lang.Class[] carr, object[] oarr);

        object instantiateObject(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription iod);

        // Differs from the IObjectDescription overload above by taking an extra flag and returning
        // IObjectTypeSupport instead of object.
        global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport instantiateObject(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription iod, bool b);

        // The signature attribute declares a type parameter A, bound by the Class argument. Java
        // callers therefore see the result typed as A, while .NET callers receive object and must
        // cast it.
        [global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/lang/Class<" +
            "+TA;>;)TA;")]
        object instantiateObject(global::dramevel.ip.bi.@base.service.session.ISessionAnchor isa, global::java.lang.Class c);

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/lang/Class<*>;")]
        global::java.lang.Class getClass(string s);

        // Unlike getClass, this method declares java.lang.ClassNotFoundException through
        // ThrowsAttribute. getClass declares no checked exception.
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/lang/Class<*>;")]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.ClassNotFoundException" })]
        global::java.lang.Class getClassOrException(string s);

        global::dramevel.ip.bi.@base.parameter.IParameterList getGroup(string s);

        string[] getGroups();

        string[] getTypes(string s);

        string[] getSubtypes(string s1, string s2);

        string getClassName(string s1, string s2);

        // Per the signature attribute, the result is a java.util.Map from String to String.
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String" +
            ";>;")]
        global::java.util.Map getClassNames(string s1, string s2);

        // Three-string form of getClassName. getClassNames likewise comes in two-string and
        // three-string forms.
        string getClassName(string s1, string s2, string s3);

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map<Ljava/lang/String;" +
            "Ljava/lang/String;>;")]
        global::java.util.Map getClassNames(string s1, string s2, string s3);

        void registerChangeListener(global::dramevel.ip.bi.@base.service.objectfactory.IChangeListener icl);

        void unregisterChangeListener(global::dramevel.ip.bi.@base.service.objectfactory.IChangeListener icl);

        // Returns a java.util.List of Object for the given session anchor and string.
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/lang/String;)Ljava/util/List<Ljav" +
            "a/lang/Object;>;")]
        global::java.util.List instantiateObjectsForGroup(dramevel.ip.bi.@base.service.session.ISessionAnchor isa, string s);

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Both __Fields arrays are the same instances as the interface constants, not new
            /// empty arrays.
            /// </summary>
            public static readonly global::java.lang.Class[] EMPTY_CLASS_ARRAY = global::dramevel.ip.bi.@base.service.objectfactory.IObjectFactory.EMPTY_CLASS_ARRAY;

            public static readonly object[] EMPTY_OBJECT_ARRAY = global::dramevel.ip.bi.@base.service.objectfactory.IObjectFactory.EMPTY_OBJECT_ARRAY;
            
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
