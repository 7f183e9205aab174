/*
 * Serializes a list of hierarchy delta drills into a JSON array for a request, as a Java-style
 * enum whose single constant serves as the shared instance. newJson walks the drills in list order
 * and emits one object per drill. Each object holds the drill member, any context members, a fixed
 * expanded state and the drill level. The static constructor creates the constant, and values,
 * valueOf and the object-typed newJson overload provide the usual enum lookups and the untyped
 * entry point of the template interface.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synchronized | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryHierar" +
              "chyNavigations;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateAr" +
              "ray<Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrill;" +
              ">;>;")]
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray" })]
    public sealed class InaReqFactoryHierarchyNavigations : java.lang.Enum, IInaReqTemplateArray, IInaReqTemplate, IInaReqTemplateBase
    {
        // The only constant, assigned once by the static constructor.
        internal static InaReqFactoryHierarchyNavigations instance;

        // Backing array for values(); it is never handed out directly.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaReqFactoryHierarchyNavigations[] valuesArray;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void initializeClass()
        {
        }

        public static InaReqFactoryHierarchyNavigations INSTANCE
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get { return InaReqFactoryHierarchyNavigations.instance; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 160, 134, 120, 134, 135, 104, 116, 148, 135, 127, 1, 103, 116, 116, 234, 
            60, 233, 71, 108, 142, 110, 113, 146, 232, 39, 235, 92 })]
        [Signature(
            "(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrill;>;)Lcom/sap/ip/bi/b" +
            "ics/json/api/IJsonArray;")]
        public IJsonArray newJson(List deltaDrills)
        {
            // An empty drill list yields an empty array.
            var jsonArray = InaReqJsonServiceFactory.newJsonArray();
            var iterator = deltaDrills.iterator();

            while (iterator.hasNext())
            {
                var inaDeltaDrill = (IInaDeltaDrill)iterator.next();
                var jsonObject = InaReqJsonServiceFactory.newJsonObject();
                var jsonObject2 = InaReqJsonServiceFactory.newJsonObject();
                var inaDeltaDrillMember = inaDeltaDrill.getMember();

                // DrillMember carries the drilled member's field name and member name.
                jsonObject2.put("FieldName", inaDeltaDrillMember.getFieldName());
                jsonObject2.put("Member", inaDeltaDrillMember.getMemberName());

                var jsonArray2 = InaReqJsonServiceFactory.newJsonArray();
                var iterator2 = inaDeltaDrill.getContextMembers().iterator();

                // Context members keep their list order inside DrillContextMembers.
                while (iterator2.hasNext())
                {
                    var inaDeltaDrillMember2 = (IInaDeltaDrillMember)iterator2.next();
                    var jsonObject3 = InaReqJsonServiceFactory.newJsonObject();

                    jsonObject3.put("FieldName", inaDeltaDrillMember2.getFieldName());
                    jsonObject3.put("Member", inaDeltaDrillMember2.getMemberName());
                    jsonArray2.put(jsonObject3);
                }

                // The DrillContextMembers key is left out entirely when a drill has no context
                // members, rather than being written as an empty array.
                if (jsonArray2.length() != 0)
                {
                    jsonObject.put("DrillContextMembers", jsonArray2);
                }

                jsonObject.put("DrillMember", jsonObject2);
                // Every drill is written with the state Expanded; no other state is produced here.
                jsonObject.put("DrillState", "Expanded");
                jsonObject.put("DrillLevel", inaDeltaDrill.getDrillLevel());
                jsonArray.put(jsonObject);
            }

            return jsonArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(13)]
        private InaReqFactoryHierarchyNavigations(string text1, int num)
            : base(text1, num)
        {
            GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] { 159, 156, 48 })]
        static InaReqFactoryHierarchyNavigations()
        {
            // instance must be assigned before valuesArray is built, because the array reads it
            // through the INSTANCE property; in the reverse order the array would hold null.
            instance = new InaReqFactoryHierarchyNavigations("INSTANCE", 0);
            InaReqFactoryHierarchyNavigations.valuesArray = new InaReqFactoryHierarchyNavigations[]
            {
                INSTANCE
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static InaReqFactoryHierarchyNavigations[] values()
        {
            // Returns a fresh copy, so callers cannot replace the constant inside valuesArray.
            var array = InaReqFactoryHierarchyNavigations.valuesArray;
            var array2 = array;
            int start = 0;
            int length;
            var array3 = new InaReqFactoryHierarchyNavigations[length = array2.Length];
            var result = array3;

            java.lang.System2.arraycopy(array, start, array3, 0, length);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static InaReqFactoryHierarchyNavigations valueOf(string s)
        {
            // Looks the name up through java.lang.Enum.valueOf; only INSTANCE matches, and an
            // unknown name makes that call throw IllegalArgumentException.
            return (InaReqFactoryHierarchyNavigations)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactoryHierarchyNavigations).TypeHandle), s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public object newJson(object o)
        {
            // Untyped bridge for the template interface. The argument must be a java.util.List of
            // IInaDeltaDrill items, because this cast and the one in the typed overload fail
            // otherwise.
            return this.newJson((List)o);
        }

        [HideFromJava]
        [Serializable]
        public enum __Enum
        {
            /// <summary>
            /// .NET-side mirror of the constant, with the same single name.
            /// </summary>
            INSTANCE
        }
    }
}
