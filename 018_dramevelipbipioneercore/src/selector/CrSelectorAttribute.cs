/*
 * Wraps one attribute of a selector characteristic for display, exposing its name and caption with
 * formatting removed. It raises events when its visibility or position changes. The owning
 * characteristic is fixed at construction, and its TextKeyDisplayMode decides how ToString
 * combines key and caption. The wrapped CrQvAttribute is assigned afterwards and must be set
 * before Name, Caption or ToString are read, or dereferencing it throws.
 */
namespace dramevel.ip.bi.pioneer.core.selector {
    using System;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.core.models;

    public class CrSelectorAttribute {

        private ICrSelectorCharacteristic mCharacteristic;
        public ICrSelectorCharacteristic Characteristic {
            get { return mCharacteristic; }
        }

        private CrQvAttribute mAttribute;
        public CrQvAttribute Attribute {
            get { return mAttribute; }
            set { mAttribute = value; }
        }

        private bool mVisible = true;
        public bool Visible {
            set { 
                // Assigning the current value raises nothing. On a real change the field is
                // updated first, so handlers see the new Visible, and VisibleChanged receives the
                // previous value.
                if (mVisible != value) {
                    bool vOldVal = mVisible;
                    mVisible = value;
                    if (VisibleChanged != null)
                        VisibleChanged(this, vOldVal);
                } 
            }
            get { return mVisible; }
        }

        private int mIndex;
        public int Index {
            set {
                // IndexChanged fires after mIndex is updated, so handlers read the new
                // Index; the previous value is passed as the old index.
                if (mIndex != value) {
                    int vOldIndex = mIndex;
                    mIndex = value;
                    if (IndexChanged != null)
                        IndexChanged(this, vOldIndex);
                }
            }
            get { return mIndex; }
        }

        public string Name {
            get {
                return CrSelectorTextHelper.RemoveFormatting(mAttribute.Attribute.getName());
            }
        }

        public string Caption {
            get {
                string vRes = mAttribute.Attribute.getText();
                // A null or empty text falls back to the name before formatting is removed.
                if (String.IsNullOrEmpty(vRes)) {
                    vRes = mAttribute.Attribute.getName();
                }
                return CrSelectorTextHelper.RemoveFormatting(vRes);
            }
        }

        /// <summary>
        /// Only code in the same assembly can create instances. A null characteristic throws a
        /// NullReferenceException at once rather than failing later in ToString.
        /// </summary>
        internal CrSelectorAttribute(ICrSelectorCharacteristic iCharacteristic) {
            if (iCharacteristic != null) {
                mCharacteristic = iCharacteristic;
            } else throw new NullReferenceException("The specified CrQvCharacteristic was null!");
        }

        public delegate void IndexChangedHandler(CrSelectorAttribute eAttribute, int eOldIndex);
        public event IndexChangedHandler IndexChanged;

        public delegate void VisibleChangedHandler(CrSelectorAttribute eAttribute, bool eOldVisibile);
        public event VisibleChangedHandler VisibleChanged;

        public override string ToString() {
            string vRes = base.ToString();
            ICrSelectorCharacteristic vCharacteristic = mCharacteristic;
            String vKey = this.Name;
            string vText = this.Caption;
            // With key K1 and caption Sales, KeyAndText gives "K1 Sales" and TextAndKey gives
            // "Sales K1". A mode not listed here leaves the result of base.ToString().
            switch (vCharacteristic.TextKeyDisplayMode) {
                case CrSelectorTextKeyDisplayMode.Key:
                    vRes = vKey;
                    break;
                case CrSelectorTextKeyDisplayMode.Text:
                    vRes = vText;
                    break;
                case CrSelectorTextKeyDisplayMode.KeyAndText:
                    vRes = vKey + " " + vText;
                    break;
                case CrSelectorTextKeyDisplayMode.TextAndKey:
                    vRes = vText + " " + vKey;
                    break;
            }
            return vRes;
        }
    }

}
