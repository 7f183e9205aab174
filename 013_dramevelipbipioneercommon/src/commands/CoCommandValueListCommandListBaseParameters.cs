using System;

namespace dramevel.ip.bi.pioneer.common.commands
{
// ReSharper disable once InconsistentNaming
  /// <summary> A Co command value list command list base parameters. </summary>
  public class CoCommandValueListCommandListBaseParameters : CoCommandParameters
  {
    //--------------------------------------------------------
    // Attribute declarations
    //
    #region Attribute declarations

    private int mIndexValue;
    /// <summary>
    /// The command index is stored next to the value index, so that one parameter object can carry
    /// both selections.
    /// </summary>
    private int mIndexCommand;

    #endregion Attribute declarations

    //--------------------------------------------------------
    // Construction section
    //
    #region Construction section

    /// <summary>
    ///   Constructor.
    /// </summary>
    private CoCommandValueListCommandListBaseParameters()
    {
    }

    /// <summary> Initializes a new instance of the <see cref="CoCommandValueListCommandListBaseParameters"/> class.</summary>
    /// <param name="iIndexValue">The index of the selected value within the available values list.</param>
    /// <param name="iIndexCommand">The index of the selected command within the available values list.</param>
    public CoCommandValueListCommandListBaseParameters(int iIndexValue, int iIndexCommand)
    {
      // Both indexes are stored unchecked; the caller must keep each within its own list.
      mIndexValue = iIndexValue;
      // The parameter text says "values list", but this index selects a command; the two must not
      // be swapped.
      mIndexCommand = iIndexCommand;
    }

    #endregion Construction section

    //-----------------------------------------------------------------
    // Public section
    //

    #region Public section

    #region Properties

/// <summary> Gets the index value. </summary>
    /// <value> The index value. </value>
    public int IndexValue
    {
      get
      {
        return mIndexValue;
      }
      set
      {
        mIndexValue = value;
      }
    }

/// <summary> Gets the index command. </summary>
    /// <value> The index command. </value>
    public int IndexCommand
    {
      get
      {
        return mIndexCommand;
      }
      set
      {
        mIndexCommand = value;
      }
    }

    #endregion Properties

    #endregion Public section
  }
}
