using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.models.shared{
	/// <summary>
	/// === Doc ===
	/// Contains the data of the CrProperty Presentation.
	/// @see CrPropertiesSchemaAndMetaDataImpl
	/// </summary>
	[Serializable]
	public class CrPropertyPresentation : CoPropertyBase{
		/// <summary>
		/// The CrPresentation wrapper is not serialized; only mStringValue travels, and
		/// OnDeserialized rebuilds mValue from it.
		/// </summary>
		[NonSerialized()]
		private CrPresentation mValue;
		/// <summary>
		/// Holds the presentation name so it survives serialization; it stays set after
		/// ResetConcreteValue, which only clears mValue.
		/// </summary>
		private string mStringValue = null;
		
		/// <summary>
		/// The property value.
		/// </summary>
		public CrPresentation Presentation{
			get{ return mValue; }
			set{
				mValue = value;
				// The value must not be null here, because the name is read from it before
				// anything is stored in the base.
				mStringValue = value.Presentation.getName();
				// The base receives the same CrPresentation object, so the base value and mValue
				// stay in step.
				base.Value = value; 
			}
		}
		
		/// <summary>
		/// The property value as object.
		/// </summary>
		public override Object Value {
			get{ return mValue; }
			set {
				// Values of any other type, including null, are silently ignored, so this setter
				// can never clear the property.
				if (value is CrPresentation){
					this.Presentation = (CrPresentation) value;
				}
			}
		}
		
		/// <summary>
		/// Ctor
		/// </summary>
		public CrPropertyPresentation(){
			Name = CrPropertyPresentation.Constants.PROPERTY_NAME;
		}
		
      /// <summary>
      /// Clones this property instance. Does NOT copy internal properties from other instance like
		/// PropertyInfo of DynamicProperty (no access from this assembly).
		/// Use CreateFrom overwrite in real specialized implementation instead if needed.
      /// </summary>
      public override Object Clone(){
         // CreateFrom is expected to pass the value through the Value setter, which also refreshes
         // mStringValue.
         CrPropertyPresentation lt_instance = new CrPropertyPresentation();
         lt_instance.CreateFrom(this);
         return lt_instance;
      }
		
		/// <summary>
		/// Returns the string representation of the property.
		/// Updated, to output the localized text.
		/// </summary>
		public override String ToString(){
			// When no presentation is set, this falls back to the base text instead of failing.
			if(mValue != null){
				return mValue.ToString();		
			}			
			return base.ToString();
		}
		
		/// <summary>
		/// Reloads CrPresentation instance after Deserialization.
		/// </summary>
		public override void OnDeserialized(){
			// Create maps an unknown or null name to KEY, so a missing mStringValue deserializes
			// as KEY and not as null.
			this.mValue = CrPresentation.Create(this.mStringValue);
		}

		/// <summary>
		/// Returns the localized text.
		/// </summary>
		public string GetText(){
			if(mValue != null){
				// A null localization service is passed here, so the text does not depend on the
				// active application. CrPresentation.GetText does depend on it.
				return mValue.Presentation.getText(null);
			}
			return base.ToString();
		}

		/// <summary>
		/// Returns the name.
		/// </summary>
		public string GetName(){
			if(mValue != null){
				return mValue.Presentation.getName();
			}
			// When no presentation is set, this returns the base string and not null.
			return base.ToString();
		}
		
		/// <summary>
		/// Returns <code>true</code> if this presentation is a text presentation (SHORT_TEXT, MIDDLE_TEXT,
		/// LONG_TEXT, or TEXT).
		/// </summary>
		public bool IsTextPresentation{
			get{ 
				Boolean lb_return = false;
				// With no presentation set, both IsTextPresentation and IsKeyPresentation report
				// false.
				if(mValue != null){
					lb_return = mValue.IsTextPresentation; 					
				}
				return lb_return; 
			}
		}

		/// <summary>
		/// Returns <code>true</code> if this presentation is a key presentation (KEY, KEY_NOT_COMPOUND,
		/// DISPLAY_KEY, DISPLAY_KEY_NOT_COMPOUND or DISPLAY_KEY_MIXED_COMPOUNDMENT).
		/// </summary>
		public bool IsKeyPresentation{
			get{ 
				Boolean lb_return = false;
				if(mValue != null){
					lb_return = mValue.IsKeyPresentation;
				}
				return lb_return; 
			}
		}
		
        /// <summary> 
		/// Resets the concrete values if the property if all base values are resetted.
		/// Must be overwritten in specialized classes which do not have generics.
		/// </summary>
		protected override void ResetConcreteValue(){
			// Only mValue is cleared. mStringValue keeps the last name, so a later deserialization
			// would restore it.
			mValue = null;		
		}
		
		
		
		/// <summary>
		/// The constants.
		/// </summary>
		public new class Constants{
			/// <summary>
			/// Property name.
			/// </summary>
			public const String PROPERTY_NAME = "Presentation";
			
			
			
			/// <summary>
			/// These shared instances are created lazily on first read without locking, so
			/// concurrent first access can build two instances. Because they are shared, callers
			/// must not change them.
			/// </summary>
			private static CrPropertyPresentation mKEY = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation KEY {
				get {
					if (mKEY == null){
						mKEY = new CrPropertyPresentation();
						mKEY.Name=PROPERTY_NAME;
						// Setting Presentation after Name also stores the serializable name and
						// the base value.
						mKEY.Presentation = CrPresentation.Constants.KEY;					
					}
					return mKEY;
				}
			}
			
			private static CrPropertyPresentation mKEY_NOT_COMPOUND = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation KEY_NOT_COMPOUND {
				get {
					if (mKEY_NOT_COMPOUND == null){
						mKEY_NOT_COMPOUND = new CrPropertyPresentation();
						mKEY_NOT_COMPOUND.Name=PROPERTY_NAME;
						mKEY_NOT_COMPOUND.Presentation = CrPresentation.Constants.KEY_NOT_COMPOUND;					
					}
					return mKEY_NOT_COMPOUND;
				}
			}
			
			private static CrPropertyPresentation mDISPLAY_KEY = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation DISPLAY_KEY {
				get {
					if (mDISPLAY_KEY == null){
						mDISPLAY_KEY = new CrPropertyPresentation();
						mDISPLAY_KEY.Name=PROPERTY_NAME;
						mDISPLAY_KEY.Presentation = CrPresentation.Constants.DISPLAY_KEY;					
					}
					return mDISPLAY_KEY;
				}
			}
			
			private static CrPropertyPresentation mDISPLAY_KEY_MIXED_COMPOUNDMENT = null; 
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation DISPLAY_KEY_MIXED_COMPOUNDMENT {
				get {
					if (mDISPLAY_KEY_MIXED_COMPOUNDMENT == null){
						mDISPLAY_KEY_MIXED_COMPOUNDMENT = new CrPropertyPresentation();
						mDISPLAY_KEY_MIXED_COMPOUNDMENT.Name=PROPERTY_NAME;
						mDISPLAY_KEY_MIXED_COMPOUNDMENT.Presentation = CrPresentation.Constants.DISPLAY_KEY_MIXED_COMPOUNDMENT;					
					}
					return mDISPLAY_KEY_MIXED_COMPOUNDMENT;
				}
			}
			
			private static CrPropertyPresentation mDISPLAY_KEY_NOT_COMPOUND = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation DISPLAY_KEY_NOT_COMPOUND {
				get {
					if (mDISPLAY_KEY_NOT_COMPOUND == null){
						mDISPLAY_KEY_NOT_COMPOUND = new CrPropertyPresentation();
						mDISPLAY_KEY_NOT_COMPOUND.Name=PROPERTY_NAME;
						mDISPLAY_KEY_NOT_COMPOUND.Presentation = CrPresentation.Constants.DISPLAY_KEY_NOT_COMPOUND;					
					}
					return mDISPLAY_KEY_NOT_COMPOUND;
				}
			}
			
			private static CrPropertyPresentation mSHORT_TEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation SHORT_TEXT {
				get {
					if (mSHORT_TEXT == null){
						mSHORT_TEXT = new CrPropertyPresentation();
						mSHORT_TEXT.Name=PROPERTY_NAME;
						mSHORT_TEXT.Presentation = CrPresentation.Constants.SHORT_TEXT;					
					}
					return mSHORT_TEXT;
				}
			}
			
			private static CrPropertyPresentation mMIDDLE_TEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation MIDDLE_TEXT {
				get {
					if (mMIDDLE_TEXT == null){
						mMIDDLE_TEXT = new CrPropertyPresentation();
						mMIDDLE_TEXT.Name=PROPERTY_NAME;
						mMIDDLE_TEXT.Presentation = CrPresentation.Constants.MIDDLE_TEXT;					
					}
					return mMIDDLE_TEXT;
				}
			}
			
			private static CrPropertyPresentation mLONG_TEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation LONG_TEXT {
				get {
					if (mLONG_TEXT == null){
						mLONG_TEXT = new CrPropertyPresentation();
						mLONG_TEXT.Name=PROPERTY_NAME;
						mLONG_TEXT.Presentation = CrPresentation.Constants.LONG_TEXT;					
					}
					return mLONG_TEXT;
				}
			}
			
			private static CrPropertyPresentation mTEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation TEXT {
				get {
					if (mTEXT == null){
						mTEXT = new CrPropertyPresentation();
						mTEXT.Name=PROPERTY_NAME;
						mTEXT.Presentation = CrPresentation.Constants.TEXT;					
					}
					return mTEXT;
				}
			}
			/// <summary>
			/// DOCUMENT_LINK and BUSINESS_OBJECT_NODE_IDENTIFIER are neither text nor key
			/// presentations in the checks above. Both report false unless the bics enum says
			/// otherwise.
			/// </summary>
			private static CrPropertyPresentation mDOCUMENT_LINK = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation DOCUMENT_LINK {
				get {
					if (mDOCUMENT_LINK == null){
						mDOCUMENT_LINK = new CrPropertyPresentation();
						mDOCUMENT_LINK.Name=PROPERTY_NAME;
						mDOCUMENT_LINK.Presentation = CrPresentation.Constants.DOCUMENT_LINK;					
					}
					return mDOCUMENT_LINK;
				}
			}
			
			private static CrPropertyPresentation mBUSINESS_OBJECT_NODE_IDENTIFIER = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPropertyPresentation BUSINESS_OBJECT_NODE_IDENTIFIER{
				get {
					if (mBUSINESS_OBJECT_NODE_IDENTIFIER == null){
						mBUSINESS_OBJECT_NODE_IDENTIFIER = new CrPropertyPresentation();
						mBUSINESS_OBJECT_NODE_IDENTIFIER.Name=PROPERTY_NAME;
						mBUSINESS_OBJECT_NODE_IDENTIFIER.Presentation = CrPresentation.Constants.BUSINESS_OBJECT_NODE_IDENTIFIER;					
					}
					return mBUSINESS_OBJECT_NODE_IDENTIFIER;
				}
			}
		}
   }
}
