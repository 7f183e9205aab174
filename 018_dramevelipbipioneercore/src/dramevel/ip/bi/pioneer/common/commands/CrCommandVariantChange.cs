/*
 * Applies edits to an existing variant through the active application's variants manager:
 * description, user or public type, technical name and default flag. Each edited value is compared
 * with its Original counterpart, and a manager call is made only when they differ. Setting an
 * Original property also sets the edited value, so callers must set the Original values first and
 * the edits afterwards, or the edits are overwritten. The result reflects the last manager call
 * made and stays false when nothing changed.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
  [Serializable]
  public class CrCommandVariantChange : CoCommandBase
  {
    #region init

    protected override void Init()
    {
      String text = CoLanguageOptions.GetLocalizedText("cmd.VariantChange", "Change Variant");
      Init("dramevel.ip.bi.pioneer.common.command.Variant.Change", -1, text);            
    }

    protected override void Init(String iName, int iIconId, String iText)
    {
      base.Init(iName, iIconId, iText);
      IsChanging = true;
      Visible = true;
      Enabled = true;
      IsUndoable = false;
    }

    #endregion

    #region constants
    /// <summary>
    /// A technical name equal to this constant, or an empty one, blocks the switch to a public
    /// variant.
    /// </summary>
    public const string cMandatoryTechnicalName = "*";
    #endregion

    #region members

    /// <summary>
    /// These fields are serialized with the command, while the variant and object references are
    /// not.
    /// </summary>
    string mDescription;
    string mOriginalDescription;

    string mTechnicalName;
    string mOriginalTechnicalName;

    bool mUserType = true;
    bool mOriginalUserType = true;

    bool mDefaultVariant;
    bool mOriginalDefaultVariant;

    /// <summary>
    /// Holds the result of the default-flag change and stays false when the flag was not edited.
    /// </summary>
    bool mDefaultVariantChanged;

    [NonSerialized]
    private CrVariant mVariant = null;
    [NonSerialized]
    private object mObject = null;

    #endregion

    #region ctors

    public CrCommandVariantChange(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
    public CrCommandVariantChange(CoCommandBase iCommand) : base(iCommand) { }
    #endregion

    #region properties
        
    public CrVariant Variant
    {
      get { return mVariant; }
      set { mVariant = value; }
    }
    public object Object
    {
      get { return mObject; }
      set { mObject = value; }
    }

    public string Description
    {
      set { mDescription = value; }
    }

    public string TechnicalName
    {
      set { mTechnicalName = value; }
    }

    /// <summary>
    /// True for user variants, false for public
    /// </summary>
    public bool UserType
    {
      set { mUserType = value; }
    }

    public bool DefaultVariant
    {
      get { return mDefaultVariant; }
      set { mDefaultVariant = value; }
    }

    public string OriginalDescription
    {
      get { return mOriginalDescription; }
      set { mOriginalDescription = mDescription = value; }
    }

    public string OriginalTechnicalName
    {
      get { return mOriginalTechnicalName; }
      set { mOriginalTechnicalName = mTechnicalName = value; }
    }

    /// <summary>
    /// True for user variants, false for public
    /// </summary>
    public bool OriginalUserType
    {
      get { return mOriginalUserType; }
      set { mOriginalUserType = mUserType = value; }
    }

    public bool OriginalDefaultVariant
    {
      get { return mOriginalDefaultVariant; }
      set { mOriginalDefaultVariant = mDefaultVariant = value; }
    }

    /// <summary>
    /// True, if the default variant changed
    /// </summary>
    public bool DefaultVariantChanged
    {
      get { return mDefaultVariantChanged; }
    }

    #endregion

    #region command methods

    protected override bool ExecuteCommand()
    {
      bool ok = false;
      CrVariantsManager manager = CrSession.Instance.ActiveApplication.VariantsManager;
      if (mVariant != null && manager != null)
      {
        // Each step overwrites ok, so an earlier failure is hidden if a later step succeeds.
        if (mDescription != null && mOriginalDescription != mDescription)
        {
          ok = manager.ChangeVariantDescription(mVariant, mDescription);
        }
        bool userTypeChanged = false;
        if (mOriginalUserType != mUserType)
        {
          userTypeChanged = true;
          // The variant is passed by reference, so the manager may replace it, and later steps
          // then work on the replaced instance. The switch to public is skipped when the technical
          // name is the mandatory marker or empty, which leaves ok unchanged.
          if (mUserType)
            ok = manager.ChangeVariantTypeToUser(ref mVariant);
          else if(mTechnicalName != cMandatoryTechnicalName && mTechnicalName != string.Empty)
            ok = manager.ChangeVariantTypeToPublic(ref mVariant, mTechnicalName);
        }    
        // A technical-name change applies only to public variants whose type was not switched in
        // this run, because the switch to public already passes the name.
        if (!userTypeChanged && !mUserType && mTechnicalName != null && mOriginalTechnicalName != mTechnicalName)
        {
          ok = manager.ChangeVariantTechnicalName(ref mVariant, mTechnicalName);       
        }
        if( mOriginalDefaultVariant != mDefaultVariant)
        {
          // The same result is stored in both ok and DefaultVariantChanged.
          ok = mDefaultVariantChanged = manager.ChangeVariantToDefault(mVariant, mDefaultVariant);             
        }                                    
      }
      return ok;
    }
   
    #endregion
  }
}
