/*
 * Exposes the design-time metadata of a query (name, texts, authors, creation and change
 * timestamps, due date, info provider and characteristics) from one remote function call. The
 * constructor runs BICS_PROV_GET_DESIGN_TIME_INFO once, and every getter afterwards reads only its
 * stored exporting parameters. Scalar getters read the QUERY_PROPERTIES substructure on each call.
 * The characteristic lists and the info provider object are built on first request and then cached
 * in fields, so later calls return the same instances.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.designtimeinfo;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.km.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo"
    })]
    public class ProviderDesignTimeInfo : java.lang.Object, IDesignTimeInfo, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.IObject
    {
        // Already-executed function whose exporting parameters both characteristic getters scan
        // again when they first build their lists.
        protected internal IRfcFunction designTimeInfoFunction;

        // QUERY_PROPERTIES substructure kept from the constructor; every scalar getter reads its
        // fields from here.
        protected internal IRfcStructure metaQueryProperties;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ProviderSelectionObject m_selectionObject;

        // Lazy cache that stays null until getCharacteristics first runs and holds the locked list
        // after that.
        private IUnmodifiableList characteristics;

        // Lazy cache for the navigation-only subset; it is filled on its own, separately from the
        // full list.
        private IUnmodifiableList selectableCharacteristics;

        // Built on first getInfoProvider call and reused afterwards.
        private ProviderMetaObject infoProvider;

        [LineNumberTable(new byte[]
        {
            159, 189, 104, 103, 118, 108,
            127, 6
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderDesignTimeInfo(ProviderSelectionObject selectionObject)
        {
            m_selectionObject = selectionObject;
            // The remote call happens inside the constructor, so creating this object already
            // costs a round trip, and any error from creating or executing the function comes out
            // of the constructor.
            designTimeInfoFunction = selectionObject.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_DESIGN_TIME_INFO");
            designTimeInfoFunction.execute();
            metaQueryProperties = designTimeInfoFunction.getExportingParameters().getStructure("E_SX_META_DATA").getStructure("QUERY_PROPERTIES");
        }

        [LineNumberTable(55)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getApplication()
        {
            return m_selectionObject.getSessionAnchor();
        }

        [LineNumberTable(new byte[]
        {
            13, 107, 108, 118, 108, 102,
            101, 45, 168, 103, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getCharacteristics()
        {
            // The list is built only once, so a second call returns the identical locked list.
            if (characteristics == null)
            {
                IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(getApplication());
                IRfcTable table = designTimeInfoFunction.getExportingParameters().getStructure("E_SX_META_DATA").getTable("CHARACTERISTICS");
                // Moves the cursor back before the first row, so the loop covers every row even if
                // the other list getter already walked the same shared table.
                table.beforeFirstRow();
                while (table.nextRow())
                {
                    // Each characteristic gets the table while the cursor is on the current row.
                    modifiableListBase.add(new ProviderDesignTimeCharacteristic(table));
                }
                // The list is locked before it is stored and returned, so callers receive it
                // read-only.
                modifiableListBase.setLocked(true);
                characteristics = modifiableListBase;
            }
            return characteristics;
        }

        [LineNumberTable(new byte[]
        {
            32, 107, 108, 118, 108, 102,
            101, 112, 13, 232, 69, 103,
            135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getSelectableCharacteristics()
        {
            if (selectableCharacteristics == null)
            {
                IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(getApplication());
                IRfcTable table = designTimeInfoFunction.getExportingParameters().getStructure("E_SX_META_DATA").getTable("CHARACTERISTICS");
                table.beforeFirstRow();
                while (table.nextRow())
                {
                    // Keeps only rows flagged USED_FOR_NAVIGATION, so this list is a subset of
                    // getCharacteristics. Its entries are separate objects built from the same
                    // rows.
                    if (table.getBoolean("USED_FOR_NAVIGATION"))
                    {
                        modifiableListBase.add(new ProviderDesignTimeCharacteristic(table));
                    }
                }
                modifiableListBase.setLocked(true);
                selectableCharacteristics = modifiableListBase;
            }
            return selectableCharacteristics;
        }

        [LineNumberTable(new byte[]
        {
            55, 107, 159, 17
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IObject getInfoProvider()
        {
            if (infoProvider == null)
            {
                // The type is always INFOCUBE, whatever the provider actually is; only the name
                // and text come from the query properties.
                infoProvider = new ProviderMetaObject(metaQueryProperties.getString("INFOPROVIDER_NAME"), metaQueryProperties.getString("INFOPROVIDER_TEXT"), MetaObjectType.INFOCUBE);
            }
            return infoProvider;
        }

        [LineNumberTable(117)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getName()
        {
            return metaQueryProperties.getString("QUERY_NAME");
        }

        [LineNumberTable(127)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getText()
        {
            return metaQueryProperties.getString("QUERY_TEXT");
        }

        [LineNumberTable(137)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Date getCreatedOn()
        {
            // Joins the separate day and time fields into one Date.
            return RsbolConverter.getDate(metaQueryProperties.getCalendarDay("QUERY_CREATION_DATE"), metaQueryProperties.getTimeSpan("QUERY_CREATION_TIME"));
        }

        [LineNumberTable(147)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getUpdatedBy()
        {
            return metaQueryProperties.getString("QUERY_CHANGED_BY");
        }

        [LineNumberTable(157)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getCreatedBy()
        {
            return metaQueryProperties.getString("QUERY_CREATED_BY");
        }

        [LineNumberTable(167)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Date getUpdatedOn()
        {
            return RsbolConverter.getDate(metaQueryProperties.getCalendarDay("QUERY_CHANGE_DATE"), metaQueryProperties.getTimeSpan("QUERY_CHANGE_TIME"));
        }

        [LineNumberTable(176)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Date getDueDate()
        {
            // Unlike the created and updated dates, this is the calendar-day value returned as is,
            // with no time part merged in.
            return metaQueryProperties.getCalendarDay("DUEDATE");
        }

        // No alternative name is ever reported, which matches getAlternativeName returning null.
        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }
    }
}
