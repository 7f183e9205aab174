/*
 * Models one rule inside a condition: it links the rule's operator and operands (inherited from
 * CrRule) to the owning condition and to up to three structure selections. ValueType works out the
 * data cell value type from the key figure and characteristic selections plus the owning
 * condition's query view. GetDisplayString joins whichever parts are set into one line of text.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    public class CrConditionRule : CrRule
    {
        private CrCondition mCondition;

        private CrStructureSelection mKyfStructureSelection;
        private CrStructureSelection mCharStructureSelection;
        private CrStructureSelection mSecondCharStructureSelection;

        /// <summary>
        /// Defaults to true; this class only stores the flag and never reads it itself.
        /// </summary>
        private bool mIsChangeable = true;

        public CrCondition Condition
        {
            get { return mCondition; }
            set { mCondition = value; }
        }


        public CrStructureSelection KyfStructureSelection
        {
            get { return mKyfStructureSelection; }
            set { mKyfStructureSelection = value; }
        }


        public CrStructureSelection CharStructureSelection
        {
            get { return mCharStructureSelection; }
            set { mCharStructureSelection = value; }
        }

        public CrStructureSelection SecondCharStructureSelection
        {
            get { return mSecondCharStructureSelection; }
            set { mSecondCharStructureSelection = value; }
        }

        /// <summary>
        /// Any missing link in the chain (selection, its member, or the condition's query view) is
        /// passed on as null rather than throwing. SecondCharStructureSelection plays no part in
        /// this computation.
        /// </summary>
        public CreValueType ValueType
        {
            get
            {
                return CrStructureSelection.GetDataCellValueType(KyfStructureSelection?._QvStructureMember?.CrBICSBaseValue.BicsObject as IQvStructureMember,
                    CharStructureSelection?._QvStructureMember?.CrBICSBaseValue.BicsObject as IQvStructureMember,
                    mCondition?.QueryView?.QueryView);
            }
        }


        public bool IsChangeable {
            get { return mIsChangeable; }
            set { mIsChangeable = value; }
           }

        /// <summary>
        /// Each part that is set adds its ToString text plus one space, in the order key figure,
        /// characteristic, operator, Operand1, Operand2. Example: parts rendering as K, C, op, 5
        /// and 9 give "K C op 5 and 9 " (the "and" is localized). The result keeps a trailing
        /// space, and is empty when nothing is set.
        /// </summary>
        public string GetDisplayString()
        {
            string sTarget = "";

            if (KyfStructureSelection != null)
            {
                sTarget += string.Format("{0} ", KyfStructureSelection.ToString());
            }

            if (CharStructureSelection != null)
            {
                sTarget += string.Format("{0} ", CharStructureSelection.ToString());
            }

            if (Operator != null)
            {
                sTarget += string.Format("{0} ", Operator.ToString());
            }
            if (Operand1 != null)
            {
                sTarget += string.Format("{0} ", Operand1.ToString());
            }

            if (Operand2 != null)
            {
                string sAndSeparator = CoLanguageOptions.GetLocalizedText("lbl.Exc.Oprnd2", "and");
                sTarget += string.Format("{0} {1} ", sAndSeparator, Operand2.ToString());
            }

            return sTarget;
        }
    }
}
