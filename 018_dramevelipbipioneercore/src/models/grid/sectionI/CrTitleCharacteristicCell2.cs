/*
 * A title cell bound to a query-view characteristic, which it resolves lazily by name from the
 * grid's data provider. The resolved characteristic supplies the paste targets and the name and
 * text of the cell. When it cannot be resolved, both fall back to ToString and no paste locations
 * are offered.
 */
using System;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{



    [Serializable]
    public class CrTitleCharacteristicCell2 : CrTitleCell2, dramevel.ip.bi.pioneer.core.models.grid.cell.ICrCharacteristicCell, dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell, dramevel.ip.bi.pioneer.common.utils.debug.ICoDebugSupport, dramevel.ip.bi.pioneer.common.models.ICoModel, dramevel.ip.bi.pioneer.common.models.ICoModelPasteable, dramevel.ip.bi.pioneer.common.utils.ICoNameTextSupport
    {
        /// <summary>
        /// Cache for the CrQvCharacteristic property; it stays null until a lookup succeeds.
        /// </summary>
        protected CrQvCharacteristic mCrQvCharacteristic;

        public CrTitleCharacteristicCell2(CrGrid2 iGrid, CrGridCellType iType) : base(iGrid, iType)
        {

        }
        public static CrTitleCharacteristicCell2 createTitleCharacteristicCell(CrGrid2 iGrid)
        {
            return new CrTitleCharacteristicCell2(iGrid, CrGridCellType.TITLE);
        }
        public CrQvCharacteristic CrQvCharacteristic
        {
            get
            {
                // While the cache is null, every get retries the lookup. Any exception along the
                // Grid.ModelItem.DataProvider chain is swallowed and yields null.
                if (mCrQvCharacteristic == null)
                {
                    try
                    {
                        if (Characteristic  != null)
                        {
                            mCrQvCharacteristic = Grid.ModelItem.DataProvider.CrQueryView.GetCharacteristic(Characteristic.getName());
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                return mCrQvCharacteristic;
            }
            // The assigned value is ignored: any set only empties the cache, so the next get
            // resolves the characteristic again.
            set
            {
                mCrQvCharacteristic = null;
            }
        }

        /// <summary>
        /// Asks the characteristic which paste positions it allows and turns them into locations.
        /// The returned collection is empty when the source is an attribute member or the
        /// characteristic cannot be resolved.
        /// </summary>
        public override dramevel.ip.bi.pioneer.common.commands.CoPasteLocations GetPasteLocations(dramevel.ip.bi.pioneer.common.commands.CoPasteInfo iPasteInfo)
        {
            dramevel.ip.bi.pioneer.common.commands.CoPasteLocations lLocations = new dramevel.ip.bi.pioneer.common.commands.CoPasteLocations();

            var lAttributeMember = core.utils.CrTypes.Instance.TryGetCrQvAttributeMember(
               iPasteInfo.SourceContext.FirstView.ModelObject);


           if( lAttributeMember == null && CrQvCharacteristic != null)
            {
                //copy & paste from title attribute cell to title characteristic cell currently not supported
                dramevel.ip.bi.pioneer.common.commands.CoPastePositions lPastePositions = CrQvCharacteristic.PasteAllowed(iPasteInfo); 
                lLocations = this.GetCharacteristicLocations(lPastePositions, CrQvCharacteristic);
            }

            // Truncation runs only when at least one location was found.
            if (lLocations.Dictionary.Count > 0)
            {
                this.TruncateVisualisation(lLocations);
            }

            return lLocations;
           
        }

        /// <summary>
        /// Accepts every paste without changing the cell or the undo buffer.
        /// </summary>
        public override bool Paste(dramevel.ip.bi.pioneer.common.commands.CoPasteInfo iPasteInfo, dramevel.ip.bi.pioneer.common.commands.CoePastePosition iPastePosition, ref string iUndoBuffer)
        {

            return true;
        }


        /// <summary>
        /// Returns the characteristic's name once it resolves, otherwise the ToString result.
        /// </summary>
        public virtual string GetName()
        {
            //maintain old behavior by using ToString as default
            string lName = ToString();

            if (CrQvCharacteristic != null)
            {
                lName = CrQvCharacteristic.GetName();
            }

            return lName;
        }

        /// <summary>
        /// Resolves the characteristic the same way as GetName but returns its text.
        /// </summary>
        public virtual string GetText()
        {
            //maintain old behavior by using ToString as default
            string lText = ToString();

            if (CrQvCharacteristic != null)
            {
                lText = CrQvCharacteristic.GetText();
            }

            return lText;

        }



    }
}
