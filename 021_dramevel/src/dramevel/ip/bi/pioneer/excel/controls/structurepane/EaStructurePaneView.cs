using System;

using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{

  #region EaStructurePaneView. View object, that is displayed in this control.
  /// <summary>
  /// View object, that is displayed in this control.
  /// </summary>
  [Serializable]
  public class EaStructurePaneView : ICoSelectable
  {
    /// <summary>
    /// C'tor
    /// </summary>
    public EaStructurePaneView()
    {
    }

    /// <summary>
    /// Marked non-serialized, so a deserialized view keeps only its Key and has a null ModelObject;
    /// CommandAllowed then returns false for every command.
    /// </summary>
    [NonSerialized]
    private ICoModel mModelObject       = null;

    /// <summary>
    /// Key unique within DisplayList.
    /// </summary>
    private string mKey = null;
    public string Key
    {
      get
      {
        return mKey;
      }
      set
      {
        mKey = value;
      }
    }

    /// <summary>
    /// Object, that is displayed.
    /// </summary>
    public ICoModel ModelObject
    {
      get
      {
        return mModelObject;
      }
      set
      {
        mModelObject = value;
      }
    }

    /// <summary>
    /// Returns wether command is allowed on this selectable.
    /// </summary>
    /// <param name="iCommand"></param>
    /// <param name="iCommandContext"></param>
    /// <returns></returns>
    public bool CommandAllowed(CoCommandBase                    iCommand,
                               CoCommandContext     iCommandContext)
    {   // Initalization
      // Starts as unprocessed, so a command counts as allowed only when the model object sets
      // coeAllowed; a null model object or an untouched value means not allowed.
      CoeCommandAllowed lCommandAllowed = CoeCommandAllowed.Nil;
      if (mModelObject != null)
      {

              mModelObject.CommandAllowed(iCommand,
                                          iCommandContext,
                                          ref lCommandAllowed);

        }

      return (lCommandAllowed == CoeCommandAllowed.Yes);
    }
    #endregion

    /// <summary>
    /// Method for cloning this object.
    /// </summary>
    /// <returns></returns>
    public ICoSelectable Clone()
    {
      // Shallow copy: the clone shares the same model object reference and keeps the same Key.
      return new EaStructurePaneView(){Key = this.Key, ModelObject = this.ModelObject};
    }
  }
}
