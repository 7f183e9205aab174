/*
 * A leaf node in the object-services provider tree that describes one data set tied to a
 * connection. The constructor stores six identifying strings, and the getters hand them back. Name
 * and technical name both come from publicId, and the alternative name comes from
 * publicUserFriendlyId. The node reports BOC_MODEL as both its type and its icon type. It never
 * has children: both getProviderChildren overloads return a copy of a shared empty array.
 * getAttributeValue turns an attribute type into a MokuSearchAttribute and looks it up in a lazily
 * built switch map to pick text or alternative name.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::IKVM.Attributes;
    using global::dramevel.ip.bi.@base.application;
    using global::dramevel.ip.bi.bics.objectservices.generic;
    using global::dramevel.ip.bi.bics.objectservices.provider;
    using global::dramevel.ip.bi.bics.poly.api.id;
    using global::dramevel.ip.bi.bics.poly.api.query;
    using global::dramevel.ip.bi.bics.poly.api.response.querySetup;
    using global::ikvm.runtime;
    
    [Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode", "dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData" })]
    public class MokuDataSetNode : OsProviderNode, IOsProviderNode, IPolyQueryMetaData
    {
        // Class-initialisation hook; calling it makes the static setup of this class run first.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void gnu()
        {
        }

        // A shared zero-length array, set once by the static constructor and only ever cloned,
        // never handed out directly.
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static MokuDataSetNode[] EMPTY_ARRAY;

        [LineNumberTable(new byte[] { 159, 171, 105, 103, 103, 104, 104, 104, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuDataSetNode(IApplicationBase applicationBase, string id, string fullyQualifiedId, string publicId, string publicUserFriendlyId, string text, string connectionId)
            : base(applicationBase)
        {
            this.id = id;
            this.fullyQualifiedId = fullyQualifiedId;
            this.publicId = publicId;
            this.publicUserFriendlyId = publicUserFriendlyId;
            this.connectionId = connectionId;
            this.text = text;
        }
        public override string getName()
        {
            // getTechnicalName also calls this method, so both names follow publicId.
            return this.publicId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(75)]
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes)
        {
            // leafTypes is ignored. Cloning gives each caller its own empty array, and array
            // covariance makes the cast to IOsProviderNode[] valid.
            MokuDataSetNode[] array = EMPTY_ARRAY;
            object array2 = global::java.lang.Object.instancehelper_clone((object)array);
            return (IOsProviderNode[])array2;
        }

        [LineNumberTable(85)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override OsNodeType getType()
        {
            OsNodeType result = OsNodeTypeLeaf.BOC_MODEL;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 45, 159, 6, 137, 137 })]
        public override object getAttributeValue(OsAttributeType attributeType)
        {
            // Example: TITLE maps to slot 1 and returns getText, and NAME maps to slot 2 and
            // returns getAlternativeName. Any other attribute finds 0 in the map and returns an
            // empty string.
            switch (getSearchAttributeSwitchMap()[MokuSearchAttribute.of(attributeType).ordinal()])
            {
                case 2:
                    return getAlternativeName();
                case 1:
                    return getText();
            }
            return "";
        }


        public override string getAlternativeName()
        {
            // Public user-friendly id, also returned by getAttributeValue for the NAME attribute.
            return this.publicUserFriendlyId;
        }

        public override string getText()
        {
            // Display text, also returned by getAttributeValue for the TITLE attribute.
            return this.text;
        }

        
        [LineNumberTable(24)]
        static MokuDataSetNode()
        {
            // Runs once before first use of the class, so EMPTY_ARRAY is set before any
            // getProviderChildren call.
            EMPTY_ARRAY = new MokuDataSetNode[0];
        }

        public virtual string getFullyQualifiedId()
        {
            return this.fullyQualifiedId;
        }

        public override string getId()
        {
            return this.id;
        }

        [LineNumberTable(60)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getTechnicalName()
        {
            string result = this.getName();
            return result;
        }

        public virtual string getConnectionId()
        {
            // The connection id exactly as passed to the constructor.
            return this.connectionId;
        }

        [LineNumberTable(80)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
        {
            // displayMode is ignored, so the result is the same empty copy as the one-argument
            // overload.
            IOsProviderNode[] array = this.getProviderChildren(leafTypes);
            return array;
        }

        [LineNumberTable(90)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override OsNodeType getIconType()
        {
            // The icon type always matches getType, so it is BOC_MODEL.
            OsNodeType type = this.getType();
            return type;
        }

        [Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        [LineNumberTable(12)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] getSearchAttributeSwitchMap()
        {
            // Built on first call and cached afterwards. The array is sized to the number of
            // MokuSearchAttribute constants, and its slots default to 0, which getAttributeValue
            // treats as "no match". Each entry is set inside its own try, so if a constant is
            // missing at run time (NoSuchFieldError), only that slot stays 0. There is no locking,
            // so two first calls may each build an equal map, and the last write is kept.
            int[] switchMap = searchAttributeSwitchMap;
            if (switchMap != null) { return switchMap; }
            int[] map = new int[MokuSearchAttribute.values().Length];
            
            try
            {
                map[MokuSearchAttribute.NAME.ordinal()] = 2;
            }
            catch (global::java.lang.NoSuchFieldError)
            {
            }
            try
            {
                map[MokuSearchAttribute.TITLE.ordinal()] = 1;
            }
            catch (global::java.lang.NoSuchFieldError)
            {
            }
            // Stores and returns the map in one step, so later calls take the early return.
            return searchAttributeSwitchMap = map;
        }


        // All six string fields are assigned only in the constructor and never changed afterwards.
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string id;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string fullyQualifiedId;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string publicId;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string publicUserFriendlyId;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string connectionId;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string text;

        // Null until the first getSearchAttributeSwitchMap call fills it.
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        private static int[] searchAttributeSwitchMap;

    }
}
