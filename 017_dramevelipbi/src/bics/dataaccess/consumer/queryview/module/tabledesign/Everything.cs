/*
 * Gathers several small types from a reporting data-access layer, linked only by the namespaces
 * they share. A table-design matrix interface offers point, line and text access, and its nested
 * five-value enum selects what the text form of the grid shows. Plain holders store master-data
 * start-up flags and wrap named fields of a remote-call structure. A metadata dimension builds its
 * characteristic list once, on first request, by looking up each provider characteristic by name
 * through a selector. A selection accessor walks a shared member table as a cursor and hands each
 * matching row to an info object. The remaining types hold localization keys, a folded member
 * whose count serves as its id and name suffix, two service descriptions, and one enum constant
 * with its own behavior.
 */
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{

    /// <summary>
    /// Matrix view of a table design, which adds point, line and text access on top of the grid
    /// matrix and address manager contracts it extends.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.application.display.matrix.IMxGridMatrix", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager" })]
    public interface ITableDesignMatrix : dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridDimension, ITableDesignAddressManager
    {
        // Returns the point at column x and row y. The variant that follows takes the same
        // coordinates but returns the point together with its presentation.
        ITableDesignPoint getPoint(int x, int y);
        ITableDesignPoint getPointWithPresentation(int x, int y);
        // Returns one whole row or column, chosen by the axis, at the given index.
        ITableDesignLine getLine(TdAxis axis, int index);
        // These three overloads turn the matrix into text in the given special mode: for the whole
        // grid, for one index, or for the single cell at x and y.
        string toString(ITableDesignMatrix.TdSpecialGridMode mode);
        string toString(ITableDesignMatrix.TdSpecialGridMode mode, int index);
        string toString(ITableDesignMatrix.TdSpecialGridMode mode, int x, int y);

        // Java-style enum with five constants, one per kind of content the toString overloads can
        // render. Each constant is a single shared instance, so constants can be compared by
        // reference.
        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
        [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignMatrix$TdSpecialGridMode;>;")]
        [SourceFile("ITableDesignMatrix.java")]
        public sealed class TdSpecialGridMode : java.lang.Enum
        {
            /// <summary>
            /// Backing fields for the public properties. The static constructor sets them once, and
            /// their declaration order here differs from their ordinal order.
            /// </summary>
            internal static ITableDesignMatrix.TdSpecialGridMode cellStyle;
            internal static ITableDesignMatrix.TdSpecialGridMode cellText;
            internal static ITableDesignMatrix.TdSpecialGridMode cellTextNoRepeat;
            internal static ITableDesignMatrix.TdSpecialGridMode formula;
            internal static ITableDesignMatrix.TdSpecialGridMode isVirtual;
            /// <summary>
            /// Holds the constants in ordinal order. values() hands out copies of it, so this array
            /// is never exposed directly.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
            private static ITableDesignMatrix.TdSpecialGridMode[] allValues;

            /// <summary>
            /// Has an empty body. Calling it still forces the static constructor to run first, so
            /// every constant is assigned before any other use of the type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName()]
            public static void ensureInitialized() { }

            /// <summary>
            /// Builds and returns a fresh copy of allValues on every call, so a caller that
            /// overwrites an element of the result cannot change the constants other callers see.
            /// With five constants, each call allocates a new five-element array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(1)]
            public static ITableDesignMatrix.TdSpecialGridMode[] values()
            {
                ITableDesignMatrix.TdSpecialGridMode[] source = ITableDesignMatrix.TdSpecialGridMode.allValues;
                int length = source.Length;
                ITableDesignMatrix.TdSpecialGridMode[] copy = new ITableDesignMatrix.TdSpecialGridMode[length];
                java.lang.System2.arraycopy((object)source, 0, (object)copy, 0, length);
                return copy;
            }

            public static ITableDesignMatrix.TdSpecialGridMode CELL_STYLE
            {
                [HideFromJava]
                [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return ITableDesignMatrix.TdSpecialGridMode.cellStyle;
                }
            }

            public static ITableDesignMatrix.TdSpecialGridMode CELL_TEXT
            {
                [HideFromJava]
                [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return ITableDesignMatrix.TdSpecialGridMode.cellText;
                }
            }

            public static ITableDesignMatrix.TdSpecialGridMode CELL_TEXT_NO_REPEAT
            {
                [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                [HideFromJava]
                get
                {
                    return ITableDesignMatrix.TdSpecialGridMode.cellTextNoRepeat;
                }
            }

            public static ITableDesignMatrix.TdSpecialGridMode FORMULA
            {
                [HideFromJava]
                [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return ITableDesignMatrix.TdSpecialGridMode.formula;
                }
            }

            public static ITableDesignMatrix.TdSpecialGridMode IS_VIRTUAL
            {
                [HideFromJava]
                [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return ITableDesignMatrix.TdSpecialGridMode.isVirtual;
                }
            }
            /// <summary>
            /// Private, so the five instances made in the static constructor are the only ones that
            /// can exist. The name and ordinal are passed up to java.lang.Enum, which supplies
            /// name() and ordinal().
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(54)]
            private TdSpecialGridMode(string name, int ordinal) : base(name, ordinal)
            {
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Ordinals follow creation order: CELL_TEXT 0, CELL_TEXT_NO_REPEAT 1, CELL_STYLE 2,
            /// IS_VIRTUAL 3, FORMULA 4. allValues is built last because it reads the properties,
            /// and moving it above the assignments would fill it with nulls.
            /// </summary>
            [LineNumberTable(new byte[] { (byte)5, (byte)171, (byte)101, (byte)171, (byte)101, (byte)171, (byte)101, (byte)171, (byte)101, (byte)171, (byte)229, (byte)44 })]
            static TdSpecialGridMode()
            {
                ITableDesignMatrix.TdSpecialGridMode.cellText = new ITableDesignMatrix.TdSpecialGridMode("CELL_TEXT", 0);
                ITableDesignMatrix.TdSpecialGridMode.cellTextNoRepeat = new ITableDesignMatrix.TdSpecialGridMode("CELL_TEXT_NO_REPEAT", 1);
                ITableDesignMatrix.TdSpecialGridMode.cellStyle = new ITableDesignMatrix.TdSpecialGridMode("CELL_STYLE", 2);
                ITableDesignMatrix.TdSpecialGridMode.isVirtual = new ITableDesignMatrix.TdSpecialGridMode("IS_VIRTUAL", 3);
                ITableDesignMatrix.TdSpecialGridMode.formula = new ITableDesignMatrix.TdSpecialGridMode("FORMULA", 4);
                ITableDesignMatrix.TdSpecialGridMode.allValues = new ITableDesignMatrix.TdSpecialGridMode[]
                {
                    CELL_TEXT,
                    CELL_TEXT_NO_REPEAT,
                    CELL_STYLE,
                    IS_VIRTUAL,
                    FORMULA
                };
            }

            /// <summary>
            /// Resolves a constant by its exact name through java.lang.Enum.valueOf on this type's
            /// class. For example, "FORMULA" yields the FORMULA constant, while a name that matches
            /// no constant makes Enum.valueOf throw IllegalArgumentException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(1)]
            public static ITableDesignMatrix.TdSpecialGridMode valueOf(string s)
            {
                return (ITableDesignMatrix.TdSpecialGridMode)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITableDesignMatrix.TdSpecialGridMode).TypeHandle), s);
            }

            /// <summary>
            /// Mirrors the constants as a .NET enum with the same names and ordinals. Keep it in
            /// step with the static constructor if a constant is added or reordered.
            /// </summary>
            [Serializable]
            [HideFromJava]
            public enum __Enum
            {
                CELL_TEXT = 0,
                CELL_TEXT_NO_REPEAT = 1,
                CELL_STYLE = 2,
                IS_VIRTUAL = 3,
                FORMULA = 4
            }
        }
    }
}

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{

    /// <summary>
    /// Mutable settings bag for master-data initialization: five boolean flags plus a name/value
    /// table, each with a getter and a setter. The flags default to false and the table to null
    /// until a setter runs.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterInitParams" })]
    public class OsMasterInitParams : java.lang.Object, IOsMasterInitParams
    {
        internal bool hasAttrib;
        internal bool hasAttribKey;
        internal bool keyNotTechname;
        internal bool showProperties;
        internal bool showTechname;
        // The setter stores the caller's array reference as is, so later changes the caller makes
        // to that array are seen here.
        internal IOsMasterNameValueTable[] nameValueTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(10)]
        public OsMasterInitParams()
        {
        }

        public virtual bool getHasAttrib()
        {
            return this.hasAttrib;
        }

        public virtual bool getHasAttribKey()
        {
            return this.hasAttribKey;
        }

        public virtual bool getKeyNotTechname()
        {
            return this.keyNotTechname;
        }

        public virtual bool getShowProperties()
        {
            return this.showProperties;
        }

        public virtual bool getShowTechname()
        {
            return this.showTechname;
        }

        public virtual void setHasAttrib(bool hasAttrib)
        {
            this.hasAttrib = hasAttrib;
        }

        public virtual void setHasAttribKey(bool hasAttribKey)
        {
            this.hasAttribKey = hasAttribKey;
        }

        public virtual void setKeyNotTechname(bool keyNotTechname)
        {
            this.keyNotTechname = keyNotTechname;
        }

        public virtual void setShowProperties(bool showProperties)
        {
            this.showProperties = showProperties;
        }

        public virtual void setShowTechname(bool showTechname)
        {
            this.showTechname = showTechname;
        }

        // Returns a clone of the stored array. Writing a new slot in the result does not reach the
        // stored array, but the element objects are shared because an array clone is shallow.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(118)]
        public virtual IOsMasterNameValueTable[] getNameValueTable()
        {
            return (IOsMasterNameValueTable[])(object)java.lang.Object.instancehelper_clone((object)this.nameValueTable);
        }

        public virtual void setNameValueTable(IOsMasterNameValueTable[] nameValueTable)
        {
            this.nameValueTable = nameValueTable;
        }
    }
}


namespace dramevel.ip.bi.@base.application.service.@base
{
    /// <summary>
    /// Abstract base that only forwards the service type to BaseServiceDescription. It adds no
    /// behavior, so subclasses supply everything else.
    /// </summary>
    public abstract class DefaultServiceDescription : BaseServiceDescription
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)159, (byte)159, (byte)103 })]
        protected internal DefaultServiceDescription(ServiceType serviceType) : base(serviceType)
        {
        }

    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{


    /// <summary>
    /// Consumer-side dimension metadata that adapts a provider dimension. Text, name and
    /// alternative name come straight from the provider, while characteristics are resolved through
    /// the selector.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdDimension" })]
    public class MdDimension : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdDimension, dramevel.ip.bi.@base.application.@base.IObject
    {

        // Selector and provider dimension are both null until setupDimension runs, and every
        // accessor below dereferences one of them.
        private dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector;

        private dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimension providerDimension;

        // Built lazily by getMdCharacteristics and then cached for the life of this object.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdCharacteristic;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableList characteristics;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(13)]
        public MdDimension() { }

        // Must be called before any other member, because getText, getName, the alternative-name
        // methods and getMdCharacteristics all depend on these two references.
        public virtual void setupDimension(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector,
            dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimension providerDim)
        {
            this.selector = selector;
            this.providerDimension = providerDim;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(59)]
        public virtual string getText()
        {
            return this.providerDimension.getText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(44)]
        public virtual string getName()
        {
            return this.providerDimension.getName();
        }

        // Builds the list only on the first call; each later call returns the same cached list and
        // does not look at the provider again. The list is created for the selector's session
        // anchor. If the provider returns null, the cached list stays empty. Otherwise each
        // provider characteristic is matched by name to the selector's characteristic and appended
        // in provider order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdCharacteristic;>;")]
        [LineNumberTable(new byte[] { (byte)159
        , (byte)170
        , (byte)107
        , (byte)118
        , (byte)108
        , (byte)102
        , (byte)120
        , (byte)103
        , (byte)110
        , (byte)238
        , (byte)61
        , (byte)232
        , (byte)71 })]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getMdCharacteristics()
        {
            if (this.characteristics == null)
            {
                // Assigned before the provider is read, so if the loop below throws partway
                // through, the field already holds a list and later calls return that partial list
                // without retrying.
                this.characteristics = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.selector.getSessionAnchor());
                dramevel.ip.bi.@base.application.@base.IUnmodifiableList providerCharacteristics = this.providerDimension.getMdCharacteristics();

                if (providerCharacteristics != null)
                {
                    java.util.Iterator characteristicsIt = providerCharacteristics.iterator();
                    while (characteristicsIt.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic providerCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic)(object)characteristicsIt.next();
                        string name = providerCharacteristic.getName();
                        // The selector's own characteristic object is added, not the provider one,
                        // so consumers get selector-level characteristics matched by name.
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = this.selector.getCharacteristic(name);
                        this.characteristics.@add((object)characteristic);
                    }
                }
            }
            return (dramevel.ip.bi.@base.application.@base.IModifiableList)this.characteristics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(49)]
        public virtual bool hasAlternativeName()
        {
            return this.providerDimension.hasAlternativeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(54)]
        public virtual string getAlternativeName()
        {
            return this.providerDimension.getAlternativeName();
        }

        // Formats as text followed by the bracketed name: a dimension with text "Region" and name
        // "REG" gives "Region[REG]". String.valueOf turns a null text into "null".
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(64)]
        public override string ToString()
        {
            return new java.lang.StringBuilder(java.lang.String.valueOf((object)this.getText())).append("[").append(this.getName()).append("]").ToString();
        }

        // Routes to getMdCharacteristics, so callers going through the unmodifiable-list signature
        // get the same cached list, not a separate copy.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getMdCharacteristics", "()Ldramevel.ip.bi.base.application.base.IUnmodifiableList;")]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getUnmodifiableMdCharacteristics()
        {
            return this.getMdCharacteristics();
        }

        // Explicit interface implementation that makes IMdDimension callers land on the same
        // lazily built list.
        [HideFromJava]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdDimension.getMdCharacteristics()
        {
            return this.getUnmodifiableMdCharacteristics();
        }
    }

}


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview

{
    /// <summary>
    /// Stands for a group of folded members of one characteristic. The count it is built with is
    /// its id, its name suffix and its display-text argument.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberFolded" })]
    public class QvCharacteristicMemberFolded : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.AbstractQvCharacteristicConsumerMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberFolded
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int memberCount;
        // getName builds its result from the same prefix, written out as a literal rather than
        // taken from this constant, so change both together.
        public const string BASE_KEY = "FOLDED_MEMBER_";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)159, (byte)155, (byte)105, (byte)103 })]
        public QvCharacteristicMemberFolded(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, int memberCount) : base(characteristic)
        {
            this.memberCount = memberCount;
        }

        public virtual int getMemberCount()
        {
            return this.memberCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(19)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
        {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FOLDED_MEMBER;
        }

        // Returns the member count itself, so two folded members of one characteristic built with
        // the same count share this id.
        public override int getInternalId()
        {
            return this.memberCount;
        }

        // Appends the count to the prefix: a count of 12 gives "FOLDED_MEMBER_12".
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(29)]
        public override string getName()
        {
            return new java.lang.StringBuilder().append("FOLDED_MEMBER_").append(this.memberCount).ToString();
        }

        // Looks up the "Folded_Members" text for this class through characteristic, query view,
        // application and localization service. The count is passed as the only format argument,
        // so a count of 12 fills the text's placeholder with 12.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(34)]
        public override string getText()
        {
            return (string)(object)this.getCharacteristic().getQueryView().getApplication().getLocalizationService()
                .getLocalizedString(this.getClass(), "Folded_Members", new object[1]
                {
                        (object)new java.lang.Integer(this.getMemberCount())
                });
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    /// <summary>
    /// Read-only view of business-object context that reads each value on demand from the given
    /// remote-call structure, caching nothing. Each getter returns whatever the named field holds
    /// at the time of the call.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext" })]
    public class ProviderBusinessObjectContext : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext
    {
        // Fixed at construction. The constructor is internal, so only code in this assembly can
        // create this context.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)159, (byte)161, (byte)104, (byte)103 })]
        internal ProviderBusinessObjectContext(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData)
        {
            this.metaData = metaData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(28)]
        public virtual string getName()
        {
            return this.metaData.getString("BO_NAME");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(36)]
        public virtual string getNamespace()
        {
            return this.metaData.getString("BO_NAMESPACE");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(44)]
        public virtual string getNodeName()
        {
            return this.metaData.getString("BON_NAME");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(52)]
        public virtual string getNodeNamespace()
        {
            return this.metaData.getString("BON_NAMESPACE");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(60)]
        public virtual string getCCTSName()
        {
            return this.metaData.getString("BON_CCTS_NAME");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(68)]
        public virtual string getCCTSNamespace()
        {
            return this.metaData.getString("BON_CCTS_NAMESPACE");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(76)]
        public virtual string getObjectBasedNavigationSystemAlias()
        {
            return this.metaData.getString("OBN_SYSTEM_ALIAS");
        }
    }

}


namespace dramevel.ip.bi.@base.application.service.version
{
    [Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/base/application/service/version/IVersionService;>;Lcom/sap/ip/bi/base/application/service/version/IVersionServiceDescription;")]
    [Implements(new string[] { "dramevel.ip.bi.base.application.service.version.IVersionServiceDescription" })]
    public class VersionServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription,IVersionServiceDescription
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)159, (byte)156, (byte)107 })]
        public VersionServiceDescription() : base(IVersionService.SERVICE_TYPE)
        {
        }

    }
}


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection
{
    /// <summary>
    /// Gives access to three remote-call tables: selections, members and member presentations.
    /// Selections are looked up by info object name, and member rows are matched by CHAR_ID to an
    /// info object's id.
    /// </summary>
    public class SelectionAccessor : java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selections;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable members;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable presentations;
        /// <summary>
        /// Both field accessors are created on the first fillMemberCache call that finds member
        /// rows and are then reused. They stay bound to the tables passed to the constructor.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor memberAccessor;
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor memberPresentationAccessor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)159, (byte)179, (byte)104, (byte)103, (byte)103, (byte)103 })]
        public SelectionAccessor(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selections, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable members, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable presentations)
        {
            this.selections = selections;
            this.members = members;
            this.presentations = presentations;
        }

        /// <summary>
        /// Hands every member row of one info object to it. The rows for one CHAR_ID must lie next
        /// to each other in the table, because the scan stops at the first row after the matching
        /// block. Example: with CHAR_IDs 4,9,9,9,2 and id 9, rows two to four are added and the
        /// scan ends at the row holding 2. If the table is null or empty, nothing happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)159, (byte)191, (byte)123, (byte)107, (byte)107, (byte)145, (byte)107, (byte)177, (byte)98, (byte)101, (byte)123, (byte)98, (byte)229, (byte)61, (byte)237, (byte)71, (byte)134, (byte)127, (byte)6, (byte)191, (byte)9 })]
        public virtual void fillMemberCache(ProviderInfoObject infoObject)
        {
            if (this.members != null && !((java.util.List)this.members).isEmpty())
            {
                // Resets the shared cursor, because an earlier call leaves it past the block it
                // consumed. Without the reset, ids whose rows come earlier in the table would
                // never be found.
                this.members.beforeFirstRow();
                if (this.memberAccessor == null)
                {
                    this.memberAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(this.members);
                }
                if (this.memberPresentationAccessor == null)
                {
                    this.memberPresentationAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(this.presentations);
                }
                bool found = false;
                // Linear search from the top, so each call costs up to one full pass over the
                // member table.
                while (this.members.nextRow())
                {
                    if (((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.members).getInt("CHAR_ID") == infoObject.getId())
                    {
                        found = true;
                        break;
                    }
                }
                // A do-while is used because the cursor already stands on the first matching row,
                // which must be added before the cursor moves on.
                if (found)
                {
                    do
                    {
                        // The member table is passed as its current row, along with the
                        // presentation table, a null hierarchy and the member-access presentation
                        // type. The info object reads the row's values during this call, before
                        // the cursor moves on.
                        infoObject.addMember((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy)null, this.memberAccessor, this.memberPresentationAccessor, (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)(object)this.members, this.presentations, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
                    }
                    while (this.members.nextRow() && ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.members).getInt("CHAR_ID") == infoObject.getId());
                }
            }
        }

        /// <summary>
        /// Reports whether the selections table has a row whose NAME equals the info object's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)31, (byte)119 })]
        public virtual bool hasSelection(ProviderInfoObject infoObject)
        {
            if ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow)this.selections.getTableRowByFieldValue("NAME", infoObject.getName()) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the nested SELECTION table of the row whose NAME matches the info object's name,
        /// or null when no such row exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { (byte)43, (byte)119, (byte)102, (byte)130 })]
        public virtual dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable getSelection(ProviderInfoObject infoObject)
        {
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = this.selections.getTableRowByFieldValue("NAME", infoObject.getName());
            if (row == null)
            {
                return null;
            }
            return (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)row).getTable("SELECTION");
        }

    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.visitor
{
    /// <summary>
    /// Holds the message keys used when checking formulas and structure members. Keys ending in
    /// _BOE are separate variants of their base key.
    /// </summary>
    public class Localization : java.lang.Object
    {
        /// <summary>
        /// Each key is a compile-time constant, so code in other assemblies keeps the old text
        /// until it is rebuilt after a value changes here.
        /// </summary>
        public const string _CIRCULAR_REFERENCE = "circular_reference";

        public const string _FORMULA_COULD_NOT_BE_REMOVED = "formula_could_not_be_removed";

        public const string _FORMULA_HAS_DEPENDENCIES = "formula_has_dependencies";

        public const string _FORMULA_OPERATOR_NOT_SUPPORTED = "formula_operator_not_supported";

        public const string _INVALID_EXPRESSION = "invalid_expression";

        public const string _INVALID_EXPRESSION_DETAIL = "invalid_expression_detail";

        public const string _INVALID_FORMULA = "invalid_formula";

        public const string _INVALID_NUMBER_FORMAT = "invalid_number_format";

        public const string _INVALID_STRUCTURE_MEMBER = "invalid_structure_member";

        public const string _INVALID_STRUCTURE_MEMBER_BOE = "invalid_structure_member_BOE";

        public const string _NO_DRILLDOWN_SUPPORT = "no_drilldown_support";

        public const string _NO_DRILLDOWN_SUPPORT_BOE = "no_drilldown_support_BOE";

        public const string _NO_HIERARCHY_ACTIVE = "no_hierarchy_active";

        public const string _NO_HIERARCHY_ASSIGNED = "no_hierarchy_assigned";

        public const string _NO_SORTING_SUPPORT = "no_sorting_support";

        public const string _NO_SORTING_SUPPORT_BOE = "no_sorting_support_BOE";

        public const string _PARSER_ERROR = "parser_error";

        public const string _SELF_REFERENCE = "self_reference";

        public const string _VALID_FORMULA = "valid_formula";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(7)]
        public Localization()
        {
        }

    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{


    /// <summary>
    /// The scaling-factor constant of TdCharacteristicSpecial, declared as its own subclass so that
    /// it can override behavior.
    /// </summary>
    [EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.TdCharacteristicSpecial", (string)null, (string)null)]
    [InnerClass(null, Modifiers.Enum)]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [SourceFile("TdCharacteristicSpecial.java")]
    internal sealed class ScalingFactorCharacteristicSpecial : TdCharacteristicSpecial
    {
        /// <summary>
        /// Has an empty body. Calling it runs this type's static constructor first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ensureInitialized() { }

        /// <summary>
        /// The name and ordinal pass to the base enum constructor, and the third argument is always
        /// null for this constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(82)]
        internal ScalingFactorCharacteristicSpecial(string name, int ordinal) : base(name, ordinal, (TdCharacteristicSpecial)null)
        {
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Identifies lines built from this constant as characteristic scaling-factor lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(85)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR;
        }

        /// <summary>
        /// Throws UnsupportedOperationException on every call, whatever matrixInformation holds, so
        /// code must not ask this constant for a characteristic index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(90)]
        public override int getCharacteristicIndex(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException());
        }

        [HideFromJava]
        static ScalingFactorCharacteristicSpecial()
        {
            TdCharacteristicSpecial.asu();
        }
    }
}
