/*
 * Wraps one data cell of a query view, built from a metadata structure row. The constructor reads
 * the cell's id and the structure members it is bound to, looked up in the view's first and second
 * structures. It also reads default precision and scale, the input flag, disaggregation settings,
 * mwkz, the aggregation mode and the document feature. Selection and keyfigure are loaded lazily:
 * their getters ask the owning ProviderQueryView to loadDataCellDetails until setDetails stores
 * them and marks details loaded. When the view supports exception aggregation, a
 * ProviderQvDataCellExceptionAggregation helper is created with the view registered as its
 * STATE_CHANGED listener, and the exception-aggregation methods forward to that helper. The
 * disaggregation setters notify the view only when a value actually changes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;

using IKVM.Attributes;

using java;
using java.util;
using java.lang;
using java.io;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    public class ProviderQvDataCell : java.lang.Object, IProviderQvDataCell, IBIProviderObject, IObjectExt, IObject, IProviderQvDataCellEntryEnabled, IProviderQvDataCellDetails, IProviderStructureMemberDetails, IProviderQvDisaggrDataCell, IProviderQvDataCellBaseValueDetails, IProviderQvDataCellIsDocumentable, IProviderQvDataCellExceptionAggregationSupport, IProviderQvDataCellExceptionAggregationSupportDetails
    {
        [LineNumberTable(new byte[]
        {
            36, 232, 16, 231, 98, 231, 79, 103, 113, 108,
            114, 152, 108, 114, 184, 118, 118, 113, 127, 7,
            150, 127, 7, 182, 144, 145, 112, 108, 112, 107,
            117, 107, 117, 107, 117, 171, 107, 139, 112, 145,
            117, 98, 107, 103, 101, 135, 127, 4, 150
        })]
        public ProviderQvDataCell(IRfcStructure metaDataCell, ProviderQueryView queryView)
        {
            // Details start unloaded so that the first call to getSelection, hasSelection,
            // getKeyfigure or hasKeyfigure triggers loading. documentFeature starts at -1 so that
            // isDocumentable is false when DOCBNR is absent.
            this.detailsLoaded = false;
            this.documentFeature = -1;
            this.queryView = queryView;
            this.kid = metaDataCell.getInt("ID");
            int fieldIdx = metaDataCell.getInt("STRUCTURE_MEMBER_ID_1");
            // A member id counts only if it is positive and not 2000009000; otherwise
            // structureMember_1 stays null. Member 1 is looked up in structure 0 of the view and
            // member 2 in structure 1, so the view must have a structure at that index.
            bool hasMember1 = fieldIdx > 0 && fieldIdx != 2000009000;
            if (hasMember1)
            {
                this.structureMember_1 = (IProviderQvStructureMember)queryView.getStructure(0).getMember(fieldIdx);
            }
            fieldIdx = metaDataCell.getInt("STRUCTURE_MEMBER_ID_2");
            bool hasMember2 = fieldIdx > 0 && fieldIdx != 2000009000;
            if (hasMember2)
            {
                this.structureMember_2 = (IProviderQvStructureMember)queryView.getStructure(1).getMember(fieldIdx);
            }
            // DFLT_PREC and DFLT_SCALE arrive as strings and go through Integer.parseInt, so an
            // empty or non-numeric value throws NumberFormatException here.
            this.defaultPrec = Integer.parseInt(metaDataCell.getString("DFLT_PREC"));
            this.defaultScale = Integer.parseInt(metaDataCell.getString("DFLT_SCALE"));
            this.inputEnabled = metaDataCell.getBoolean("INPUT_ENABLED");
            // The disaggregation fields are optional: a missing or empty field leaves disaggrkid
            // or disaggrmode at the int default of 0.
            bool hasDisaggrKid = metaDataCell.hasField("DISAGGR_KID") && metaDataCell.getString("DISAGGR_KID").Length > 0;
            if (hasDisaggrKid)
            {
                this.disaggrkid = Integer.parseInt(metaDataCell.getString("DISAGGR_KID"));
            }
            bool hasDisaggrMode = metaDataCell.hasField("DISAGGR_MODE") && metaDataCell.getString("DISAGGR_MODE").Length > 0;
            if (hasDisaggrMode)
            {
                this.disaggrmode = Integer.parseInt(metaDataCell.getString("DISAGGR_MODE"));
            }
            // mwkz stays null when the field is absent, and that null is exactly what
            // supportsBaseValueType and the awareness checks test for.
            bool hasMwkz = metaDataCell.hasField("MWKZ");
            if (hasMwkz)
            {
                this.mwkz = metaDataCell.getString("MWKZ");
            }
            bool hasAggregation = metaDataCell.hasField("AGGREGATION");
            if (hasAggregation)
            {
                // Matching is exact and case-sensitive: "SUM", "MIN", "MAX" and "NOP" map to
                // modes, while any other text, e.g. "AVG" or "sum", leaves the mode null for the
                // fallback below.
                string t = metaDataCell.getString("AGGREGATION");
                bool isSum = "SUM".Equals(t);
                if (isSum)
                {
                    this.aggregationMode = DataCell.AggregationMode.SUM;
                }
                else
                {
                    bool isMin = "MIN".Equals(t);
                    if (isMin)
                    {
                        this.aggregationMode = DataCell.AggregationMode.MIN;
                    }
                    else
                    {
                        bool isMax = "MAX".Equals(t);
                        if (isMax)
                        {
                            this.aggregationMode = DataCell.AggregationMode.MAX;
                        }
                        else
                        {
                            bool isNop = "NOP".Equals(t);
                            if (isNop)
                            {
                                this.aggregationMode = DataCell.AggregationMode.NO_AGGREGATION;
                            }
                        }
                    }
                }
            }
            // Falls back to UNKNOWN when the field is missing or unrecognised, so aggregationMode
            // is not null after construction.
            bool noAggregationMode = this.aggregationMode == null;
            if (noAggregationMode)
            {
                this.aggregationMode = DataCell.AggregationMode.UNKNOWN;
            }
            bool hasDocumentFeature = metaDataCell.hasField("DOCBNR");
            if (hasDocumentFeature)
            {
                this.documentFeature = metaDataCell.getInt("DOCBNR");
            }
            // The helper is created only here. If the view lacks this capability,
            // dataCellExceptionAggregation stays null and supportsExceptionAggregation reports
            // false.
            bool exceptionAggregationSupported = this.queryView.supports(ProviderQueryViewCapability.EXCEPTION_AGGREGATION);
            if (exceptionAggregationSupported)
            {
                IProviderQvStructureMember structMember;
                // Member 1 is preferred and member 2 is used only when member 1 is null; both may
                // be null, in which case null is passed on.
                bool useMember1 = this.structureMember_1 != null;
                if (useMember1)
                {
                    structMember = this.structureMember_1;
                }
                else
                {
                    structMember = this.structureMember_2;
                }
                this.dataCellExceptionAggregation = new ProviderQvDataCellExceptionAggregation(this.queryView.getProviderAggregationModeGroups(), this, this.queryView.getSessionAnchor(), structMember);
                this.dataCellExceptionAggregation.registerEventListener(EventTypes.STATE_CHANGED, this.queryView);
            }
        }

        /// <summary>
        /// Loads details through the view on first access, then returns whatever setDetails stored,
        /// which may be null.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 103, 107, 171
        })]
        public virtual IProviderSelection getSelection()
        {
            bool detailsMissing = !this.detailsLoaded;
            if (detailsMissing)
            {
                this.queryView.loadDataCellDetails();
            }
            return this.selection;
        }

        /// <summary>
        /// Stores the lazily loaded selection and keyfigure and sets detailsLoaded, which stops the
        /// getters from asking the view to load again; either argument may be null.
        /// </summary>
        internal virtual void setDetails(ProviderMetaObject keyfigure, IProviderSelection selection)
        {
            this.selection = selection;
            this.keyfigure = keyfigure;
            this.detailsLoaded = true;
        }

        /// <summary>
        /// Matches by reference, comparing each member's getInfoObject() with the given structure
        /// using ==. Member 1 is checked before member 2, and the method returns null when neither
        /// matches.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 73, 107, 113, 135, 107, 113, 199
        })]
        public virtual IProviderQvStructureMember getStructureMember(IProviderQvStructure structure)
        {
            bool hasMember1 = this.structureMember_1 != null;
            if (hasMember1)
            {
                bool isMember1 = this.structureMember_1.getInfoObject() == structure;
                if (isMember1)
                {
                    return this.structureMember_1;
                }
            }
            bool hasMember2 = this.structureMember_2 != null;
            if (hasMember2)
            {
                bool isMember2 = this.structureMember_2.getInfoObject() == structure;
                if (isMember2)
                {
                    return this.structureMember_2;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the same lazy load as getSelection, then reports whether a selection was stored.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 91, 107, 171
        })]
        public virtual bool hasSelection()
        {
            bool detailsMissing = !this.detailsLoaded;
            if (detailsMissing)
            {
                this.queryView.loadDataCellDetails();
            }
            bool result;
            if (this.selection != null)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Refreshes only precision, scale, the input flag and mwkz from a new metadata row. Id,
        /// structure members, disaggregation values, aggregation mode and document feature keep
        /// their constructor values.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            98, 118, 118, 113, 113
        })]
        public virtual void updateMetaData(IRfcStructure metaDataCell)
        {
            this.defaultPrec = Integer.parseInt(metaDataCell.getString("DFLT_PREC"));
            this.defaultScale = Integer.parseInt(metaDataCell.getString("DFLT_SCALE"));
            this.inputEnabled = metaDataCell.getBoolean("INPUT_ENABLED");
            this.mwkz = metaDataCell.getString("MWKZ");
        }

        /// <summary>
        /// Returns null instead of forwarding when no exception aggregation helper was created.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            161, 45, 107, 142
        })]
        public virtual DataCell.AggregationMode getExceptionAggregationMode()
        {
            bool hasExceptionAggregation = this.dataCellExceptionAggregation != null;
            DataCell.AggregationMode result;
            if (hasExceptionAggregation)
            {
                result = this.dataCellExceptionAggregation.getExceptionAggregationMode();
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Forwards to the exception aggregation helper, which exists only when
        /// supportsExceptionAggregation is true; the same precondition holds for the other
        /// forwarding methods below.
        /// </summary>
        [LineNumberTable(423)]
        public virtual List getExceptionAggregationCharacteristics()
        {
            return this.dataCellExceptionAggregation.getExceptionAggregationCharacteristics();
        }

        /// <summary>
        /// The name is the id in decimal, e.g. id 42 gives "42"; getText returns the same string.
        /// </summary>
        [LineNumberTable(237)]
        public virtual string getName()
        {
            return new java.lang.StringBuilder(java.lang.String.valueOf(this.getId())).ToString();
        }

        public virtual int getDefaultDecimalPlaces()
        {
            return this.defaultPrec;
        }

        public virtual int getDefaultScalingFactor()
        {
            return this.defaultScale;
        }

        [LineNumberTable(245)]
        public virtual string getText()
        {
            return this.getName();
        }

        /// <summary>
        /// Same lazy load as getSelection; may return null after loading.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 139, 107, 139
        })]
        public virtual IProviderMetaObject getKeyfigure()
        {
            bool detailsMissing = !this.detailsLoaded;
            if (detailsMissing)
            {
                this.queryView.loadDataCellDetails();
            }
            return this.keyfigure;
        }

        public virtual bool isDataEntryEnabled()
        {
            return this.inputEnabled;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        /// <summary>
        /// After the lazy load, this is true only when a keyfigure exists and its name is non-null
        /// and non-empty. A keyfigure with an empty name counts as absent.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 174, 107, 139
        })]
        public virtual bool hasKeyfigure()
        {
            bool detailsMissing = !this.detailsLoaded;
            if (detailsMissing)
            {
                this.queryView.loadDataCellDetails();
            }
            bool hasName = this.keyfigure != null && this.keyfigure.getName() != null && this.keyfigure.getName().Length > 0;
            bool result;
            if (hasName)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Only the presence of mwkz decides this, whatever its value;
        /// supportsBaseValueCurrencyUnitAwareness applies the same test.
        /// </summary>
        public virtual bool supportsBaseValueType()
        {
            bool hasMwkz = this.mwkz != null;
            bool result;
            if (hasMwkz)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Converts mwkz once through RsbolConverter and caches the result in baseValueType. With
        /// no mwkz the method returns null, and a null conversion result is retried on the next
        /// call.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 194, 118, 135, 113
        })]
        public virtual dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType()
        {
            bool needsConversion = this.baseValueType == null && this.mwkz != null;
            if (needsConversion)
            {
                this.baseValueType = RsbolConverter.mwkzToValueType(this.mwkz);
            }
            return this.baseValueType;
        }

        public virtual bool supportsBaseValueCurrencyUnitAwareness()
        {
            bool hasMwkz = this.mwkz != null;
            bool result;
            if (hasMwkz)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A missing mwkz counts as aware. Otherwise "W", "P" and "*" are aware, so "M" gives false
        /// here but true in isBaseValueUnitAware.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 214, 107, 130
        })]
        public virtual bool isBaseValueCurrencyAware()
        {
            bool noMwkz = this.mwkz == null;
            bool result;
            if (noMwkz)
            {
                result = true;
            }
            else
            {
                bool isCurrency = "W".Equals(this.mwkz) || "P".Equals(this.mwkz) || "*".Equals(this.mwkz);
                if (isCurrency)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors isBaseValueCurrencyAware with "M" in place of "W"; "P" and "*" are aware in
        /// both, and a null mwkz also gives true.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 225, 107, 130
        })]
        public virtual bool isBaseValueUnitAware()
        {
            bool noMwkz = this.mwkz == null;
            bool result;
            if (noMwkz)
            {
                result = true;
            }
            else
            {
                bool isUnit = "M".Equals(this.mwkz) || "P".Equals(this.mwkz) || "*".Equals(this.mwkz);
                if (isUnit)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        public virtual DataCell.AggregationMode getAggregationMode()
        {
            return this.aggregationMode;
        }

        /// <summary>
        /// The view is notified only on a real change, so setting the current value again does
        /// nothing. setDisaggregationKid follows the same rule.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            160, 241, 108, 103, 171
        })]
        public virtual void setDisaggregationMode(int mode)
        {
            bool changed = this.disaggrmode != mode;
            if (changed)
            {
                this.disaggrmode = mode;
                this.queryView.notifyDisaggrChange();
            }
        }

        [LineNumberTable(new byte[]
        {
            160, 250, 108, 103, 171
        })]
        public virtual void setDisaggregationKid(int kid)
        {
            bool changed = this.disaggrkid != kid;
            if (changed)
            {
                this.disaggrkid = kid;
                this.queryView.notifyDisaggrChange();
            }
        }

        public virtual int getId()
        {
            return this.kid;
        }

        /// <summary>
        /// Buffer state belongs to the owning view, so every cell of one view reports the same
        /// value.
        /// </summary>
        [LineNumberTable(384)]
        public virtual bool isBufferFilled()
        {
            return this.queryView.isBufferFilled();
        }

        public virtual int getDisaggregationMode()
        {
            return this.disaggrmode;
        }

        public virtual int getDisaggregationKid()
        {
            return this.disaggrkid;
        }

        /// <summary>
        /// True only for a positive DOCBNR; the -1 default and zero or negative values give false.
        /// </summary>
        public virtual bool isDocumentable()
        {
            bool documentable = this.documentFeature > 0;
            bool result;
            if (documentable)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        public virtual bool useDefaultDecimalPlaces()
        {
            return false;
        }

        public virtual bool supportsExceptionAggregation()
        {
            bool hasExceptionAggregation = this.dataCellExceptionAggregation != null;
            bool result;
            if (hasExceptionAggregation)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        [LineNumberTable(404)]
        public virtual List getSupportedExceptionAggregationModes()
        {
            return this.dataCellExceptionAggregation.getSupportedExceptionAggregationModes();
        }

        [LineNumberTable(new byte[]
        {
            161, 39, 140
        })]
        public virtual void setExceptionAggregationMode(DataCell.AggregationMode exceptionAggregation)
        {
            this.dataCellExceptionAggregation.setExceptionAggregationMode(exceptionAggregation);
        }

        /// <summary>
        /// Makes the owning view run resetAbapSync when a setting of this cell changes.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            161, 57, 107
        })]
        internal virtual void providerQvDataCellSettingChanged()
        {
            this.queryView.resetAbapSync();
        }

        [LineNumberTable(432)]
        public virtual int getMaxAllowedCharacterstics(DataCell.AggregationMode mode)
        {
            return this.dataCellExceptionAggregation.getMaxAllowedCharacterstics(mode);
        }

        [LineNumberTable(437)]
        public virtual Map getGroupAggregationModes()
        {
            return this.dataCellExceptionAggregation.getGroupAggregationModes();
        }

        [LineNumberTable(442)]
        public virtual List getSupportedCharacteristics(DataCell.AggregationMode aggregationMode)
        {
            return this.dataCellExceptionAggregation.getSupportedCharacteristics(aggregationMode);
        }

        [LineNumberTable(447)]
        public virtual List getExceptionAggregationGroups()
        {
            return this.dataCellExceptionAggregation.getExceptionAggregationGroups();
        }



        /// <summary>
        /// Guards the lazy load of selection and keyfigure; only setDetails sets it to true.
        /// </summary>
        internal bool detailsLoaded;
  
        /// <summary>
        /// Cell id read from the ID field; it also serves as the cell's name and text.
        /// </summary>
        internal int kid;

        /// <summary>
        /// Bound member from the view's first structure, or null when STRUCTURE_MEMBER_ID_1 was not
        /// positive or was 2000009000.
        /// </summary>
        internal IProviderQvStructureMember structureMember_1;

        /// <summary>
        /// Bound member from the view's second structure under the same rule as structureMember_1.
        /// </summary>
        internal IProviderQvStructureMember structureMember_2;

        internal int defaultPrec;

        internal int defaultScale;

        internal bool inputEnabled;

        /// <summary>
        /// Stays 0 unless DISAGGR_KID was present and non-empty or setDisaggregationKid changed it.
        /// </summary>
        internal int disaggrkid;

        internal int disaggrmode;

        /// <summary>
        /// Raw value from the metadata row; null means absent, which the base-value methods treat
        /// as a separate case.
        /// </summary>
        internal string mwkz;

        internal IProviderSelection selection;

        internal IProviderMetaObject keyfigure;

        /// <summary>
        /// Cache filled by getBaseValueType on first use.
        /// </summary>
        internal dramevel.ip.bi.@base.application.@base.ValueType baseValueType;

        /// <summary>
        /// Holds -1 until DOCBNR is read; only positive values make the cell documentable.
        /// </summary>
        private int documentFeature;

        internal ProviderQueryView queryView;

        /// <summary>
        /// Never null after construction; holds UNKNOWN when the AGGREGATION text is missing or
        /// unrecognised.
        /// </summary>
        private DataCell.AggregationMode aggregationMode;

        /// <summary>
        /// Null when the view did not support exception aggregation at construction.
        /// </summary>
        private ProviderQvDataCellExceptionAggregation dataCellExceptionAggregation;

        private bool supportExceptionAggregation;
    }
}
