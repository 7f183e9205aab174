/*
 * Holds one CreExceptionFormatType choice as a property object, keeping a typed copy in sync with
 * the base class's Value and turning it into localized display text. Either setter writes both
 * copies, and Clone builds a fresh instance that base CreateFrom fills from this one. The nested
 * Constants class hands out one shared, lazily built instance per format type, each named
 * "ExceptionFormatType".
 */
using System;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
  /// <summary>
  /// Represents a exception format type value type at the design time of the st model.
  /// </summary>
  [Serializable]
  public class CrPropertyExceptionFormatType : CoPropertyBase
  {
    /// <summary>
    /// These labels are static, so the text lookups run once when the class is first initialized.
    /// Each call pairs a key with an English text, and ToString reuses the results for every
    /// instance.
    /// </summary>
    [NonSerialized]
    private static string sTextBackground = CoLanguageOptions.GetLocalizedText("enm.Exc.Background", "Background");
    [NonSerialized]
    private static string sTextValue = CoLanguageOptions.GetLocalizedText("enm.Exc.Value", "Value");
    [NonSerialized]
    private static string sTextStatusSymbol = CoLanguageOptions.GetLocalizedText("enm.Exc.StatusSymbol", "Status Symbol");
    [NonSerialized]
    private static string sTextTrendAscendingSymbol = CoLanguageOptions.GetLocalizedText("enm.Exc.TrendAscendingSymbol", "Trend Ascending");
    [NonSerialized]
    private static string sTextTrendDescendingSymbol = CoLanguageOptions.GetLocalizedText("enm.Exc.TrendDescendingSymbol", "Trend Descending");
    [NonSerialized]
    private static string sTextTrendGreySymbol = CoLanguageOptions.GetLocalizedText("enm.Exc.TrendGreySymbol", "Trend Grey");

    /// <summary>
    /// Typed copy of the value, read by the Value getter and by ToString. Both setters keep it in
    /// step with base.Value.
    /// </summary>
    private CreExceptionFormatType mValue;

    /// <summary>
    /// Gets or sets the exception format type value.
    /// </summary>
    public CreExceptionFormatType ExceptionFormatTypeValue
    {
      get { return mValue; }
      set
      {
        // The field is written first, then the boxed enum goes to base.Value, so the base holds
        // the same value.
        mValue = value;
        base.Value = value;
      }
    }

    /// <summary>
    /// Gets or sets the value of the property.
    /// </summary>
    public override object Value
    {
      // Returns the typed field, boxed, rather than reading the base's stored value.
      get { return mValue; }
      set
      {
        // A value of another type, such as null, leaves mValue unchanged but still reaches
        // base.Value. The getter therefore keeps returning the last enum value that was set.
        if (value is CreExceptionFormatType)
        {
          mValue = (CreExceptionFormatType)value;
        }
        base.Value = value;
      }
    }

    /// <summary>
    /// Returns a clone of this property.
    /// </summary>
    public override object Clone()
    {
      // CreateFrom, from the base class, fills the new instance from this one, and the clone is
      // returned as object.
      CrPropertyExceptionFormatType clone = new CrPropertyExceptionFormatType();
      clone.CreateFrom(this);
      return clone;
    }

    public override string ToString()
    {
      // Every branch of the switch overwrites this initial text, so the base ToString result is
      // never returned. For example, a cast value such as (CreExceptionFormatType)99 matches no
      // case, falls to default and shows the Background label.
      string retVal = base.ToString();
      switch (ExceptionFormatTypeValue)
      {
        case CreExceptionFormatType.Background:
          retVal = sTextBackground;
          break;
        case CreExceptionFormatType.Value:
          retVal = sTextValue;
          break;
        case CreExceptionFormatType.StatusSymbol:
          retVal = sTextStatusSymbol;
          break;
        case CreExceptionFormatType.TrendAscendingSymbol:
          retVal = sTextTrendAscendingSymbol;
          break;
        case CreExceptionFormatType.TrendDescendingSymbol:
          retVal = sTextTrendDescendingSymbol;
          break;
        case CreExceptionFormatType.TrendGreySymbol:
          retVal = sTextTrendGreySymbol;
          break;
        default:
          retVal = sTextBackground;
          break;
      }
      return retVal;
    }

    /// <summary>
    /// Resets only the typed field, to Background, the same value ToString shows by default.
    /// </summary>
    protected override void ResetConcreteValue()
    {
      mValue = CreExceptionFormatType.Background;
    }

    /// <summary>
    /// Each getter builds its instance on the first call and returns that same object afterwards.
    /// Any change a caller makes to it is therefore seen by every other caller of that getter.
    /// </summary>
    public class Constants
    {
      private static CrPropertyExceptionFormatType mBackground;
      private static CrPropertyExceptionFormatType mValue;
      private static CrPropertyExceptionFormatType mStatusSymbol;
      private static CrPropertyExceptionFormatType mTrendAscendingSymbol;
      private static CrPropertyExceptionFormatType mTrendDescendingSymbol;
      private static CrPropertyExceptionFormatType mTrendGreySymbol;

      public static CrPropertyExceptionFormatType Background
      {
        get
        {
          if (mBackground == null)
          {
            mBackground = new CrPropertyExceptionFormatType();
            mBackground.Name = "ExceptionFormatType";
            // Setting through ExceptionFormatTypeValue updates both the typed field and base.Value
            // in one step.
            mBackground.ExceptionFormatTypeValue = CreExceptionFormatType.Background;
          }
          return mBackground;
        }
      }

      public static CrPropertyExceptionFormatType Value
      {
        get
        {
          if (mValue == null)
          {
            mValue = new CrPropertyExceptionFormatType();
            mValue.Name = "ExceptionFormatType";
            mValue.ExceptionFormatTypeValue = CreExceptionFormatType.Value;
          }
          return mValue;
        }
      }

      public static CrPropertyExceptionFormatType StatusSymbol
      {
        get
        {
          if (mStatusSymbol == null)
          {
            mStatusSymbol = new CrPropertyExceptionFormatType();
            mStatusSymbol.Name = "ExceptionFormatType";
            mStatusSymbol.ExceptionFormatTypeValue = CreExceptionFormatType.StatusSymbol;
          }
          return mStatusSymbol;
        }
      }

      public static CrPropertyExceptionFormatType TrendAscendingSymbol
      {
        get
        {
          if (mTrendAscendingSymbol == null)
          {
            mTrendAscendingSymbol = new CrPropertyExceptionFormatType();
            mTrendAscendingSymbol.Name = "ExceptionFormatType";
            mTrendAscendingSymbol.ExceptionFormatTypeValue = CreExceptionFormatType.TrendAscendingSymbol;
          }
          return mTrendAscendingSymbol;
        }
      }

      public static CrPropertyExceptionFormatType TrendDescendingSymbol
      {
        get
        {
          if (mTrendDescendingSymbol == null)
          {
            mTrendDescendingSymbol = new CrPropertyExceptionFormatType();
            mTrendDescendingSymbol.Name = "ExceptionFormatType";
            mTrendDescendingSymbol.ExceptionFormatTypeValue = CreExceptionFormatType.TrendDescendingSymbol;
          }
          return mTrendDescendingSymbol;
        }
      }

      public static CrPropertyExceptionFormatType TrendGreySymbol
      {
        get
        {
          if (mTrendGreySymbol == null)
          {
            mTrendGreySymbol = new CrPropertyExceptionFormatType();
            mTrendGreySymbol.Name = "ExceptionFormatType";
            mTrendGreySymbol.ExceptionFormatTypeValue = CreExceptionFormatType.TrendGreySymbol;
          }
          return mTrendGreySymbol;
        }
      }
    }
  }
}
