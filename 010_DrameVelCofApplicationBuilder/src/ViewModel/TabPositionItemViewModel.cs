/*
 * Pairs an optional insert position with a caption. A null position leaves Value null. InsertAfter
 * and InsertBefore get texts looked up by key, each with an English default text.
 */
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    public class TabPositionItemViewModel
    {
        public PositionEnum? Type { get; set; }
        public string Value { get; set; }

        public TabPositionItemViewModel(PositionEnum? positionEnum)
        {
            Type = positionEnum;

            if (positionEnum == null) return;
            switch (positionEnum)
            {
                case PositionEnum.InsertAfter:
                    Value = LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.InsertAfter", @"Insert after");
                    break;
                case PositionEnum.InsertBefore:
                    Value = LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.InsertBefore", @"Insert before");
                    break;
            }
        }

        /// <summary>
        /// Only two positions exist, so the switch above covers every non-null value.
        /// </summary>
        public enum PositionEnum
        {
            InsertAfter,
            InsertBefore
        }
    }
}
