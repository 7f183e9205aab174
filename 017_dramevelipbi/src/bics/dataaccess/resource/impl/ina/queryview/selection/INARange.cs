using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using ikvm.runtime;
using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
using RangeSign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign;
using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection {
  /// <summary> This class represents the Range component.</summary>
  public class INARange : INAComponent, IProviderRange, IProviderSingleMember {

    //--------------------------------------------------------------------------------------------------------------
    //  Attributes
    //--------------------------------------------------------------------------------------------------------------

    private RangeOperator @operator;
    private RangeSign sign;
    private IProviderInfoObjectMember high;
    private int highShift;
    private IProviderInfoObjectMember low;
    private int lowShift;
    private MemberType lowIs;
    private MemberType highIs;
    private int descendantLevel;


    /// <seealso cref="IProviderSingleMember.set(IProviderInfoObjectMember)"/>
    public virtual void set(IProviderInfoObjectMember member) {
      // A single member is stored as the low bound; get reads it back from there.
      setLow(member);
    }


    //--------------------------------------------------------------------------------------------------------------
    //  Constructors
    //--------------------------------------------------------------------------------------------------------------

    /// <summary> Constructor.
    /// </summary>
    /// <param name="infoObject"> infoObject used for current range.
    /// </param>
    /// <param name="type"> type of the range component </param>
    public INARange(INAInfoObject infoObject, ComponentType type)
      : base(infoObject, type) {
      this.@operator = RangeOperator.UNDEFINED;
      this.sign = RangeSign.INCLUDING;
      // SINGLE_MEMBER starts as EQUAL and INTERVAL as BETWEEN; any other type keeps UNDEFINED
      // until setOperator is called. The sign always starts as INCLUDING.
      if (type.Equals((object) ComponentType.SINGLE_MEMBER)) {
        this.@operator = RangeOperator.EQUAL;
      }
      else if (type.Equals((object) ComponentType.INTERVAL)) {
        this.@operator = RangeOperator.BETWEEN;
      }
    }

    /// <summary> Constructor.
    /// 
    /// </summary>
    /// <param name="infoObject">infoObject used for current range.
    /// </param>
    internal INARange(INAInfoObject infoObject)
      : this(infoObject, ComponentType.RANGE) {
    }


    //--------------------------------------------------------------------------------------------------------------
    //  Methods
    //--------------------------------------------------------------------------------------------------------------

    /// <seealso cref="IProviderSingleMember.get()"/>
    public virtual IProviderInfoObjectMember get() {
      return this.getLow();
    }


    /// <summary> Checks if the value of some member is NULL.
    /// 
    /// </summary>
    /// <param name="member">the member to check.
    /// </param>
    /// <param name="ignoreLiterals">if true then Literal members are never NULL.
    /// 
    /// </param>
    /// <returns> true if it is a NULL member, otherwise false.
    /// </returns>
    public virtual bool isNullMember(IProviderInfoObjectMember member, bool ignoreLiterals) {
      // A null reference is neither a NULL member nor an empty member.
      if (member == null)
        return false;
      // With ignoreLiterals set, literals are still checked on dimensions whose member value type
      // is not a string; on string dimensions they never count as NULL.
      if (!ignoreLiterals || !this.infoObject.getMemberValueType().isString()) {
        if (member is INAQvLiteralMember)
          return ((INAQvLiteralMember) member).isNotAssignedMember();
      }
      if (!(member is INAQvCharacteristicMember))
        return false;
      return ((INAQvCharacteristicMember) member).getKeyType() == MemberKeyType.NULL_KEY;
    }


    //--------------------------------------------------------------------------------------------------------------
    //  Getter and Setter
    //--------------------------------------------------------------------------------------------------------------

    /// <summary> Returns the sign.
    /// </summary>
    /// <returns> the sign.
    /// </returns>
    public virtual RangeSign getSign() {
      return this.sign;
    }

    /// <summary> Returns the operator.
    /// </summary>
    /// <returns> the operator.
    /// </returns>
    public virtual RangeOperator getOperator() {
      return this.@operator;
    }


    /// <summary> Checks if the value of some member is empty.
    /// 
    /// </summary>
    /// <param name="member">the member to check.
    /// </param>
    /// <param name="ignoreLiterals">if true then Literal members are never empty.
    /// 
    /// </param>
    /// <returns> true if it is a empty member, otherwise false.
    /// </returns>
    public virtual bool isEmptyMember(IProviderInfoObjectMember member, bool ignoreLiterals) {
      if (member == null)
        return false;
      // With ignoreLiterals set, a literal never counts as empty, because only characteristic
      // members are checked after this.
      if (!ignoreLiterals && member is INAQvLiteralMember)
        return ((INAQvLiteralMember) member).isEmptyMember();
      if (!(member is INAQvCharacteristicMember))
        return false;
      return ((INAQvCharacteristicMember) member).getKeyType() == MemberKeyType.EMPTY_KEY;
    }


    //--------------------------------------------------------------------------------------------------------------
    //  Getter and Setter
    //--------------------------------------------------------------------------------------------------------------

    /// <seealso cref="IProviderInterval.getLow()"/>
    public virtual IProviderInfoObjectMember getLow() {
      return this.low;
    }

    /// <seealso cref="IProviderInterval.getHigh()"/>
    public virtual IProviderInfoObjectMember getHigh() {
      return this.high;
    }

    /// <seealso cref="IProviderInterval.setLow(IProviderInfoObjectMember)"/>
    public virtual void setLow(IProviderInfoObjectMember member) {
      this.low = member;
    }

    /// <seealso cref="IProviderInterval.setHigh(IProviderInfoObjectMember)"/>
    public virtual void setHigh(IProviderInfoObjectMember member) {
      this.high = member;
    }


    /// <summary> Returns the jSON Object of current range.
    /// 
    /// </summary>
    /// <param name="ignoreLiterals">indicates if ignoring Literal members.
    /// </param>
    /// <param name="commandLanguageSelection">indicates if commandlanguageselection is to be build
    /// 
    /// </param>
    /// <returns> the JSon Object.
    /// </returns>
    internal virtual IJsonObject getJSONObject(bool ignoreLiterals, bool commandLanguageSelection) {
      return this.getJSONObject(ignoreLiterals, commandLanguageSelection, true);
    }

    /// <summary> Returns the JSon Object of current range.
    /// 
    /// </summary>
    /// <param name="ignoreLiterals">indicates if ignoring Literal members.
    /// </param>
    /// <param name="commandLanguageSelection">indicates if commandlanguageselection is to be build
    /// </param>
    /// <param name="useVariables">indicates if variables are to be used
    /// 
    /// </param>
    /// <returns> the JSon Object.
    /// </returns>
    internal virtual IJsonObject getJSONObject(bool ignoreLiterals, bool commandLanguageSelection, bool useVariables) {
      IJsonObject jsonObject = JsonService.newJsonObject();
      jsonObject.put("IsExcluding", this.sign.Equals((object) RangeSign.EXCLUDING));
      // Here useVariables is passed as ignoreLiterals, so with useVariables true a literal counts
      // as NULL only when the member value type is not a string.
      if (!(this.low is INAQvNode) && this.isNullMember(this.low, useVariables)
          && (this.@operator == RangeOperator.EQUAL || this.@operator == RangeOperator.NOT_EQUAL)) {
        jsonObject.put("Comparison", "IS_NULL");
      }
      else {
        string memberStringValue = this.getMemberStringValue(this.low, ignoreLiterals, commandLanguageSelection);
        jsonObject.put("Low", memberStringValue);
        // For hierarchy dimensions the comparison depends on the server: with the trapezoid filter
        // capability the real operator is sent with zero LevelOffset and Depth, otherwise LIKE is
        // used.
        if (!ignoreLiterals && !commandLanguageSelection && INAQvHierarchy.hasHierarchy(this.infoObject)) {
          if (this.infoObject.getQueryView().getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER)) {
            jsonObject.put("Comparison", INAConverter.convertRangeOperatorToString(this.@operator));
            jsonObject.put("LevelOffset", 0);
            jsonObject.put("Depth", 0);
          }
          else
            jsonObject.put("Comparison", "LIKE");
        }
        else
          jsonObject.put("Comparison", INAConverter.convertRangeOperatorToString(this.@operator));
      }
      // LowIs is written even in the IS_NULL branch; a missing lowIs is sent as "Value".
      jsonObject.put("LowIs", this.lowIs == null || !this.lowIs.Equals((object) MemberType.VARIABLE_MEMBER) ? (object) "Value" : (object) "Variable");
      // High is written only when set, with ignoreLiterals and commandLanguageSelection forced to
      // false, so the hierarchy unique key path never applies to it.
      if (this.high != null) {
        string memberStringValue = this.getMemberStringValue(this.high, false, false);
        jsonObject.put("High", memberStringValue);
        jsonObject.put("HighIs", this.highIs == null || !this.highIs.Equals((object) MemberType.VARIABLE_MEMBER) ? (object) "Value" : (object) "Variable");
      }
      return jsonObject;
    }

    /// <summary> Get the string value of the member considering all the LiteralMember cases
    /// 
    /// </summary>
    /// <param name="member">IProviderInfoObjectMember
    /// </param>
    /// <param name="ignoreLiterals">flag to let the valid as NULL
    /// </param>
    /// <param name="commandLanguageSelection"> flag to indicate if commandlanguageselection is to be build
    /// 
    /// </param>
    /// <returns> In some case the modified value.
    /// 
    /// </returns>
    private string getMemberStringValue(IProviderInfoObjectMember member, bool ignoreLiterals, bool commandLanguageSelection) {
      string value = !(member is INAQvStructureMember) ? member.getName() : ((INAQvStructureMember) member).getName(false);
      // With ignoreLiterals set, a hierarchy node or structure member is sent by its unique key in
      // the hierarchy, and the NULL, empty and date time handling below is skipped.
      if (ignoreLiterals && !commandLanguageSelection && INAQvHierarchy.hasHierarchy(this.infoObject)) {
        if (member is INAQvNode)
          return ((INAQvNode) member).getUniqueKeyInHierarchy();
        if (member is INAQvStructureMember)
          return ((INAQvStructureMember) member).getUniqueKeyInHierarchy();
      }
      else {
        // A NULL member under a lower bound or interval operator is sent as an empty string.
        if (this.isNullMember(member)
            && (this.@operator == RangeOperator.GREATER_EQUAL || this.@operator == RangeOperator.GREATER_THAN
                || this.@operator == RangeOperator.BETWEEN || this.@operator == RangeOperator.NOT_BETWEEN)) {
          return "";
        }
        if (this.infoObject.getMemberValueType() == ValueType.DATE_TIME && member.getType() == MemberType.LITERAL_MEMBER) {
          string convertedLiteral = INAConverter.transformTimeStampToHANATimeZone(value, this.infoObject.getCurrentDateTimeFormat(), this.getInfoObject().getQueryView().convertToLocalTimezone());
          // The converted timestamp replaces the text when conversion produced a value, or
          // whenever local timezone conversion is on, even if the result is null.
          if (convertedLiteral != null || this.getInfoObject().getQueryView().convertToLocalTimezone())
            value = convertedLiteral;
        }
        else if (this.isEmptyMember(member))
          return "";
      }
      return value;
    }

    /// <summary> Checks if the value of some member is NULL.
    /// 
    /// </summary>
    /// <param name="member">the member to check.
    /// 
    /// </param>
    /// <returns> true if it is a NULL member, otherwise false.
    /// </returns>
    internal virtual bool isNullMember(IProviderInfoObjectMember member) {
      return this.isNullMember(member, true);
    }

    /// <summary> Checks if the value of some member is empty.
    /// 
    /// </summary>
    /// <param name="member">the member to check.
    /// 
    /// </param>
    /// <returns> true if it is a empty member, otherwise false.
    /// </returns>
    private bool isEmptyMember(IProviderInfoObjectMember member) {
      return this.isEmptyMember(member, true);
    }

    /// <summary> Checks if the member is a text member.
    /// 
    /// </summary>
    /// <param name="member">the member.
    /// 
    /// </param>
    /// <returns> true if the member is a text member, false otherwise.
    /// </returns>
    private bool isTextMember(IProviderInfoObjectMember member) {
      if (member is INAQvLiteralMember && ((INAQvLiteralMember) member).getPresentation() == Presentation.TEXT)
        return true;
      return false;
    }

    /// <summary> Make a selection member from key and description
    /// 
    /// </summary>
    /// <param name="key">for SelectionMember.
    /// </param>
    /// <param name="desc">for SelectionMember.
    /// 
    /// </param>
    /// <returns> the Object Member.
    /// </returns>
    private IProviderInfoObjectMember getSelectionMember(string key, string desc) {
      // When literals are supported, a key literal is built and desc is ignored; otherwise a
      // hierarchy characteristic with no description resolves the key as a flat member.
      if (this.getInfoObject().supportsLiterals()) {
        INAQvLiteralMember keyMember = this.getInfoObject().createPresentationLiteralMember();
        ((IProviderLiteralMember) keyMember).setValue(Presentation.KEY, key);
        return (IProviderInfoObjectMember) keyMember;
      }
      else if (this.getInfoObject() is INAQvHierarchyCharacteristic && desc == null)
        return (IProviderInfoObjectMember) ((INAQvHierarchyCharacteristic) this.getInfoObject()).getFlatMember(key);
      else
        return (IProviderInfoObjectMember) this.getInfoObject().getMember(key);
    }

    /// <seealso cref="IProviderRange.getLowShift()"/>
    public virtual int getLowShift() {
      return this.lowShift;
    }

    /// <seealso cref="IProviderRange.setLowShift(int)"/>
    public virtual void setLowShift(int shift) {
      this.lowShift = shift;
    }

    /// <seealso cref="IProviderRange.getDescendantsLevel()"/>
    public virtual int getDescendantsLevel() {
      return this.descendantLevel;
    }

    /// <seealso cref="IProviderRange.setDescendantLevel(int)"/>
    public virtual void setDescendantLevel(int level) {
      this.descendantLevel = level;
    }

    /// <seealso cref="IProviderRange.getHighShift()"/>
    public virtual int getHighShift() {
      return this.highShift;
    }

    /// <seealso cref="IProviderRange.setHighShift(int)"/>
    public virtual void setHighShift(int shift) {
      this.highShift = shift;
    }

    /// <seealso cref="IProviderRange.setOperator(RangeOperator)"/>
    public virtual void setOperator(RangeOperator @operator) {
      this.@operator = @operator;
    }


    //--------------------------------------------------------------------------------------------------------------
    //  Inherited Methods
    //--------------------------------------------------------------------------------------------------------------

    /// <seealso cref="IProviderSingleMember.getShift()"/>
    public virtual int getShift() {
      return this.getLowShift();
    }

    /// <seealso cref="IProviderSingleMember.setShift(int)"/>
    public virtual void setShift(int shift) {
      this.setLowShift(shift);
    }

    /// <seealso cref="IProviderRange.setSign(RangeSign)"/>
    public virtual void setSign(RangeSign sign) {
      this.sign = sign;
    }

    /// <summary> Copy the InfoObjectMember to the matching local InfoObjectMember.
    /// For RegularKeys and TextKeys use the cache.
    /// 
    /// </summary>
    /// <param name="member">IProviderInfoObjectMember to copy.
    /// </param>
    /// <param name="literalsAllowed">boolean.
    /// 
    /// </param>
    /// <returns> NodeMember or IProviderInfoObjectMember with the matching type of member.
    /// </returns>
    private IProviderInfoObjectMember copyMember(IProviderInfoObjectMember member, bool literalsAllowed) {
      MemberKeyType memberKeyType = MemberKeyType.REGULAR_KEY;
      // Artificial member types have no key type and are treated as regular keys, so the cast to
      // IProviderMemberKeyTypeSupport is done only for members that are not artificial.
      if (!member.getType().isArtificial())
        memberKeyType = ((IProviderMemberKeyTypeSupport) member).getKeyType();
      IProviderInfoObjectMember providerInfoObjectMember;
      if (memberKeyType == MemberKeyType.NULL_KEY)
        providerInfoObjectMember = this.infoObject.getNullMember();
      else if (memberKeyType == MemberKeyType.EMPTY_KEY)
        providerInfoObjectMember = this.infoObject.getEmptyMember();
      else
        providerInfoObjectMember = this.infoObject.getCachedMember(member.getName(), Presentation.KEY);
      // A member missing from the cache is looked up directly only when literals are not allowed;
      // failing that, a key literal with the member name is made, so the result is never null.
      if (!literalsAllowed && providerInfoObjectMember == null)
        providerInfoObjectMember = this.infoObject.getMember(member.getName());
      if (providerInfoObjectMember == null) {
        INAQvLiteralMember keyLiteral = this.infoObject.createPresentationLiteralMember();
        keyLiteral.setValue(Presentation.KEY, member.getName());
        providerInfoObjectMember = (IProviderInfoObjectMember) keyLiteral;
      }
      return providerInfoObjectMember;
    }


    //--------------------------------------------------------------------------------------------------------------
    //  Helper Methods
    //--------------------------------------------------------------------------------------------------------------

    /// <summary> Checks if a range about dimension or structure is between the 2 possible selection member type of IProvider a range shows.
    /// 
    /// </summary>
    /// <param name="member">the member to check.
    /// </param>
    /// <returns> true if it is a member, otherwise false.
    /// </returns>
    private bool isValidMember(IProviderInfoObjectMember member) {
      if (member != null) {
        if (member.getType() == MemberType.MEMBER || member.getType() == MemberType.LITERAL_MEMBER)
          return true;
      }
      return false;
    }

    /// <summary> Check member is from the selected query view </summary>
    /// <param name="queryView"> selected query view. </param>
    /// <param name="member"> currently checked range member.
    /// </param>
    /// <returns> true if the member given are from the query view given, false otherwise.
    /// </returns>
    private bool isMemberFromQuery(INAQueryView queryView, IProviderInfoObjectMember member) {
      // A null member counts as belonging to any query view, so a range without high passes this
      // check.
      if (member == null)
        return true;
      // The cast means every member checked here must come from an INAQvAbstractCharacteristic.
      INAQvAbstractCharacteristic iprovAbstractChar = (INAQvAbstractCharacteristic) member.getInfoObject();
      if ((object) iprovAbstractChar.getQueryView() == (object) queryView)
        return true;
      // A blended characteristic also belongs to each of its blending sources.
      if (iprovAbstractChar.isBlended()) {
        Iterator iterator = iprovAbstractChar.getSources().iterator();
        while (iterator.hasNext()) {
          IProviderQvBlendingSource source = (IProviderQvBlendingSource) iterator.next();
          if ((object) source == (object) queryView)
            return true;
        }
      }
      return false;
    }

    /// <summary> Checks if some of the members of between and notBetween ranges have the same presentation.</summary>
    /// <param name="raiseMessages">indicates if exceptions must be thrown after the comparison.
    /// </param>
    /// <param name="isValid">the validation result so far.
    /// </param>
    /// <returns> true if they have the same presentation, false otherwise.
    /// 
    /// </returns>
    /// <exception cref="INAValidationException"> if both members have not the same presentation.
    /// </exception>
    private bool isSamePresentation(bool raiseMessages, bool isValid) {
      // Only interval operators need both bounds to match; KEY and TEXT literals cannot be mixed.
      // Callers must make sure high is set, because it is read here without a null check.
      if (this.@operator == RangeOperator.BETWEEN || this.@operator == RangeOperator.NOT_BETWEEN) {
        Presentation lowPresentation = this.getPresentation(this.low);
        Presentation highPresentation = this.getPresentation(this.high);
        if (lowPresentation != highPresentation) {
          if (raiseMessages) {
            IMessageManagerBase iMessageManagerBase = ((BaseService) this.infoObject.getQueryView()).getMessageManagerBase();
            IMessageProducer messageProducer = (IMessageProducer) iMessageManagerBase;
            messageProducer.addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof (INAValidationException).TypeHandle), "DIFFERENT_MEMBER_PRESENTATIONS",
              new object[] { this.low.getName(), lowPresentation.getName(), this.high.getName(), highPresentation.getName(), Presentation.TEXT.getName() });
          }
          return false;
        }
      }
      return true;
    }

    /// <summary> Checks if the value of current node is NULL and if the operator accepts NULL nodes.</summary>
    /// <param name="anOperator">the operator to check cannot be NULL.
    /// 
    /// </param>
    /// <returns> true if accepted, false otherwise.
    /// </returns>
    private bool isNullMemberAccepted(RangeOperator anOperator) {
      // Only INTERVAL and RANGE components reject NULL members, and only for ordering and between
      // operators; a SINGLE_MEMBER always accepts them.
      if (this.type == ComponentType.INTERVAL || this.type == ComponentType.RANGE) {
        if (anOperator == RangeOperator.BETWEEN || anOperator == RangeOperator.NOT_BETWEEN)
          return false;
        if (anOperator == RangeOperator.GREATER_EQUAL || anOperator == RangeOperator.GREATER_THAN)
          return false;
        if (anOperator == RangeOperator.LESS_EQUAL || anOperator == RangeOperator.LESS_THAN)
          return false;
      }
      return true;
    }

    /// <summary> Returns the member valueType considering the presentation.
    /// 
    /// </summary>
    /// <param name="member">to check the memberValue.
    /// 
    /// </param>
    /// <returns> the value type to use
    /// </returns>
    private ValueType getMemberValueType(IProviderInfoObjectMember member) {
      if (member is INAQvLiteralMember) {
        INAQvLiteralMember literal = (INAQvLiteralMember) member;
        return literal.getValueTypeAccordingToPresentation();
      }
      else if (member is INAQvCharacteristicMember)
        return ((INAQvCharacteristicMember) member).getInfoObject().getMemberValueType();
      else
        return ValueType.STRING;
    }

    /// <summary> Checks if the value of current member is empty and if the information object accepts empty member.
    /// 
    /// </summary>
    /// <param name="member">the member to check.
    /// 
    /// </param>
    /// <returns> true if accepted, false otherwise.
    /// </returns>
    private bool isValidEmptyMember(IProviderInfoObjectMember member) {
      if (this.isEmptyMember(member)) {
        // An empty member is allowed only where the value type is a string, taken from the node
        // type for hierarchy nodes and from the dimension otherwise.
        if (member.getType().isNode())
          return ((INAQvNode) member).getNodeType().getMemberValueType().isString();
        else
          return this.infoObject.getMemberValueType().isString();
      }
      else
        return true;
    }

    /// <summary> Returns the presentation from the member.
    /// If member is an artificial member, then {@link Presentation#KEY} is used,
    /// otherwise from the specific member type.
    /// 
    /// </summary>
    /// <param name="member">the IProviderInfoObjectMember.
    /// 
    /// </param>
    /// <returns> the matching presentation type.
    /// </returns>
    private Presentation getPresentation(IProviderInfoObjectMember member) {
      // Literals with a non key presentation count as TEXT; all other members count as KEY.
      if (member.getType() == MemberType.LITERAL_MEMBER)
        return !((INAQvLiteralMember) member).getPresentation().isKeyPresentation() ? Presentation.TEXT : Presentation.KEY;
      else
        return Presentation.KEY;
    }


    /// <seealso cref="IProviderComponent.getType()"/>
    public override ComponentType getType() {
      // The type is derived from the operator and sign, not from the type given to the
      // constructor, so changing either one can change the reported type.
      if (this.getOperator() == RangeOperator.EQUAL && this.getSign() == RangeSign.INCLUDING)
        return ComponentType.SINGLE_MEMBER;
      if (this.getOperator() == RangeOperator.BETWEEN && this.getSign() == RangeSign.INCLUDING)
        return ComponentType.INTERVAL;
      else
        return ComponentType.RANGE;
    }


    internal virtual bool hasTextMembers() {
      // Only literals with TEXT presentation count; a non text low still leads on to the check of
      // high.
      if (this.low != null && this.isTextMember(this.low))
        return true;
      if (this.high != null)
        return this.isTextMember(this.high);
      return false;
    }

    internal virtual void parseJson(IJsonObject jsonRange, string lowDescription) {
      if (this.infoObject == null)
        throw Throwable.__unmap((System.Exception) new UnsupportedOperationException("Info Object must be set first"));
      bool isExcluding = false;
      if (jsonRange.has("IsExcluding"))
        isExcluding = jsonRange.getBoolean("IsExcluding");
      // A missing IsExcluding is read as including.
      this.sign = !isExcluding ? RangeSign.INCLUDING : RangeSign.EXCLUDING;
      string comparison = (string) null;
      if (jsonRange.has("Comparison"))
        comparison = jsonRange.getString("Comparison");
      // IS_NULL and IS_NOT_NULL carry no Low value; the operator and the dimension's NULL member
      // stand in for it.
      if (String.instancehelper_equals("IS_NULL", (object) comparison))
      {
        this.@operator = RangeOperator.EQUAL;
        this.low = this.infoObject.getNullMember();
        this.lowIs = MemberType.MEMBER;
      }
      else if (String.instancehelper_equals("IS_NOT_NULL", (object) comparison))
      {
        this.@operator = RangeOperator.NOT_EQUAL;
        this.low = this.infoObject.getNullMember();
        this.lowIs = MemberType.MEMBER;
      }
      else
      {
        // Any comparison other than the NULL forms needs Low and LowIs; a missing or unknown
        // Comparison string goes to the converter unchanged.
        this.@operator = INAConverter.convertRangeOperatorFromString(comparison);
        string str1 = jsonRange.getString("Low");
        string val1 = jsonRange.getString("LowIs");
        if (String.instancehelper_equals(val1, (object) "Value"))
        {
          this.low = this.getSelectionMember(str1, lowDescription);
          this.lowIs = MemberType.MEMBER;
        }
        else
        {
          // Any LowIs other than "Value" is resolved as a variable name, and the first variable
          // with that technical name is taken.
          IProcessorVariable variable = (IProcessorVariable) this.infoObject.getQueryView().getVariableProcessorInternal().getVariablesByTechnicalName(str1).get(0);
          this.low = (IProviderInfoObjectMember) new INAVariableMember((INACharacteristicMemberVariable) variable);
          this.lowIs = MemberType.VARIABLE_MEMBER;
        }
        // High is read only for BETWEEN and NOT_BETWEEN; every other operator returns here and
        // leaves high unchanged.
        if (!this.@operator.Equals((object) RangeOperator.BETWEEN) && !this.@operator.Equals((object) RangeOperator.NOT_BETWEEN))
          return;
        string str2 = jsonRange.getString("High");
        string val2 = jsonRange.getString("HighIs");
        if (String.instancehelper_equals(val2, (object) "Value"))
        {
          // The low description is also passed for high, so on a hierarchy characteristic both
          // lookups take the same flat or non flat path.
          this.high = this.getSelectionMember(str2, lowDescription);
          this.highIs = MemberType.MEMBER;
        }
        else
        {
          IProcessorVariable variable = (IProcessorVariable) this.infoObject.getQueryView().getVariableProcessorInternal().getVariablesByTechnicalName(str2).get(0);
          this.high = (IProviderInfoObjectMember) new INAVariableMember((INACharacteristicMemberVariable) variable);
          this.highIs = MemberType.VARIABLE_MEMBER;
        }
      }
    }

    /// <summary>
    /// Collects the Low and High value names and caches key literals for them, so a later
    /// copyMember can find them with getCachedMember.
    /// </summary>
    internal virtual void prepareForSelectionMemberAccess(IJsonObject jsonRange, List memberNames) {
      if (this.infoObject == null)
        throw Throwable.__unmap((System.Exception) new UnsupportedOperationException("Info Object must be set first"));
      string lowValue = jsonRange.getString("Low");
      string lowIsValue = jsonRange.getString("LowIs");
      if (String.instancehelper_equals(lowIsValue, (object) "Value"))
      {
        memberNames.add((object) lowValue);
        INAQvLiteralMember keyLiteral = this.infoObject.createPresentationLiteralMember();
        keyLiteral.setValue(Presentation.KEY, lowValue);
        this.infoObject.addMemberToCache((IProviderInfoObjectMember) keyLiteral);
      }
      if (!jsonRange.has("Comparison"))
        return;
      string str = jsonRange.getString("Comparison");
      RangeOperator rangeOperator = INAConverter.convertRangeOperatorFromString(str);
      // A null or non interval operator means there is no High to collect.
      if (rangeOperator == null || !rangeOperator.Equals((object) RangeOperator.BETWEEN) && !rangeOperator.Equals((object) RangeOperator.NOT_BETWEEN))
        return;
      string highValue = jsonRange.getString("High");
      string highIsValue = jsonRange.getString("HighIs");
      if (!String.instancehelper_equals(highIsValue, (object) "Value"))
        return;
      memberNames.add((object) highValue);
      INAQvLiteralMember keyLiteral1 = this.infoObject.createPresentationLiteralMember();
      keyLiteral1.setValue(Presentation.KEY, highValue);
      this.infoObject.addMemberToCache((IProviderInfoObjectMember) keyLiteral1);
    }

    public override bool useHierarchicalFilter() {
      // A variable low bound always uses the hierarchical filter.
      if (this.lowIs == MemberType.VARIABLE_MEMBER)
        return true;
      if (this.low != null)
      {
        MemberType type = this.low.getType();
        if (type == MemberType.LITERAL_MEMBER || this.low.getType().isNode() || (this.low is INAQvNode || this.low is INAQvStructureMember && ((INAQvStructureMember) this.low).getInfoObject().isHierarchyAssigned()))
          return true;
      }
      return false;
    }

    public override void copyContent(INAComponent originalComponent, bool useLiteralMembers) {
      INARange selection = (INARange) originalComponent;
      this.setDescendantLevel(selection.getDescendantsLevel());
      this.setHighShift(selection.getHighShift());
      this.setLowShift(selection.getLowShift());
      this.setOperator(selection.getOperator());
      // setShift writes lowShift, so this repeats the low shift copied just above.
      this.setShift(selection.getShift());
      this.setSign(selection.getSign());
      this.setUseConvertToFlatSelection(selection.useConvertToFlatSelection());
      IProviderInfoObjectMember low = selection.getLow();
      // Members are rebuilt against this range's dimension through copyMember instead of being
      // shared with the source range.
      if (low != null) {
        IProviderInfoObjectMember selectionMember = this.copyMember(low, useLiteralMembers);
        this.setLow(selectionMember);
      }
      IProviderInfoObjectMember high = selection.getHigh();
      if (high == null)
        return;
      IProviderInfoObjectMember selectionMember1 = this.copyMember(high, useLiteralMembers);
      this.setHigh(selectionMember1);
    }

    public override List getMemberNames() {
      List results = (List) new ArrayList(2);
      // Only regular and literal members are listed, so variables and nodes have no name here.
      if (this.isValidMember(this.low))
        results.add((object) this.low.getName());
      if (this.isValidMember(this.high))
        results.add((object) this.high.getName());
      return results;
    }

    public override bool checkAllMembersBelongToQuery(INAQueryView queryView) {
      if (this.isMemberFromQuery(queryView, this.low) && this.isMemberFromQuery(queryView, this.high))
        return true;
      else
        return false;
    }

    public override bool validate(bool raiseMessages) {
      bool valid = true;
      // A range without low is invalid and no message is raised.
      if (this.low == null)
        return false;
      // Pattern operators skip every member check below.
      if (this.@operator == RangeOperator.CONTAINS_PATTERN || this.@operator == RangeOperator.NOT_CONTAINS_PATTERN)
        return true;
      // An interval operator without high is invalid with no message; this also keeps
      // isSamePresentation from reading a null high.
      if ((this.@operator == RangeOperator.BETWEEN || this.@operator == RangeOperator.NOT_BETWEEN) && this.high == null)
        return false;
      // Each check below combines with the result so far; once a literal check fails, later
      // literal checks are skipped.
      valid = this.isSamePresentation(raiseMessages, valid);
      if (this.low.getType() == MemberType.LITERAL_MEMBER)
        valid = valid && ((INAQvLiteralMember) this.low).checkValue(raiseMessages);
      if (this.high != null && this.high.getType() == MemberType.LITERAL_MEMBER)
        valid = valid && ((INAQvLiteralMember) this.high).checkValue(raiseMessages);
      if (!this.isNullMemberAccepted(this.@operator) && (this.isNullMember(this.low) || this.isNullMember(this.high)))
      {
        // For string values a NULL under an operator that rejects it only gives a warning and
        // resets the result to true, so earlier failures are dropped here.
        if (this.getMemberValueType(this.low) == ValueType.STRING)
        {
          if (raiseMessages)
          {
            IMessageProducer producer = (IMessageProducer) ((BaseService) this.infoObject.getQueryView()).getMessageManagerBase();
            producer.addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof (INAValidationException).TypeHandle), "NULL_MEMBER_REPLACE", new object[] { this.infoObject.getName() });
          }
          valid = true;
        }
        else
        {
          if (raiseMessages)
          {
            IMessageProducer producer = (IMessageProducer) ((BaseService) this.infoObject.getQueryView()).getMessageManagerBase();
            producer.addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof (INAValidationException).TypeHandle), "NULL_MEMBER_INVALID_USAGE", new object[] { this.infoObject.getName() });
          }
          valid = false;
        }
      }
      // This check runs after the NULL check, so an invalid empty member makes the result false in
      // the end.
      if (!this.isValidEmptyMember(this.low) || !this.isValidEmptyMember(this.high))
      {
        if (raiseMessages)
        {
          IMessageProducer producer = (IMessageProducer) ((BaseService) this.infoObject.getQueryView()).getMessageManagerBase();
          producer.addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof (INAValidationException).TypeHandle), "EMPTY_MEMBER_INVALID_USAGE", new object[] { this.infoObject.getName() });
        }
        valid = false;
      }
      return valid;
    }

    /// <seealso cref="Object#hashCode()"/>
    public override int hashCode() {
      // Members are compared by name only, as in equals; shifts, descendant level and member types
      // are left out of both.
      int result = 1;
      string highName = this.getHigh() == null ? (string) null : this.getHigh().getName();
      string lowName = this.getLow() == null ? (string) null : this.getLow().getName();
      result = 31 * result + (highName != null ? highName.GetHashCode() : 0);
      result = 31 * result + (lowName != null ? lowName.GetHashCode() : 0);
      result = 31 * result + (this.getOperator() != null ? this.getOperator().GetHashCode() : 0);
      result = 31 * result + (this.getSign() != null ? this.getSign().GetHashCode() : 0);
      return result;
    }

    /// <seealso cref="Object#equals(Object)"/>
    public override bool equals(object o) {
      if (!(o is INARange))
        return false;
      INARange tmpRange = (INARange) o;
      // When either high is null, both must be null to match; the same rule applies to low below.
      if (this.getHigh() == null || tmpRange.getHigh() == null) {
        if (this.getHigh() != tmpRange.getHigh())
          return false;
      }
      else if (!String.instancehelper_equals(this.getHigh().getName(), (object) tmpRange.getHigh().getName()))
        return false;
      if (this.getLow() == null || tmpRange.getLow() == null) {
        if (this.getLow() != tmpRange.getLow())
          return false;
      }
      else if (!String.instancehelper_equals(this.getLow().getName(), (object) tmpRange.getLow().getName()))
        return false;
      // The operator and sign are dereferenced without null checks, so both ranges must have them
      // set.
      if (!this.getOperator().Equals((object) tmpRange.getOperator()))
        return false;
      return this.getSign().Equals((object) tmpRange.getSign());
    }

    /// <seealso cref="Object#toString()"/>
    public override string ToString() {
      // The builder comes from a pool and is released by resolveAndRelease, so it must not be used
      // after the return.
      BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(this.getClass());
      sb.append(this.getType().getName()).append(": ").append(this.getOperator().getDisplayString());
      sb.append(" ").append(this.getSign().getName());
      if (this.getLow() != null) {
        sb.append((object) this.getLow());
        if (this.getHigh() != null)
          sb.append(" - ").append((object) this.getHigh());
      }
      return sb.resolveAndRelease();
    }

    IProviderInfoObject IProviderComponent.getInfoObject() {
      return this.getInfoObject();
    }
  }
}
