using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.main;
using Integer = System.Int32;
using Boolean = System.Boolean;
using String = System.String;
using Object = System.Object;

namespace dramevel.ip.bi.pioneer.core.models.shared{
	/// <summary>
	/// === Summary ===
	/// The session wide instance to represent a Presentation resource.
	/// 
	/// === Doc ===
	/// The presentation is mainly used in either the key or in the text variant. Text variants of
	/// the presentation can be obtained. Especially the method {{ getText }} assists in outputing
	/// the localized text for the presentation. The localized value can be used when initializing
	/// a CrPropertyPresentation too.
	/// 
	/// The union of all different bics presentation.
	/// Rules: Concerning Semantic Model and MODEL Concerning View SemanticModel (Modeler
	/// restricts this anyway): - MEMBER_COUNT: dimension
	/// Concerning View Representation (restricts SemanticModel): - TEXT: keyfigure - DESCRIPTION:
	/// dimension or keyfigure Concerning View Visualization (restricts SemanticModel): - KEY:
	/// dimension - SHORT_TEXT: dimension - MIDDLE_TEXT: dimension - LONG_TEXT: dimension
	/// 
	/// It covers all avaliable text/key presentations and enables safe use in the osa/pioneer
	/// project. If a bics project needs to use its own presentations it simply has to use a subsclass
	/// of the presentation. All subclasses are treated as custom presentations and have the custom
	/// presentation semantics: For display the name of the enum has to be used without the "CUSTOM_"
	/// prefix. Always produces unique hashs, like usuall.
	/// </summary>
	public class CrPresentation : ICoNameTextSupport {
		
		/// <summary>
		/// May be null only if the Presentation setter is given null. Equals, GetHashCode and the
		/// name and text getters guard against that case.
		/// </summary>
		private Presentation mPresentation;
		
		/// <summary>
		/// Private constructor for interal use only. If needed use the constatns instead.
		/// </summary>
		/// <param name="iPresentation">The presentation.</param>
		protected CrPresentation(Presentation iPresentation){
			mPresentation = iPresentation;
		}
		
		
		/// <summary>
		/// Creates the presentation instance from name.
		/// </summary>
		/// <param name="iName">The name of the instance.</param>
		/// <returns>The instances if found, KEY otherwise.</returns>
		public static CrPresentation Create(String iName){
			// Starts as KEY, so both a null name and a name that matches nothing yield KEY, never
			// null.
			CrPresentation lt_return = Constants.KEY;
			if(iName != null){				
				// Each name is compared with ordinal, case-sensitive String.Equals, and the first
				// match wins.
				if(iName.Equals(Constants.KEY.Presentation.getName())){
					lt_return = Constants.KEY;
				}
				else if(iName.Equals(Constants.KEY_NOT_COMPOUND.Presentation.getName())){
					lt_return = Constants.KEY_NOT_COMPOUND;
				}
				else if(iName.Equals(Constants.DISPLAY_KEY.Presentation.getName())){
					lt_return = Constants.DISPLAY_KEY;
				}
				else if(iName.Equals(Constants.DISPLAY_KEY_NOT_COMPOUND.Presentation.getName())){
					lt_return = Constants.DISPLAY_KEY_NOT_COMPOUND;
				}
				else if(iName.Equals(Constants.SHORT_TEXT.Presentation.getName())){
					lt_return = Constants.SHORT_TEXT;
				}
				else if(iName.Equals(Constants.MIDDLE_TEXT.Presentation.getName())){
					lt_return = Constants.MIDDLE_TEXT;
				}
				else if(iName.Equals(Constants.LONG_TEXT.Presentation.getName())){
					lt_return = Constants.LONG_TEXT;
				}
				else if(iName.Equals(Constants.TEXT.Presentation.getName())){
					lt_return = Constants.TEXT;
				}
				else if(iName.Equals(Constants.DOCUMENT_LINK.Presentation.getName())){
					lt_return = Constants.DOCUMENT_LINK;
				}
				else if(iName.Equals(Constants.BUSINESS_OBJECT_NODE_IDENTIFIER.Presentation.getName())){
					lt_return = Constants.BUSINESS_OBJECT_NODE_IDENTIFIER;
				}
				else if(iName.Equals(Constants.DISPLAY_KEY_MIXED_COMPOUNDMENT.Presentation.getName())){
					lt_return = Constants.DISPLAY_KEY_MIXED_COMPOUNDMENT;
				}
			}
			return lt_return;
		}
		
		
		/// <summary>
		/// Returns the presentation.
		/// </summary>
		public Presentation Presentation {
			get { return mPresentation;	}
			// This setter changes a presentation that may be one of the shared constants, which
			// would affect every user of that constant.
			set {	mPresentation = value; }
		}
			
		/// <summary>
		/// Returns true if this instance is a text presentation. Returns false if it is a key presentation.
		/// Text presentations are SHORT_TEXT, MIDDLE_TEXT, LONG_TEXT, and TEXT.
		/// </summary>
		public Boolean IsTextPresentation {
			get { return CrPresentation.GetIsTextPresentation(this.mPresentation) ; }					
		}
		
		/// <summary>
		/// Returns true if this instance is a key presentation. Returns false if it is a text presentation.
		/// Key presentations are KEY, KEY_NOT_COMPOUND, DISPLAY_KEY, and DISPLAY_KEY_NOT_COMPOUND.
		/// </summary>
		public Boolean IsKeyPresentation {
			get { return CrPresentation.GetIsKeyPresentation(this.mPresentation); }
		}
			
		/// <summary>
		/// Overwrites to return also true if it is a other instance of CrPresentation having the same presentation
		/// from java, this is usefull for afterSerialize.
		/// </summary>		
		public override Boolean Equals(Object obj){
			Boolean lb_return = false;
			// An instance without a presentation never equals anything, not even itself.
			if(mPresentation != null){
				CrPresentation lt_other = (obj as CrPresentation);
				if(lt_other != null){
					// Equality follows the wrapped bics presentation, not the instance. This lets
					// a rebuilt instance match a constant after deserialization.
					lb_return = this.mPresentation.Equals(lt_other.mPresentation);
				}
			}
			return lb_return;
		}
		
		/// <summary>
		/// Makes sure that also the internal bics representation is used for hash code.
		/// </summary>	
		public override Integer GetHashCode(){
			Integer lb_return;
			
			
			// The hash follows the wrapped presentation so that it agrees with Equals. Without a
			// presentation it falls back to the identity hash.
			if(mPresentation != null){		
				lb_return = mPresentation.GetHashCode();
			}
			else{	
				lb_return = base.GetHashCode();
			}
			return lb_return;
		}
		
		/// <summary>
		/// Returns the name of the bics presentation/enum.
		/// </summary>
		public String GetName(){
			String lt_return = null;	
			if(mPresentation != null){
				lt_return = mPresentation.getName();
			}
			else{
				// This branch discards its result, so the method returns null when no presentation
				// is set.
				GetType().ToString();
			}
			return lt_return;
		}
		
		/// <summary>
		/// Returns the text of the bics presentation/enum. Uses the localiation service
		/// of the current Pioneer Workbook.
		/// </summary>
		public String GetText(){
			String lt_return = null;	
			CrModelApplication lt_application = CrSession.Instance.ActiveApplication;
			// Every link in the chain to the bics application must exist before the localization
			// service is asked. Otherwise the method returns null.
			if(mPresentation != null && ( lt_application != null) && lt_application.ConnectivityContext != null && lt_application.ConnectivityContext.BicsApplication != null){
				lt_return = mPresentation.getText(lt_application.ConnectivityContext.BicsApplication.getSettings().getLocalizationService());
			}
			else {
				GetType().ToString();
			}
			return lt_return;
		}
		
		/// <summary>
		/// Returns the string represenatation of this constants object.
		/// </summary>
		public override String ToString(){
			// With a session the localized text is used; without one, mPresentation is used
			// directly, which needs it to be non-null.
			if(CrSession.Instance != null){
				return CoDisplayUtils.GetText(this);
			}
			return mPresentation.ToString();					
		}
		
		
		/// <summary>
		/// Utility to determine the text presentation for Bics Presentation enums.
		/// </summary>
		/// <param name="iPresentation">The bics presentation enum.</param>
		/// <returns></returns>
		public static Boolean GetIsTextPresentation(Presentation iPresentation){
			Boolean lb_return = false;
			if(iPresentation != null){
				lb_return = iPresentation.isTextPresentation(); 				
			}
			return lb_return;
		}
		
		/// <summary>
		/// Utility to determine the key presentation for Bics Presentation enums.
		/// </summary>
		/// <param name="iPresentation">The bics presentation enum.</param>
		/// <returns></returns>
		public static Boolean GetIsKeyPresentation(Presentation iPresentation){
			Boolean lb_return = false;
			if(iPresentation != null){
				lb_return = iPresentation.isKeyPresentation(); 
			}
			return lb_return;
		}
		
		/// <summary>
		/// Returns the prefered key presentation.
		/// </summary>
		/// <param name="iAvailablePresentations">All avaliable presentations.</param>
		/// <returns>A prefered key presentation, null if none of the possible key presentation is available.</returns>
		public static CrPresentation GetPreferredKeyPresentation(IUnmodifiableList iAvailablePresentations){
			CrPresentation lt_return = null;
			
			UiCommonConfiguration lt_UiCommonConfiguration = new UiCommonConfiguration();
			// Mixed compoundment is preferred unless the configuration forces fully compounded
			// keys. After that come DISPLAY_KEY and then KEY. KEY_NOT_COMPOUND is never chosen.
			if (!lt_UiCommonConfiguration.ForceFullyCompoundedKeys.Value && iAvailablePresentations.contains(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)){
				lt_return = CrPresentation.Constants.DISPLAY_KEY_MIXED_COMPOUNDMENT;
			}
			else if(iAvailablePresentations.contains(Presentation.DISPLAY_KEY)){
				lt_return = CrPresentation.Constants.DISPLAY_KEY;
			}			
			else if(iAvailablePresentations.contains(Presentation.KEY)){
				lt_return = CrPresentation.Constants.KEY;
			}
			
			return lt_return;
		}
		
		/// <summary>
		/// Returns the prefered bics key presentation.
		/// </summary>
		/// <param name="iAvailablePresentations">All avaliable presentations.</param>
		/// <returns>A prefered key presentation, null if none of the possible key presentation is available.</returns>
		public static Presentation GetPreferredBicsKeyPresentation(IUnmodifiableList iAvailablePresentations){
			Presentation lt_return = null;
			CrPresentation lt_tmp = null;
			lt_tmp = GetPreferredKeyPresentation(iAvailablePresentations);
			if(lt_tmp != null){
				lt_return = lt_tmp.Presentation;
			}
						
			return lt_return;
		}
		
		/// <summary>
		/// Returns the prefered text presentation.
		/// </summary>
		/// <param name="iAvailablePresentations">All avaliable presentations.</param>
		/// <returns>A prefered text presentation, null if no text presentation is avaliable.</returns>
		public static CrTextPresentation GetPreferredTextPresentation(IUnmodifiableList iAvailablePresentations){
			CrTextPresentation lt_return = null;
			// The list order decides the result, because the first text presentation found is
			// returned.
			Iterator lt_iterator = iAvailablePresentations.iterator();
			
			while(lt_return == null && lt_iterator.hasNext()){
				Presentation lt_presentation = lt_iterator.next() as Presentation;
				if(GetIsTextPresentation(lt_presentation)){
					// The cast is valid for SHORT_TEXT, MIDDLE_TEXT, LONG_TEXT and TEXT, which
					// Create returns as CrTextPresentation. If another presentation counts as
					// text, Create returns KEY and this cast throws InvalidCastException.
					lt_return = (CrTextPresentation) CrPresentation.Create(lt_presentation.getName());
				}
			}
			return lt_return;
		}
			
		
		/// <summary>
		/// The constants providing all available presentations.
		/// </summary>
		public class Constants{				
			
			/// <summary>
			/// The prefix used for all custom presentations (extendes from Presentation enum, no up-to-date bics support).
			/// </summary>		
			public const String CUSTOM_PRESENTATIONS_PREFIX = "CUSTOM_";							
			
			
			
			/// <summary>
			/// The instances are created lazily and without locking. Create, and deserialization
			/// through it, return these same objects, so identity comparison against the constants
			/// works for recovered values.
			/// </summary>
			private static CrPresentation mKEY = null;			
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation KEY {
				get {
					if (mKEY == null){
						mKEY = new CrPresentation(Presentation.KEY);
					}
					return mKEY;
				}		
			}		
			
			private static CrPresentation mKEY_NOT_COMPOUND = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation KEY_NOT_COMPOUND {
				get {
					if (mKEY_NOT_COMPOUND == null){
						mKEY_NOT_COMPOUND = new CrPresentation(Presentation.KEY_NOT_COMPOUND);
					}
					return mKEY_NOT_COMPOUND;
				}		
			}
			
			private static CrPresentation mDISPLAY_KEY = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation DISPLAY_KEY {
				get {
					if (mDISPLAY_KEY == null){
						mDISPLAY_KEY = new CrPresentation(Presentation.DISPLAY_KEY);
					}
					return mDISPLAY_KEY;
				}		
			}
			
			private static CrPresentation mDISPLAY_KEY_MIXED_COMPOUNDMENT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation DISPLAY_KEY_MIXED_COMPOUNDMENT {
				get {
					if (mDISPLAY_KEY_MIXED_COMPOUNDMENT == null){
						mDISPLAY_KEY_MIXED_COMPOUNDMENT = new CrPresentation(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
					}
					return mDISPLAY_KEY_MIXED_COMPOUNDMENT;
				}		
			}
			
			
			private static CrPresentation mDISPLAY_KEY_NOT_COMPOUND = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation DISPLAY_KEY_NOT_COMPOUND {
				get {
					if (mDISPLAY_KEY_NOT_COMPOUND == null){
						mDISPLAY_KEY_NOT_COMPOUND = new CrPresentation(Presentation.DISPLAY_KEY_NOT_COMPOUND);
					}
					return mDISPLAY_KEY_NOT_COMPOUND;
				}		
			}
			
			/// <summary>
			/// The text constants use the CrTextPresentation subtype, which
			/// GetPreferredTextPresentation relies on for its cast.
			/// </summary>
			private static CrTextPresentation mSHORT_TEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrTextPresentation SHORT_TEXT {
				get {
					if (mSHORT_TEXT == null){
						mSHORT_TEXT = new CrTextPresentation(Presentation.SHORT_TEXT);
					}
					return mSHORT_TEXT;
				}		
			}
			
			private static CrTextPresentation mMIDDLE_TEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrTextPresentation MIDDLE_TEXT {
				get {
					if (mMIDDLE_TEXT == null){
						mMIDDLE_TEXT = new CrTextPresentation(Presentation.MIDDLE_TEXT);
					}
					return mMIDDLE_TEXT;
				}		
			}
			
			private static CrTextPresentation mLONG_TEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrTextPresentation LONG_TEXT {
				get {
					if (mLONG_TEXT == null){
						mLONG_TEXT = new CrTextPresentation(Presentation.LONG_TEXT);
					}
					return mLONG_TEXT;
				}		
			}
			
			private static CrTextPresentation mTEXT = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrTextPresentation TEXT {
				get {
					if (mTEXT == null){
						mTEXT = new CrTextPresentation(Presentation.TEXT);
					}
					return mTEXT;
				}		
			}
			
			private static CrPresentation mDOCUMENT_LINK = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation DOCUMENT_LINK {
				get {
					if (mDOCUMENT_LINK == null){
						mDOCUMENT_LINK = new CrPresentation(Presentation.DOCUMENT_LINK);
					}
					return mDOCUMENT_LINK;
				}		
			}
			
			private static CrPresentation mBUSINESS_OBJECT_NODE_IDENTIFIER = null;
			
			/// <summary>
			/// The constant.
			/// </summary>
			public static CrPresentation BUSINESS_OBJECT_NODE_IDENTIFIER {
				get {
					if (mBUSINESS_OBJECT_NODE_IDENTIFIER == null){
						mBUSINESS_OBJECT_NODE_IDENTIFIER = new CrPresentation(Presentation.BUSINESS_OBJECT_NODE_IDENTIFIER);
					}
					return mBUSINESS_OBJECT_NODE_IDENTIFIER;
				}		
			}	
			
		}//End Constants		
	}//End CrPresentation
}
