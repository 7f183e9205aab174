using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  ///   Represents a command value.
  /// </summary>
  public class CoCommandValue
  {
    //--------------------------------------------------------
    // Attributes
    //
    #region Attributes

    private string mID;
    private object mTag;
    private string mText;
    private bool   mEnabled;
    /// <summary>
    /// An icon id of -1 is the value the shorter constructors pass when no icon is given.
    /// </summary>
    private int    mIconID;
    private string mToolTip;

    /// <summary>
    /// NonSerialized applies only to instance fields; on a static field it has no effect.
    /// </summary>
    [NonSerialized]
    private static CoCommandValue sIndeterminate;

    #endregion Attributes

    //-----------------------------------------------------------------
    // Construction section
    //
	
    #region Construction section

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iID">The ID of the command value.</param>
    /// <param name="iText">The text of the command value.</param>
    /// <param name="iTag">The Tag of the command value.</param>
    /// <param name="iEnabled">The caption of the command value.</param>
    /// <param name="iIconID"> The Icon of the command value.</param>
    public CoCommandValue(string iID, string iText, object iTag, bool iEnabled, int iIconID) : this(iID, iText, iTag, iEnabled, iIconID, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iID">The ID of the command value.</param>
    /// <param name="iText">The text of the command value.</param>
    /// <param name="iTag">The Tag of the command value.</param>
    /// <param name="iEnabled">The caption of the command value.</param>
    /// <param name="iIconID"> The Icon of the command value.</param>
    /// <param name="iToggleState">Indicates if the command value will be displayed as checked.</param>
    public CoCommandValue(string iID, string iText, object iTag, bool iEnabled, int iIconID, bool? iToggleState)
    {
      // The tooltip is not set by any constructor and stays null until assigned.
      mID = iID;
      mTag = iTag;
      mText = iText;
      mEnabled = iEnabled;
      mIconID = iIconID;
      // The five-argument overload passes null here, which leaves the toggle state indeterminate.
      ToggleState = iToggleState;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iID">The ID of the command value.</param>
    /// <param name="iText">The text of the command value.</param>
    /// <param name="iTag">The Tag of the command value.</param>
    /// <param name="iEnabled">The caption of the command value.</param>
    public CoCommandValue(string iID, string iText, object iTag, bool iEnabled)
      : this(iID, iText, iTag, iEnabled, -1)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iText">The text of the command value.</param>
    /// <param name="iTag">The Tag of the command value.</param>
    /// <param name="iEnabled">The caption of the command value.</param>
    public CoCommandValue(string iText, object iTag, bool iEnabled)
     : this("", iText, iTag, iEnabled, -1)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iText">The text of the command value.</param>
    /// <param name="iTag">The Tag of the command value.</param>
    public CoCommandValue(string iText, object iTag)
     : this("", iText, iTag, true, -1)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iText">The text of the command value.</param>
    public CoCommandValue(string iText)
     : this("", iText, null, true, -1)
    {
    }
    #endregion Construction section
 
     //-----------------------------------------------------------------
    // Public section
    //
 
    #region Public section

      #region Properties

    /// <summary>
    /// The ID of the command value.
    /// </summary>
    /// <value>
    /// The getter returns the ID.
    /// </value>
    public string ID 
    {
      get { return mID; }
      set { mID = value; }
    }

    /// <summary>
    /// The Tag of the command value.
    /// </summary>
    /// <value>
    /// The getter returns the Tag.
    /// </value>
    public object Tag 
    {
      get { return mTag; }
      set { mTag = value; }
    }

    /// <summary>
    /// The text of the command value.
    /// </summary>
    /// <value>
    /// The getter returns the text.
    /// </value>
    public string Text
    {
      get { return mText; }
      set { mText = value; }
    }

    /// <summary>
    /// The caption of the command value.
    /// </summary>
    /// <value>
    /// The getter returns the caption.
    /// </value>
    public bool Enabled
    {
      get { return mEnabled; }
      set { mEnabled = value; }
    }
    
    /// <summary>
    /// The ID of the icon of the command value.
    /// </summary>
    /// <value>
    /// The getter returns the ID of the icon.
    /// </value>
    public int IconID
    {
      get { return mIconID;}
      set { mIconID = value; }
    }
    /// <summary>
    /// The tool-tip of the command value.
    /// </summary>
    /// <value>
    /// The getter returns the tool-tip.
    /// </value>
    public string ToolTip
    {
      get { return mToolTip; }
      set { mToolTip = value; }
    }

    /// <summary>
    /// Gets or sets the toggle state.
    /// </summary>
    /// <value>
    /// The toggle state.
    /// </value>
    public bool? ToggleState
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the indeterminate command value.
    ///   Implemented as singleton
    /// </summary>
    /// <value>
    /// The indeterminate command value.
    /// </value>
    public static CoCommandValue Indeterminate
    {
      get
      {
        if (sIndeterminate == null)
        {
          // The text is localized once, on first access; later changes of language do not update
          // the cached instance.
          string title = CoLanguageOptions.GetLocalizedText("cmd.Indeterminate", "Multiple Values");
          // The icon id 100 matches the one that CoCommandToggleBase gives its "Active" state.
          var iconId = 100;
          // This shared instance is disabled and carries no tag. Its ToggleState is null, so it
          // reads as unchecked. The lazy creation has no lock, so concurrent first access could
          // create two instances.
          sIndeterminate = new CoCommandValue("Indeterminate", title, null, false, iconId);
        }

        return sIndeterminate;
      }
    }

    #endregion Properties
    
    /// <summary>
    /// Returns a <see cref="T:System.String" /> that represents this instance.
    /// </summary>
    /// <returns>
    ///   <see cref="T:System.String" />  that represents this instance.
    /// </returns>
    public override string ToString()
    {
      // When Text is null or empty, the type name from object.ToString is returned instead.
      var retVal = base.ToString();
      if (!string.IsNullOrEmpty(Text))
      {
       retVal = Text;
      }

      return retVal;
    }
    #endregion Public section
  }
}
