/*
 * Represents one range entry of a selector characteristic, made of an operator with sign plus one
 * or two operands. On a compound characteristic with any operator other than EQUAL, operand values
 * are rewritten as literal members carrying the uncompounded key. The rewrite runs whenever an
 * operand or the operator is assigned, and assigning the operator reconverts both operands.
 * Equality compares the characteristic reference, the operator text and sign, and the comparable
 * names of the operands. Remove hands the range to the characteristic for deletion.
 */
using System; 
using dramevel.ip.bi.bics.dataaccess.consumer.metadata; 
using dramevel.ip.bi.bics.dataaccess.@base.constants; 
using dramevel.ip.bi.bics.dataaccess.consumer.selector; 
using dramevel.ip.bi.pioneer.core.models.shared; 
using dramevel.ip.bi.pioneer.core.ui.smartscrolling; 
using dramevel.ip.bi.pioneer.common.models; 
using dramevel.ip.bi.@base.constants; 

namespace dramevel.ip.bi.pioneer.core.selector
{ 
    public class CrSelectorRange : ICrModelEntry
    { 
        protected CrRangeOperand mOperand1;
        
        protected CrRangeOperand mOperand2;
        
        protected CrRangeOperator mRangeOperator;
        
        protected ICrSelectorCharacteristic mCharacteristic;
        private readonly Guid _guid;

        public CrSelectorRange(ICrSelectorCharacteristic cCharacteristic)
        { 
            mCharacteristic = cCharacteristic;
            _guid = Guid.NewGuid();
        } 
        
        /// <summary>
        /// The operator is stored before the operands so that the conversion run by the operand
        /// setters sees it.
        /// </summary>
        public CrSelectorRange(ICrSelectorCharacteristic cCharacteristic, CrRangeOperator iRangeOperator, object iOperand1, object iOperand2)
            : this(cCharacteristic)
        { 
            mRangeOperator = iRangeOperator;
            
            Operand1 = new CrRangeOperand() { Value = iOperand1 };
            
            Operand2 = new CrRangeOperand() { Value = iOperand2 };
        }

        /// <summary>
        /// Returns false only when the operand already holds a literal with the same text as the
        /// new one, so an equal literal instance is kept rather than replaced.
        /// </summary>
        private bool IsRangeOperandUpdateRequiredForLiteralMember(CrRangeOperand operand, CrSelectorLiteralMember selectorLiteralMember)
        {

            if (operand?.Value == null || selectorLiteralMember == null)
            {
                return true;
            }
            return !(operand.Value is CrSelectorLiteralMember existingLiteralMember) || existingLiteralMember.Literal != selectorLiteralMember.Literal;
        }
        
        /// <summary>
        /// Takes the operand by reference because a conversion replaces the whole operand object.
        /// Null values, non-compound characteristics, the EQUAL operator and values that cannot be
        /// converted all leave it unchanged.
        /// </summary>
        private void ConvertOperandValue(ref CrRangeOperand rangeOperand)
        {
            if (rangeOperand?.Value == null) 
            { 
                return; 
            }

            if (!mCharacteristic.Characteristic.Characteristic.isCompound())
            {
                return;
            }

            if (mRangeOperator.RangeOperator.Equals(Selection.RangeOperator.EQUAL))
            {
                return; 
            }
            
            CrSelectorLiteralMember uncompoundedSelectorLiteralMember = ConvertMemberToUncompoundedLiteralMember(rangeOperand.Value as ICrSelectorMemberBase);

            if (uncompoundedSelectorLiteralMember == null)
            {
                return;
            }
            
            // If range operand value was a literal member, and it matches the uncompounded member, we don't need to do any updates
            if (IsRangeOperandUpdateRequiredForLiteralMember(rangeOperand, uncompoundedSelectorLiteralMember))
            { 
                rangeOperand = new CrRangeOperand { Value = uncompoundedSelectorLiteralMember }; 
            }
        }
        
        private void ConvertOperandValues() 
        {
            ConvertOperandValue(ref mOperand1);
            
            ConvertOperandValue(ref mOperand2);
        }
        
        public ICrSelectorCharacteristic Characteristic
        { 
            get
            { 
                return mCharacteristic;
            }
        } 
        
        public virtual CrRangeOperator RangeOperator
        { 
            get
            { 
                return mRangeOperator;
            } 
            
            set
            { 
                mRangeOperator = value;
                
                ConvertOperandValues ();
            }
        } 
        
        public CrRangeOperand Operand1
        { 
            get
            { 
                // Reading creates and keeps an empty operand, so callers never get null; its Value
                // stays null until assigned.
                return mOperand1 ?? (mOperand1 = new CrRangeOperand());
            } 
            
            set
            { 
                mOperand1 = value;
                
                ConvertOperandValue (ref mOperand1);
            }
        } 
        
        public CrRangeOperand Operand2
        { 
            get
            { 
                return mOperand2 ?? (mOperand2 = new CrRangeOperand());
            } 
            
            set
            { 
                mOperand2 = value;
                
                ConvertOperandValue (ref mOperand2);
            }
        }

        /// <summary>
        /// Selector members contribute their backend object when it is an info-object member. A
        /// literal keeps the text after its last slash, so "1000/42" has its last slash at index 4
        /// and keeps "42", while a literal without a slash gives index 0 and stays whole. Any other
        /// type yields null.
        /// </summary>
        private CrSelectorLiteralMember ConvertMemberToUncompoundedLiteralMember(ICrSelectorMemberBase selectorMemberBase)
        {
            if (selectorMemberBase == null)
            {
                return null;
            }

            IInfoObjectMember boundLiteralMember;
            switch(selectorMemberBase)
            {
                case CrSelectorMember crSelectorMember:
                    boundLiteralMember = crSelectorMember.Member.BicsObject as IInfoObjectMember;
                    break;
                case CrSelectorMemberLegacy crSelectorMemberLegacy:
                    boundLiteralMember = crSelectorMemberLegacy.Member.BicsObject as IInfoObjectMember;
                    break;
                case CrSelectorLiteralMember crSelectorLiteralMember:
                    // In case the ranges is a named range, we need to convert the literal into the uncompounded literal value
                    var uncompoundedInfoObject = crSelectorLiteralMember.Characteristic.Characteristic.Characteristic.createPresentationLiteralMember();
                    
                    var index = crSelectorLiteralMember.Literal.LastIndexOf("/", StringComparison.Ordinal) + 1;
                    var uncompoundedMemberKey = crSelectorLiteralMember.Literal;
                    if (index != -1)
                    {
                        uncompoundedMemberKey = crSelectorLiteralMember.Literal.Substring(index);
                    }

                    uncompoundedInfoObject.setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, uncompoundedMemberKey);
                    boundLiteralMember = uncompoundedInfoObject;
                    break;
                default:
                    return null;
            }

            if (boundLiteralMember == null)
            {
                return null;
            }
            
            // The result always carries the not-compounded display key presentation, whichever
            // input path produced the value.
            return new CrSelectorLiteralMember(boundLiteralMember.getValue(Presentation.DISPLAY_KEY_NOT_COMPOUND),
                mCharacteristic,
                CrPresentation.Constants.DISPLAY_KEY_NOT_COMPOUND);
        }
        /// <summary>
        /// Two operands match when their comparable names are equal, so two absent or empty
        /// operands count as equal.
        /// </summary>
        private Boolean CompareSelectorMembers (CrRangeOperand iOperand1, CrRangeOperand iOperand2)
        { 
            string lOperand1ComparableName = GetOperandValue (iOperand1);
            
            string lOperand2ComparableName = GetOperandValue (iOperand2);
            
            if (lOperand1ComparableName == string.Empty && lOperand2ComparableName != string.Empty)
            { 
                return false;
            } 
            
            if (lOperand1ComparableName != string.Empty && lOperand2ComparableName == string.Empty)
            { 
                return false;
            } 
            
            if (lOperand1ComparableName == string.Empty && lOperand2ComparableName == string.Empty)
            { 
                return true;
            } 
            
            if (lOperand1ComparableName != lOperand2ComparableName)
            { 
                return false;
            }
            return true;
        } 
        
        private string GetOperandValue (CrRangeOperand iOperand)
        { 
            string lName = string.Empty;
            
            if (iOperand == null)
            { 
                return string.Empty;
            } 
            
            if (iOperand.Value == null)
            { 
                return string.Empty;
            } 
            
            if (iOperand.Value is ICrSelectorMember)
            { 
                ICrSelectorMember lMember = iOperand.Value as ICrSelectorMember;
                
                // An empty-key or null-key member gets its key type appended in brackets. Its name
                // is then not empty, and it does not compare equal to an absent operand.
                lName = lMember.Key.StringValue;
                
                MemberKeyType lKeyType = lMember.Member?.CharacteristicMember?.getKeyType();
                
                if (MemberKeyType.EMPTY_KEY.Equals(lKeyType) || MemberKeyType.NULL_KEY.Equals(lKeyType))
                { 
                    lName = lName + "[" + lKeyType + "]";
                }
            } 
            else
            { 
                // Any value that is not a selector member is read as a literal member's name.
                lName = (iOperand.Value as CrSelectorLiteralMember).Name;
            }
            return lName;
        } 
        
        public override bool Equals (object obj)
        { 
            var crSelectorRange = obj as CrSelectorRange;
            
            if (crSelectorRange == null)
            { 
                return false;
            } 
            
            if (GetType () != crSelectorRange.GetType ())
            { 
                return false;
            } 
            
            // The characteristic is compared by reference, so equal-looking ranges on different
            // characteristic instances differ.
            if (Characteristic != crSelectorRange.Characteristic)
            { 
                return false;
            } 
            
            if (RangeOperator.Text != crSelectorRange.mRangeOperator.Text)
            { 
                return false;
            } 
            
            if (RangeOperator.RangeSign.getName () != crSelectorRange.mRangeOperator.RangeSign.getName () )
            { 
                return false;
            } 
            
            if ( ! CompareSelectorMembers (Operand1, crSelectorRange.Operand1))
            { 
                return false;
            } 
            
            if ( ! CompareSelectorMembers (Operand2, crSelectorRange.Operand2))
            { 
                return false;
            } 
            
            return true;
        } 
        
        /// <summary>
        /// Casting to object compares references and avoids calling this operator recursively; two
        /// null ranges are equal.
        /// </summary>
        public static bool operator == (CrSelectorRange iCrSelectorRange1, CrSelectorRange iCrSelectorRange2)
        { 
            if ((object )iCrSelectorRange1 == null)
            { 
                return (object )iCrSelectorRange2 == null;
            } 
            
            return iCrSelectorRange1.Equals (iCrSelectorRange2);
        } 
        
        public static bool operator != (CrSelectorRange iCrSelectorRange1, CrSelectorRange iCrSelectorRange2)
        { 
            return ! (iCrSelectorRange1 == iCrSelectorRange2);
        } 
        
        /// <summary>
        /// An operand with no value adds nothing to the hash; Operand1 is created empty on read and
        /// its Value is then null.
        /// </summary>
        public override int GetHashCode ()
        { 
            int lHashCodeTotal = RangeOperator.Text.GetHashCode () + (Operand1.Value?.ToString ()?.GetHashCode () ?? 0);
            
            // Operand values are hashed through ToString here, while Equals compares operand keys.
            if (Operand2?.Value != null)
            { 
                lHashCodeTotal += Operand2.Value.ToString ().GetHashCode ();
            }
            return lHashCodeTotal;
        } 
        
        /// <summary>
        /// Returns false when there is no characteristic or when the characteristic reports that
        /// nothing was removed.
        /// </summary>
        public bool Remove ()
        { 
            var removed = false;
            
            if (mCharacteristic != null)
            { 
                removed = mCharacteristic.RemoveRange (this);
            }
            return removed;
        } 
        
        public override string ToString ()
        { 
            // The display starts with "!" for an excluding sign, then the operator symbol, then
            // the first operand's key, adding " - " and the second key when a second value is
            // present.
            var lString = (mRangeOperator.RangeSign.Equals (Selection.RangeSign.EXCLUDING) ? "!" : "") + mRangeOperator.SymbolDisplay + " ";
            
            if (Operand2?.Value != null)
            { 
                lString = lString + Operand1.Key + " - " + Operand2.Key;
            }
            else
            { 
                lString += Operand1.Key;
            }
            
            return lString;
        } 
    }
} 
