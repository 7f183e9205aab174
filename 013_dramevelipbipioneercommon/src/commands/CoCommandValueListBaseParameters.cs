using System;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  /// Parameters to method UpdateVisibleState
  /// </summary>
  public class CoCommandValueListBaseParameters : CoCommandParameters
  {
    //--------------------------------------------------------
    // Attribute declarations
    //
    #region Attribute declarations

    private int mIndex;

    #endregion Attribute declarations

    //--------------------------------------------------------
    // Construction section
    //
    #region Construction section

    /// <summary>
    ///   Constructor.
    /// </summary>
    private CoCommandValueListBaseParameters()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iIndex">The new index.</param>
    public CoCommandValueListBaseParameters(int iIndex)
    {
      // The value is stored as given; no range check ties it to a list size.
      mIndex = iIndex;
    }

    #endregion Construction section
    
    //-----------------------------------------------------------------
    // Public section
    //

    #region Public section

    #region Properties

    /// <summary>
    /// Gets or set the index.
    /// </summary>
    /// <value>
    /// The index.
    /// </value>
    public int Index
    {
      get 
      {
        return mIndex;
      }
      set 
      {
        mIndex = value; 
      }
    }

    #endregion Properties

    #endregion Public section
  }
}
