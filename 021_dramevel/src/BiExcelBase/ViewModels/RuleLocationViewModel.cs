/*
 * Backs the dialog that defines a rule location. The constructor sets a localized title and fills
 * the inherited member list from the DesignRuleLocation model. The OK check accepts the selection
 * only when its chosen lines form a usable location. It collects the selected add-line operations
 * and decides by their count, and it looks at member characteristics and semantic lines only when
 * exactly one line was chosen.
 */
using System.Collections.Generic;

using BiControls.Models;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
namespace BiExcelBase.ViewModels
{
    /// <summary>
    /// Data model for a rule location.
    /// </summary>
    public class RuleLocationViewModel : FormulaComponentViewModel
    {
        /// <summary>
        /// Model of this rule location.
        /// </summary>
        public DesignRuleLocation DesignRuleLocation { get; private set; }

        /// <summary>
        /// Constructor initializing fields.
        /// </summary>
        /// <param name="designRuleLocation">Model.</param>
        /// <param name="dataProvider">Data provider.</param>
        public RuleLocationViewModel(DesignRuleLocation designRuleLocation, ICrDataProvider dataProvider) :
            base(dataProvider)
        {
            Title = CoLanguageOptions.GetLocalizedText("tit.TableFormat.LocDef", "Location Definition");
            DesignRuleLocation = designRuleLocation;
            // The model is stored before InitMemberList receives it.
            InitMemberList(DesignRuleLocation);
        }

        /// <summary>
        /// Checks the valid state of the ok button.
        /// </summary>
        /// <returns>A value indicating whether the ok button is enabled.</returns>
        protected override bool CanExecuteOkCommand()
        {
            MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.Valid", "The selected Restrictions are well-defined.");
            if (MemberList.Count == 0)
            {
                MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.Incomplete", "The selected Restrictions are not applicable.");
                return false;
            }

            // Model location
            List<ITableDesignOperationAddLine> lineList = new List<ITableDesignOperationAddLine>();
            // Collects only members in line mode whose selected line exists and is an add-line
            // operation; the ?. skips members that have no selected line.
            foreach (SingleDimensionMember sdm in MemberList)
            {
                if (sdm.LineMode)
                {
                    if (sdm.SelectedLine?.BicsObject is ITableDesignOperationAddLine)
                    {
                        lineList.Add((ITableDesignOperationAddLine) sdm.SelectedLine.BicsObject);
                    }
                }
            }

            // The number of collected lines decides the result. None, or more than two, is
            // rejected; two is accepted; one needs the member check below. Example: three
            // add-lines leave locationIsValid false, and the method returns false with the
            // incomplete message.
            bool locationIsValid = false;
            if (lineList.Count < 1)
            {
                locationIsValid = false;
            }
            else if (lineList.Count == 1)
            {
                // method 1: check if semantic characteristic belongs to the opposite axis of the line
                TdAxis oppositeAxis = ((ITableDesignSemanticAddress)lineList[0]).getAxis().opposite();
                // The single line must also implement ITableDesignSemanticAddress, otherwise the
                // cast above throws. Its axis is flipped so that members on the other axis can
                // anchor the location.
                foreach (SingleDimensionMember sdm in MemberList)
                {
                    IQvCharacteristic sdmChar = sdm.Characteristic;
                    // A member counts only when it has both a characteristic and a chosen member,
                    // and the axis name of that characteristic equals the opposite axis.
                    if (sdmChar != null && sdm.CharacteristicMember != null && sdmChar.getAxis().getAxisName().Equals(oppositeAxis.toAxis()))
                    {
                        locationIsValid = true;
                    }

                    // method 2: check if one of the semantic lines is compatible with the selected line
                    if (sdm.LineMode)
                    {
                        if (sdm.SelectedLine?.BicsObject is ITableDesignSemanticLine)
                        {
                            locationIsValid = true;
                        }
                    }

                    // Stops at the first member that satisfies either method; later members cannot
                    // make the location invalid again.
                    if (locationIsValid)
                    {
                        break;
                    }
                }
            }
            else if (lineList.Count == 2)
            {
                // Two add-lines are accepted without further checks.
                locationIsValid = true;
            }

            if (!locationIsValid)
            {
                MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.Incomplete", "The selected Restrictions are not applicable.");
                return false;
            }

            return true;
        }
    }
}
