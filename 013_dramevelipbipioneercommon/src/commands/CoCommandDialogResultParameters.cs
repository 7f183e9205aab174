using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  /// Parameter for command Enum selection
  /// </summary>
  public class CoCommandDialogResultParameters : CoCommandParameters
  {
    //--------------------------------------------------------
    // Attribute declarations
    //

    #region Attribute declarations

    private DialogResult mDialogResult;

    #endregion Attribute declarations

    //-----------------------------------------------------------------
    // Construction section
    //

    #region Construction section

    /// <summary>
    ///   Constructor
    /// </summary>
    private CoCommandDialogResultParameters()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iDialogResult"></param>
    public CoCommandDialogResultParameters(DialogResult iDialogResult)
    {
      // The private parameterless constructor forces callers to supply a DialogResult, so a new
      // instance never starts with an unset value.
      mDialogResult = iDialogResult;
    }

    #endregion Construction section

    //-----------------------------------------------------------------
    // Public section
    //

    #region Public section

    //_________________________________________________________________
    // Properties
    //

    #region Properties

    /// <summary>
    /// Gets or sets the dialogresult.
    /// </summary>
    /// <value>
    /// The enum value.
    /// </value>
    public DialogResult DialogResult
    {
      // The property shares its name with the DialogResult enum type, which is why the field is
      // kept under a separate name.
      get { return mDialogResult;}
      set { mDialogResult = value; }
    }

    #endregion Properties

    #endregion Public section
  }
}
