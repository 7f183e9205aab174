/*
 * Defines a numeric range rule from two double operands and an operator, usable through
 * ICrRangeDefinition. Each operand is mirrored by a private CoPropertyDouble so that edits to the
 * property flow into the operand object. Setting an operand copies its value into the property,
 * and the property's change event copies later edits back.
 */
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models {
	public class CrRule : ICrRangeDefinition, ICoModel {
		private CoPropertyString mKey;

		protected CrDoubleOperand mOperand1;
		private CoPropertyDouble _mOperand1;
		protected CrDoubleOperand mOperand2;
		private CoPropertyDouble _mOperand2;
		protected CrNumberOperator mOperator;

		public CrDoubleOperand Operand1 { 
			get { return mOperand1; } 
			set { 
				mOperand1 = value;
				// A null operand is stored, but the mirror property keeps its last value.
				if(mOperand1 != null) {
					// The handler is detached while the value is copied in, so that this copy does
					// not trigger the handler that writes back to the operand; it is reattached
					// afterwards.
					_mOperand1.PropertyChangedEvent -= new CommonEventHandler(_mOperand1_PropertyChangedEvent);
					_Operand1.DoubleValue = mOperand1.DoubleValue;
					_mOperand1.PropertyChangedEvent += new CommonEventHandler(_mOperand1_PropertyChangedEvent);
				}
			} 
		}

		protected CoPropertyDouble _Operand1 { get { return _mOperand1; } }

		public CrDoubleOperand Operand2 { 
			get { return mOperand2; } 
			set { 
				mOperand2 = value; 
				if(mOperand2 != null) {
					_mOperand2.PropertyChangedEvent -= new CommonEventHandler(_mOperand2_PropertyChangedEvent);
					_Operand2.DoubleValue = mOperand2.DoubleValue;
					_mOperand2.PropertyChangedEvent += new CommonEventHandler(_mOperand2_PropertyChangedEvent);
				}
			} 
		}

		protected CoPropertyDouble _Operand2 { get { return _mOperand2; } }

		public CrNumberOperator Operator { get { return mOperator; } set { mOperator = value; } }


		/// <summary>
		/// Both mirror properties are created and subscribed here, before any operand exists, so
		/// the Operand setters can always detach and reattach their handlers.
		/// </summary>
		public CrRule() {
			mKey = new CoPropertyString();
			mKey.Name = "Key";
			mKey.Owner = this;

			_mOperand1 = new CoPropertyDouble();
			_mOperand1.Name = "_Operand1";
			_mOperand1.Owner = this;
			_mOperand1.PropertyChangedEvent += new CommonEventHandler(_mOperand1_PropertyChangedEvent);
			_mOperand2 = new CoPropertyDouble();
			_mOperand2.Name = "_Operand2";
			_mOperand2.Owner = this;
			_mOperand2.PropertyChangedEvent += new CommonEventHandler(_mOperand2_PropertyChangedEvent);

		}

		public CoPropertyString Key {
			get { return mKey; }
		}


		public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult) {

		}

		public void Delete() {
			
		}

		ICrOperator ICrRangeDefinition.Operator { 
			get { return mOperator; } 
			set { 
				if(value is CrNumberOperator) {
					mOperator = (CrNumberOperator)value; 
				}
			}
		}

		/// <summary>
		/// Assigning through the interface sets the field directly and bypasses the mirror
		/// property. Values that are not a CrDoubleOperand are ignored, just as the Operator setter
		/// above ignores non-CrNumberOperator values.
		/// </summary>
		ICrOperand ICrRangeDefinition.Operand1 {
			get { return mOperand1; }
			set { 
				if(value is CrDoubleOperand) {
					mOperand1 = (CrDoubleOperand)value;
				}
			}
		}

		ICrOperand ICrRangeDefinition.Operand2 {
			get { return mOperand2; }
			set { 
				if(value is CrDoubleOperand) {
					mOperand2 = (CrDoubleOperand)value;
				}
			}
		}

		private void _mOperand1_PropertyChangedEvent(CoEventArgs iEventArgs) {
			// Copies the value into mOperand1 only when an operand has been assigned.
			if(mOperand1 != null) {
				mOperand1.DoubleValue = _mOperand1.DoubleValue;
			}
		}

		private void _mOperand2_PropertyChangedEvent(CoEventArgs iEventArgs) {
			if(mOperand2 != null) {
				mOperand2.DoubleValue = _mOperand2.DoubleValue;
			}
		}
	}

}
