/*
 * A header cell for an attribute value, built for title states of attribute type, that resolves
 * its query view attribute and attribute member lazily and uses them for name, text and paste
 * targets, falling back to tuple element cell behaviour when they give nothing.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    [Serializable]
    public class CrTupleAttributeCell2 : CrTupleElementCell2, ICrTupleAttributeCell
    {
        protected CrQvAttribute mCrQvAttribute;
        protected CrQvAttributeMember mCrQvAttributeMember;

        private CrTupleAttributeCell2(CrGrid2 iGrid, CrGridCellType iType)
            : base(iGrid, iType)
        {
        }

        public static CrTupleAttributeCell2 createTupleAttributeCell(CrGrid2 iGrid)
        {
            return new CrTupleAttributeCell2(iGrid, CrGridCellType.HEADER);
        }

        /// <summary>
        /// Resolved on first read from the characteristic by the attribute's name, then cached; the
        /// setter ignores its value and only clears the cache, so the next read resolves again.
        /// </summary>
        public CrQvAttribute CrQvAttribute
        {
            get
            {
                if(mCrQvAttribute == null)
                {
                    mCrQvAttribute = CrQvCharacteristic.GetAttribute(Attribute.getName());
                }
                return mCrQvAttribute;
            }
            set
            {
                mCrQvAttribute = null;
            }
        }

        /// <summary>
        /// Cached like CrQvAttribute, looked up from the characteristic member by AttributeMember;
        /// a null lookup is not cached and is retried on every read.
        /// </summary>
        public CrQvAttributeMember CrQvAttributeMember
        {
            get
            {
                if(mCrQvAttributeMember == null)
                {
                    mCrQvAttributeMember = CrQvCharacteristicMember.GetAttributeMember(AttributeMember);
                }
                return mCrQvAttributeMember;
            }
            set
            {
                mCrQvAttributeMember = null;
            }
        }

        /// <summary>
        /// Pasting an attribute member onto this cell yields no locations. Otherwise the
        /// attribute's allowed positions decide; if they produce none, the tuple element cell's
        /// locations are used, else their visualisation is truncated.
        /// </summary>
        public override CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo)
        {
            CoPasteLocations wPasteLocations = new CoPasteLocations();
            CoPastePositions wPastePositions = new CoPastePositions();

            object wCrQvAttributeMember = CrTypes.Instance.TryGetCrQvAttributeMember(iPasteInfo.SourceContext.FirstView.ModelObject);
            if (wCrQvAttributeMember == null)
            {
                wPastePositions = CrQvAttribute.PasteAllowed(iPasteInfo);
                wPasteLocations = GetAttributeLocations(wPastePositions, CrQvAttribute);

                if (wPasteLocations.Dictionary.Count == 0)
                {
                    wPasteLocations = base.GetPasteLocations(iPasteInfo);
                }

                else
                {
                    TruncateVisualisation(wPasteLocations);
                }
            }

            return wPasteLocations;
        }

        /// <summary>
        /// GetName and GetText fall back to ToString when no attribute member resolves.
        /// </summary>
        public override string GetName()
        {
            var wName = ToString();
            if(CrQvAttributeMember != null)
            {
                wName = CrQvAttributeMember.GetName();
            }
            return wName;
        }

        public override string GetText()
        {
            var wText = ToString();
            if (CrQvAttributeMember != null)
            {
                wText = CrQvAttributeMember.GetText();
            }
            return wText;
        }
    }
}
