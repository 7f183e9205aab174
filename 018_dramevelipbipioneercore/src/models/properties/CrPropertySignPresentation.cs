using System;
using java;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.models.properties{
	/// <summary>
	/// === Doc ===
	/// Contains the data of the CrProperty SignPresentation.
	/// @see CrPropertiesSchemaAndMetaDataImpl
	/// </summary>
	[Serializable]
	public class CrPropertySignPresentation : CoPropertyBase{
      /// <summary>
      /// Your ctor
      /// </summary>
      public CrPropertySignPresentation(){}
      
      /// <summary>
      /// NonSerialized has no effect on static fields, and these texts are fixed and not localized.
      /// </summary>
      [NonSerialized]
      private static String sTextBefore = "-X";
      
      [NonSerialized]
      private static String sTextAfter = "X-";
      
      [NonSerialized]
      private static String sTextBrackets = "(X)";
      
      
      /// <summary>
      /// This is an enum field, so it is serialized. Its default is Before, the first member.
      /// </summary>
      private SignPresentation mValue;
      
      
      
      
      /// <summary>
      /// The property value.
      /// </summary>
		public virtual SignPresentation SignPresentationValue{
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
				if(value is SignPresentation){
					this.mValue = (SignPresentation) value;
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
         CrPropertySignPresentation lt_instance = new CrPropertySignPresentation();
         lt_instance.CreateFrom(this);
         return lt_instance;
      }
		
		
		/// <summary>
		/// Returns the string representation of the property.
		/// </summary>
		public override String ToString(){
			String lt_return = base.ToString();
			// This compares references, so only the shared constant instances get the "-X", "X-"
			// or "(X)" pattern text. Equal copies return the base text.
			if(this == CrPropertySignPresentation.Constants.Before){
				lt_return = CrPropertySignPresentation.sTextBefore;
			}
			else if(this == CrPropertySignPresentation.Constants.After){
				lt_return = CrPropertySignPresentation.sTextAfter;
			}
			else if(this == CrPropertySignPresentation.Constants.Brackets){
				lt_return = CrPropertySignPresentation.sTextBrackets;
			}		
			return lt_return;
		}
			
      /// <summary> 
		/// Resets the concrete values if the property if all base values are resetted.
		/// Must be overwritten in specialized classes which do not have generics.
		/// </summary>
		protected override void ResetConcreteValue(){
			// A reset restores Before, the same value as the enum default.
			mValue = SignPresentation.Before;		
		}
		
		/// <summary>
		/// The constants.
		/// </summary>
      public new class Constants{
      	/// <summary>
			/// Property name (WARNING: This name is used in HashTable/DynamicProperties (ParseKeySpecification/toCutDownKeySpecification/ect) !!!
			/// </summary>
			public const String NAME = "SignPresentation";
			
			
			/// <summary>
			/// The instances are created lazily without locking. They must stay unique and
			/// unchanged, because ToString compares against them by reference.
			/// </summary>
			private static CrPropertySignPresentation mBefore = null; 
			/// <summary>
			/// The constant.
			/// </summary>
		   public static CrPropertySignPresentation Before { 
		   	get{
				   if(mBefore == null){
					   mBefore = new CrPropertySignPresentation(); 
					   mBefore.Name = CrPropertySignPresentation.Constants.NAME;
					   mBefore.SignPresentationValue = CrPropertySignPresentation.SignPresentation.Before; 
				   }
				   return mBefore;
				}
			}
		   
			private static CrPropertySignPresentation mAfter = null; 
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertySignPresentation After { 
				get{
					if(mAfter == null){
						mAfter = new CrPropertySignPresentation(); 
						mAfter.Name = CrPropertySignPresentation.Constants.NAME;
						mAfter.SignPresentationValue = CrPropertySignPresentation.SignPresentation.After; 
					}
					return mAfter;
				}
			}
			
			private static CrPropertySignPresentation mBrackets = null; 
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertySignPresentation Brackets { 
				get{
					if(mBrackets == null){
						mBrackets = new CrPropertySignPresentation(); 
						mBrackets.Name = CrPropertySignPresentation.Constants.NAME;
						mBrackets.SignPresentationValue = CrPropertySignPresentation.SignPresentation.Brackets; 
					}
					return mBrackets;
				}
			}
		}
		
		/// <summary>
		/// The sign presentation..
		/// </summary>
		public enum SignPresentation {
			/// <summary>
			/// -X.
			/// </summary>
			Before,
			/// <summary>
			/// X-.
			/// </summary>
			After,
			/// <summary>
			/// (X).
			/// </summary>
			Brackets			
		}
   }
}
