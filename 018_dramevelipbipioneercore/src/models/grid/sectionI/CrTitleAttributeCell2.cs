using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    /// <summary>
    /// Title cell of a characteristic attribute. Adds attribute-level paste handling, name and text
    /// to the characteristic title cell.
    /// </summary>
    public class CrTitleAttributeCell2 : CrTitleCharacteristicCell2, ICrTitleAttributeCell
    {
        protected CrQvAttribute mCrQvAttribute;

        /// <summary>
        /// Initializes a new instance of the CrTitleAttributeCell2 class.
        /// </summary>
        public CrTitleAttributeCell2(CrGrid2 iGrid, CrGridCellType iType) : base(iGrid, iType)
        {

        }

        /// <summary>
        /// Creates a new title attribute cell.
        /// </summary>
        public static CrTitleAttributeCell2 createTitleAttributeCell(CrGrid2 iGrid)
        {
            return new CrTitleAttributeCell2(iGrid, CrGridCellType.TITLE);
        }

        /// <summary>
        /// Gets the attribute, resolving it lazily; setting any value clears the cached attribute.
        /// </summary>
        /// <value>The attribute.</value>
        public CrQvAttribute CrQvAttribute
        {
            // Resolved by attribute name on the first read and cached afterwards.
            get
            {
                if (mCrQvAttribute == null)
                {
                    mCrQvAttribute = CrQvCharacteristic.GetAttribute(Attribute.getName());
                }

                return mCrQvAttribute;
            }

            set
            {
                // The assigned value is ignored; any assignment only clears the cache so the next
                // read resolves it again.
                mCrQvAttribute = null;
            }
        }

        /// <summary>
        /// Obtains valid <see href="CoPasteLocation" />s according to the content 'iPasteInfo' , 
        /// if paste is allowed for this cell.
        /// </summary>
        /// <param name="iPasteInfo">Paste Info to paste to this cell</param>
        /// <returns>CoPasteLocations that indicate where the content can be pasted.</returns>
        public override CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo)
        {
            CoPasteLocations lPasteLocations = new CoPasteLocations();

            var lPastingObject = CrTypes.Instance.TryGetCrQvAttributeMember(iPasteInfo.SourceContext.FirstView.ModelObject);

            // Only content that is not an attribute member is considered. Attribute-level paste
            // positions are tried first, and the characteristic's positions are used only when the
            // attribute offers none.
            if (lPastingObject == null)
            {
                CoPastePositions lPastePositionsAttribute = CrQvAttribute.PasteAllowed(iPasteInfo);
                lPasteLocations = GetAttributeLocations(lPastePositionsAttribute, CrQvAttribute);

                if (lPasteLocations.Dictionary.Count == 0)
                {
                    CoPastePositions lPastePositionsCharacteristic = CrQvCharacteristic.PasteAllowed(iPasteInfo);
                    lPasteLocations = GetCharacteristicLocations(lPastePositionsCharacteristic, CrQvCharacteristic);
                }
            }

            // Visualisation is truncated only when a location exists; otherwise the empty result
            // is returned as it is.
            if (lPasteLocations.Dictionary.Count > 0)
            {
                TruncateVisualisation(lPasteLocations);
            }

            return lPasteLocations;
        }

        /// <summary>
        /// Returns the name of the attribute, or the cell's string form if there is no characteristic.
        /// </summary>
        public override string GetName()
        {
            string lText = ToString();

            // The check is on the characteristic, yet the name comes from the attribute.
            if (CrQvCharacteristic != null)
            {
                lText = CrQvAttribute.GetName();
            }

            return lText;
        }

        /// <summary>
        /// Returns the text of the attribute, or the cell's string form if there is no attribute.
        /// </summary>
        public override string GetText()
        {
            var lText = ToString();
            if (CrQvAttribute != null)
            {
                lText = CrQvAttribute.GetText();
            }

            return lText;
        }
    }
}
