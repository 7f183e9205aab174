using System;
using java;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models.properties{
	/// <summary>
	/// === Doc ===
	/// Contains the data of the CrProperty ZeroPresentation.
	/// @see CrPropertiesSchemaAndMetaDataImpl
	/// </summary>
	[Serializable]
	public class CrPropertyZeroPresentation : CoPropertyBase{
      /// <summary>
      /// Your ctor
      /// </summary>
      public CrPropertyZeroPresentation(){}
      
      /// <summary>
		/// The description of a value.
		/// </summary>
      [NonSerialized]
      private static String sTextNormal = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroNormal", "With Currency / Unit");
      /// <summary>
		/// The description of a value.
		/// </summary>
      [NonSerialized]
      private static String sTextNoCurrenciesUnits = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroNoUnits", "Without Currency / Unit");
      /// <summary>
		/// The description of a value.
		/// </summary>
      [NonSerialized]
      private static String sTextEmptyString = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroEmpty", "Empty Cell");
      /// <summary>
		/// The description of a value.
		/// </summary>
      [NonSerialized]
      private static String sTextCustomString = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroUser", "User Defined");
      
      
      /// <summary>
      /// This is an enum field, so it is serialized with the object. Its default is Normal, the
      /// first member.
      /// </summary>
      private ZeroPresentation mValue;
      
      
      
      
      /// <summary>
      /// The property value.
      /// </summary>
		public virtual ZeroPresentation ZeroPresentationValue{
			get{ return mValue; }
			set{
				this.mValue = value;
				base.Value = value; 
			}
		}
		
		/// <summary>
      /// The property value as object.
      /// </summary>
		public override Object Value{
			get{ 
				return mValue; 
			}
			set{
				if(value is ZeroPresentation){
					this.mValue = (ZeroPresentation) value;
				}
				// The base is always updated, even with a value of another type. In that case
				// mValue keeps its previous enum value.
				base.Value = value;
			}
		}
		
		
		

      /// <summary>
      /// Clones this property instance. Does NOT copy internal properties from other instance like
		/// PropertyInfo of DynamicProperty (no access from this assembly).
		/// Use CreateFrom overwrite in real specialized implementation instead if needed.
      /// </summary>
      public override Object Clone(){
         CrPropertyZeroPresentation lt_instance = new CrPropertyZeroPresentation();
         lt_instance.CreateFrom(this);
         return lt_instance;
      }
		
		/// <summary>
		/// Returns the string representation of the property.
		/// </summary>
		public override String ToString(){
			String lt_return = base.ToString();
			// This compares references, so only the shared constant instances get the localized
			// labels. A clone or a deserialized copy with the same value falls back to the base
			// text.
			if(this == CrPropertyZeroPresentation.Constants.Normal){
				lt_return = CrPropertyZeroPresentation.sTextNormal;
			}
			else if(this == CrPropertyZeroPresentation.Constants.NoCurrenciesUnits){
				lt_return = CrPropertyZeroPresentation.sTextNoCurrenciesUnits;
			}
			else if(this == CrPropertyZeroPresentation.Constants.EmptyString){
				lt_return = CrPropertyZeroPresentation.sTextEmptyString;
			}
			else if(this == CrPropertyZeroPresentation.Constants.CustomString){
				lt_return = CrPropertyZeroPresentation.sTextCustomString;
			}		
			return lt_return;
		}
			
      /// <summary> 
		/// Resets the concrete values if the property if all base values are resetted.
		/// Must be overwritten in specialized classes which do not have generics.
		/// </summary>
		protected override void ResetConcreteValue(){
			// A reset restores Normal, the same value as the enum default.
			mValue = ZeroPresentation.Normal;		
		}
		   
   	/// <summary>
		/// The constants.
		/// </summary>
      public new class Constants{
      	/// <summary>
			/// Property name (WARNING: This name is used in HashTable/DynamicProperties (ParseKeySpecification/toCutDownKeySpecification/ect) !!!
			/// </summary>
			public const String NAME = "ZeroPresentation";
			
			/// <summary>
			/// The instances are created lazily without locking and are shared. The identity check
			/// in ToString depends on them not being rebuilt.
			/// </summary>
			private static CrPropertyZeroPresentation mNormal = null; 
			/// <summary>
			/// The constant.
			/// </summary>
		   public static CrPropertyZeroPresentation Normal { 
		   	get{
				   if(mNormal == null){
					   mNormal = new CrPropertyZeroPresentation(); 
					   // Name must be equal to NAME, because the property is looked up by this
					   // name.
					   mNormal.Name = CrPropertyZeroPresentation.Constants.NAME;
					   mNormal.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.Normal; 
				   }
				   return mNormal;
				}
			}
		   
			private static CrPropertyZeroPresentation mNoCurrenciesUnits = null; 
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyZeroPresentation NoCurrenciesUnits { 
				get{
					if(mNoCurrenciesUnits == null){
						mNoCurrenciesUnits = new CrPropertyZeroPresentation(); 
						mNoCurrenciesUnits.Name = CrPropertyZeroPresentation.Constants.NAME;
						mNoCurrenciesUnits.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.NoCurrenciesUnits; 
					}
					return mNoCurrenciesUnits;
				}
			}
			
			private static CrPropertyZeroPresentation mEmptyString = null; 
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyZeroPresentation EmptyString { 
				get{
					if(mEmptyString == null){
						mEmptyString = new CrPropertyZeroPresentation(); 
						mEmptyString.Name = CrPropertyZeroPresentation.Constants.NAME;
						mEmptyString.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.EmptyString; 
					}
					return mEmptyString;
				}
			}
			
			private static CrPropertyZeroPresentation mCustomString = null; 
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyZeroPresentation CustomString { 
				get{
					if(mCustomString == null){
						mCustomString= new CrPropertyZeroPresentation(); 
						mCustomString.Name= CrPropertyZeroPresentation.Constants.NAME;
						mCustomString.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.CustomString; 
					}
					return mCustomString;
				}
			}
		}
		
		/// <summary>
		/// The presentation of zero..
		/// </summary>
		public enum ZeroPresentation {
			/// <summary>
			/// Output with currency unit normally. E.g. $0
			/// </summary>
			Normal,
			/// <summary>
			/// Output without currency unit. Rather, e.g., 0.
			/// </summary>
			NoCurrenciesUnits,
			/// <summary>
			/// No output for value 0, e.g. empty string.
			/// </summary>
			EmptyString,
			/// <summary>
			/// Custom string like --- for 0 values.
			/// </summary>
			CustomString
		}	
   }
}
