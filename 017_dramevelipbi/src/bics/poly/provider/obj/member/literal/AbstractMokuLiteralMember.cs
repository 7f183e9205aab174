/*
 * Wraps one literal string as a member of a drillable info object, optionally inside a hierarchy
 * of that same object, and turns the text into typed values on demand. The constructors check the
 * object and hierarchy and store them, then store the text and its presentation, which setValue
 * can later replace together. The private toStandardFormat overload is the core conversion:
 * depending on presentation and value type it returns the raw text, a date from MokuDateFormat, a
 * value parsed by the application formatter, or null. validate, getStoredObject and the numeric,
 * boolean and time span getters all go through it. Equality and hashing rest on the info object
 * and the text.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.literal {
	using System;
	
	
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMe" +
            "mber", 
        "dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember"})]
	[global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;>Lcom/sap/ip/bi/bic" +
        "s/poly/provider/obj/member/value/AbstractMokuMemberValueDummy;Lcom/sap/ip/bi/bics/d" +
        "ataaccess/provider/queryview/optional/IProviderQvCharacteristicLiteralMember;Lcom/s" +
        "ap/ip/bi/bics/poly/provider/obj/member/literal/IMokuLiteralMember;")]
	public abstract class AbstractMokuLiteralMember : dramevel.ip.bi.bics.poly.provider.obj.member.value.AbstractMokuMemberValueDummy, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember, IMokuLiteralMember, IMokuMember, IMokuMemberRs, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, IMokuFilterableMember {
		
		// Required info object: after construction it is never null, because the first constructor
		// throws on null before assigning it.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.SignatureAttribute("TT;")]
		private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject;
		
		// Optional hierarchy; when present, its getDrillable() equals infoObject, which the
		// constructor enforces. When set, it is preferred over infoObject as the presentation
		// source.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy;
		
		// Raw literal text as supplied. It stays null after the two-argument constructor until
		// setValue runs, and subclasses may assign it directly.
		protected internal string value;
		
		// Tells how value is to be read (key, display key, text). Several methods call into it
		// without a null check, so it must be set before toStandardFormat, validate or
		// getDefaultSelectionPresentation are used.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 188, 104, 125, 139, 103, 103})]
		[global::IKVM.Attributes.SignatureAttribute("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;)V")]
		public AbstractMokuLiteralMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy) : 
                base() {
			// Rejects a missing info object and a hierarchy that belongs to another info object,
			// e.g. a hierarchy whose getDrillable() returns a different object. A null hierarchy
			// always passes.
			if ((infoObject == null) || ((hierarchy != null) && !infoObject.Equals(hierarchy.getDrillable()))) {
				throw ((global::System.Exception)new global::java.lang.IllegalStateException());
			}
			this.infoObject = infoObject;
			this.hierarchy = hierarchy;
		}
		
		// Picks the hierarchy when there is one, else the info object. Since infoObject is never
		// null, the source is never null, so the result is either a presentable or an
		// IncompatibleClassChangeError.
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable getPresentable() {
			object source;
			if ((this.hierarchy == null)) {
				source = this.infoObject;
			}
			else {
				source = this.hierarchy;
			}
			global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable presentable = source as global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable;
			if ((!(source is global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable) && (source != null))) {
				throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable");
			}
			return presentable;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation() {
			return this.presentation;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            52, 117, 134})]
		public virtual string getName() {
			// The escaped form "\##" is unescaped to "##". Every other value, null included, is
			// returned unchanged; getDisplayKey relies on this.
			if (global::java.lang.String.instancehelper_equals("\\##", this.value)) {
				return "##";
			}
			return this.value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            121, 127, 11, 135, 112, 135, 178, 113, 135})]
		public virtual object toStandardFormat() {
			// Typed conversion happens only for a key presentation when the query view's provider
			// does not supply its own display key; in every other case the raw text is returned.
			// Example: a KEY member on a provider that provides its own display key just returns
			// value.
			if (!((this.presentation.isKeyPresentation() && !this.infoObject.getQueryView().getStaticCapabilities().providesOwnDisplayKey()))) {
				return this.value;
			}
			// A presentation that also reports itself as text keeps the raw text and skips
			// parsing.
			if (this.presentation.isTextPresentation()) {
				return this.value;
			}
			// Parses using the info object's own member value type, so the result's Java type
			// follows that type.
			object this_1 = this.toStandardFormat(this.infoObject.getMemberValueType());
			// When parsing fails inside a hierarchy, the raw text stands in. Without a hierarchy
			// the null is returned, and checkValue then reports the member invalid.
			if (((this_1 == null) && (this.hierarchy != null))) {
				return this.value;
			}
			return this_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)163)]
		private bool checkValue() {
			// A member is valid exactly when toStandardFormat yields non-null. A null value on a
			// raw-text path is therefore invalid too.
			if ((this.toStandardFormat() != null)) {
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 73, 108, 123, 135, 108, 168, 127, 47, 97})]
		private object toStandardFormat(global::dramevel.ip.bi.@base.application.@base.ValueType type) {
			// Maps the application value type to the poly type that decides between raw text, date
			// parsing and the formatter.
			global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyType = global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(type).getPolyValueType();
			// String-typed members and text presentations need no parsing. This check also applies
			// when the typed getters call this overload directly.
			if (((global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.STRING).Equals(polyType) || this.presentation.isTextPresentation())) {
				return this.value;
			}
			// Date-like types go to MokuDateFormat, not to the application formatter.
			if (this.isDateBased(polyType)) {
				return this.toDate(polyType);
			}
			try {
				// Surrounding whitespace is trimmed before parsing, so " 42 " parses like "42". A
				// ParseException is swallowed and yields null; any other exception propagates.
				return this.infoObject.getQueryView().getApplication().getFormatter(type).parseObject(global::java.lang.String.instancehelper_trim(this.value));
			}
			catch (global::dramevel.ip.bi.@base.service.formatter.ParseException) {
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 112, 127, 2, 130})]
		private bool isDateBased(global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyType) {
			// Exactly three poly types count as date based: TIME, DATE_AND_TIME and DATE.
			if ((((global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.TIME).Equals(polyType) || (global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DATE_AND_TIME).Equals(polyType)) || (global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DATE).Equals(polyType))) {
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)222)]
		private global::java.util.Date toDate(global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyType) {
			// Trims the text and passes the query view along as context for the conversion. Shared
			// by the conversion and getDate.
			return global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat.INSTANCE.fromString(polyType, global::java.lang.String.instancehelper_trim(this.value), this.infoObject.getQueryView());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 135, 108, 135, 123, 135, 107, 122, 167})]
		public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
			// Presentations are compared by reference; the stored presentation returns the text
			// unchanged.
			if (((object)presentation == (object)this.presentation)) {
				return this.value;
			}
			// Two text presentations count as compatible even when they are not the same instance.
			if ((presentation.isTextPresentation() && this.presentation.isTextPresentation())) {
				return this.value;
			}
			// Any key request is served from the stored text when the provider has no display key
			// of its own, whatever the stored presentation is.
			if (((presentation.isKeyPresentation() && !this.infoObject.getQueryView().getStaticCapabilities().providesOwnDisplayKey()))) {
				return this.value;
			}
			// Any other combination yields null, e.g. a text request made to a member stored under
			// a key presentation.
			return null;
		}
		
		// Returns the same info object as getInfoObject. The two accessors exist for two interface
		// families.
		[global::IKVM.Attributes.SignatureAttribute("()TT;")]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getPolyInfoObject() {
			return this.infoObject;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()TT;")]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getInfoObject() {
			return this.infoObject;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;Ljava/lang/Stri" +
            "ng;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            5, 106, 103, 104})]
		public AbstractMokuLiteralMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy, string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) : 
                this(infoObject, hierarchy) {
			// Assigned only after the chained constructor has validated infoObject and hierarchy.
			this.value = value;
			this.presentation = presentation;
		}
		
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy() {
			return this.hierarchy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)72)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation() {
			// Looks up, on the hierarchy or the info object, the presentation matching the type
			// derived from the current presentation. Its result therefore changes after setValue.
			return this.getPresentable().getMokuPresentation(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.of(this.getPresentation()));
		}
		
		// Presentation and text change together; the hash code depends on the text, so changing it
		// while the member sits in a hashed collection leaves it in the wrong bucket.
		public virtual void setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, string value) {
			this.presentation = presentation;
			this.value = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)97)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
			// Literal members always report the plain MEMBER type.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
		}
		
		public virtual string getText() {
			// Returns the raw text whatever the presentation, so equals on another member sees
			// this text under a TEXT comparison.
			return this.value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)115)]
		public virtual string getDisplayKey() {
			// The display key is the unescaped name, so a value of "\##" is shown as "##".
			return this.getName();
		}
		
		// Literal members never carry an alternative name, which matches getAlternativeName
		// returning null.
		public virtual bool hasAlternativeName() {
			return false;
		}
		
		public virtual string getAlternativeName() {
			return null;
		}

		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString() {
			// Raw text, possibly null.
			return this.value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)140)]
		public  virtual object getStoredObject() {
			// The stored object is the typed conversion, so it can be null for text that does not
			// parse.
			return this.toStandardFormat();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)145)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType() {
			// The key type is always REGULAR_KEY, whatever the presentation.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 104, 131, 103, 108, 123, 159, 48})]
		public virtual bool validate(bool raiseMessages) {
			// Both flags are turned into ints and compared against zero. Validation runs whether
			// or not messages are raised.
			int raise = (raiseMessages ? 1 : 0);
			int valid = (this.checkValue() ? 1 : 0);
			if (((valid == 0) && (raise != 0))) {
				// Only an invalid value with raiseMessages set reports an ERROR message. Its
				// arguments are the info object text, the raw value and the member value type
				// name. The return value is the same either way.
				global::dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (global::dramevel.ip.bi.@base.application.message.IMessageManagerBase)(object)this.infoObject.getQueryView().getApplication().getMessageManager();
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage).TypeHandle), global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.INVALID_LITERAL_MEMBER_VALUE.getName(), new string[] {
							this.infoObject.getText(),
							this.value,
							this.infoObject.getMemberValueType().getName()});
			}
			return valid != 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 89, 113})]
		public override long getTimeSpan() {
			// Parses as TIMESPAN regardless of the member's own value type, and bypasses the
			// presentation checks of the public conversion. A null result (failed parse) gives 0
			// milliseconds.
			global::java.util.Date value = (global::java.util.Date)this.toStandardFormat(global::dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN);
			return ((value != null) ? value.getTime() : 0L);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)209)]
		public override double getDouble() {
			// Parses as DOUBLE and then unboxes. A value that does not parse gives null, and
			// calling doubleValue on it throws instead of returning a default, unlike getTimeSpan.
			return ((global::java.lang.Double)this.toStandardFormat(global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE)).doubleValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 100, 118, 108, 138})]
		public override global::java.util.Date getDate() {
			// Uses the member's own value type. A non-date type returns null, and no presentation
			// check applies.
			global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyType = global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(this.infoObject.getMemberValueType()).getPolyValueType();
			if (this.isDateBased(polyType)) {
				return this.toDate(polyType);
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)234)]
		public override bool getBoolean() {
			// Same pattern as getDouble: an unparsable value makes the unboxing throw.
			return ((global::java.lang.Boolean)this.toStandardFormat(global::dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN)).booleanValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)239)]
		public override long getLong() {
			// Same pattern as getDouble for LONG values.
			return ((global::java.lang.Long)this.toStandardFormat(global::dramevel.ip.bi.@base.application.@base.ValueType.LONG)).longValue();
		}
		
		public override string getString() {
			// Raw text, unconverted, as with getText and ToString.
			return this.value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)265)]
		public  virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
			// The presentation type is ignored; only the presentation decides the result.
			return this.getValue(presentation);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 157, 98, 127, 3, 127, 3, 127, 3, 127, 
			3})]
		public  override int hashCode() {
			// Combines info object and value, the fields that equals compares, with the usual
			// 31-multiplier scheme; null fields add 0. Int arithmetic wraps on overflow, which is
			// harmless for a hash.
			int result = 1;
			// Worked example: with an info object hash of 7 and a null value, result goes 31*1+7 =
			// 38, then 31*38+0 = 1178.
			result = ((31 * result) + ((this.infoObject == null) ? 0 : this.infoObject.GetHashCode()));
			result = ((31 * result) + ((this.value == null) ? 0 : this.value.GetHashCode()));
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 167, 103, 130, 102, 130, 107, 130, 103, 103, 
			98, 112, 103, 127, 6, 135, 107, 102, 130, 113, 
			130, 107, 102, 130, 113, 130})]
		public  override bool equals(object obj) {
			// The identity shortcut also covers two references to the same instance whose fields
			// are null.
			if ((this == obj)) {
				return true;
			}
			if ((obj == null)) {
				return false;
			}
			// Any IMokuMember can match, not only literal members, so a member of another kind
			// with the same info object and text compares equal.
			if (!(obj is IMokuMember)) {
				return false;
			}
			IMokuMember mem = (IMokuMember)obj;
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject memInfoObj = mem.getInfoObject();
			string memValue = null;
			// Which string of the other member is compared depends on this member's presentation:
			// TEXT uses its getText, KEY or DISPLAY_KEY use its getName. Any other presentation
			// leaves memValue null, so only a null value can match. Example: this member under KEY
			// with value "A" equals a member whose getName returns "A".
			if ((this.presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)) {
				memValue = mem.getText();
			}
			else if (((this.presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY) || (this.presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY))) {
				memValue = mem.getName();
			}
			// The hierarchy and presentation are not compared, and neither feeds the hash code.
			if ((this.infoObject == null)) {
				if ((memInfoObj != null)) {
					return false;
				}
			}
			else if (!this.infoObject.Equals(memInfoObj)) {
				return false;
			}
			// Two null values count as equal; otherwise the strings must match exactly, case
			// included.
			if ((this.value == null)) {
				if ((memValue != null)) {
					return false;
				}
			}
			else if (!global::java.lang.String.instancehelper_equals(this.value, memValue)) {
				return false;
			}
			return true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject __nbd289438a8db7efa1be1cec8 () {
			// Returns getPolyInfoObject's result typed as IPolyInfoObject, for callers using the
			// poly member interface.
			return this.getPolyInfoObject();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667 () {
			// Returns getInfoObject's result typed as IProviderInfoObject, for callers using the
			// provider member interfaces.
			return this.getInfoObject();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() {
			// This explicit interface implementation routes through the method above, so every
			// path reaches the same infoObject field.
			return this.__n39dcf82789b5465d2b75d667();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() {
			// This explicit interface implementation for IPolyMember routes through the method
			// above, and so reaches infoObject.
			return this.__nbd289438a8db7efa1be1cec8();
		}
	}
}
