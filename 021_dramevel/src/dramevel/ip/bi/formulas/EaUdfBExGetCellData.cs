/*
 * Computes the Excel cell result of a formula that reads one value from a data provider's current
 * query view, addressed by an X member name on the columns structure and a Y member name on the
 * rows structure. The constructor stores the three arguments in parameter objects bound to this
 * function, and GetValue reruns CalculateValue on every call. CalculateValue checks the arguments,
 * the data provider and its result set in turn. If both members resolve, it returns the data cell
 * at their crossing. If only one resolves, it returns that member's text.
 */
#region using
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using System;
#endregion

namespace dramevel.ip.bi.formulas
{
  /// <summary>
  /// Implements a specific User-Derfined-Function (UDF) for Excel.
  /// Note: Name of the Udf-class must not start with 2 upper letters, like EA, because the register userdefined 
  /// functions would try to find the usabillity mode. (would try to find the class "EA" in current namespace because of 
  /// the behaviour of Type.GetType())
  /// </summary>
  
  [Serializable]
  public class EaUdfBExGetCellData : EaUdfBase
  {
    #region data members

    /// <summary>
    /// Data provider alias argument, resolved to a provider by VerifyDp during calculation.
    /// </summary>
    private EaDataProviderParameter mDpKey;
    /// <summary>
    /// Member names looked up on the columns structure (X) and the rows structure (Y); either one
    /// may be empty.
    /// </summary>
    private EaStringParameter mMemberX, mMemberY;
    #endregion data members


    #region constructor
    /// <summary>
    /// Each parameter is bound to this function through SetUdfFunc before InitParameters assigns
    /// its value.
    /// </summary>
    public EaUdfBExGetCellData(string iMemberX, string iMemberY, string iDpKey) : base(FormulaNames.BExGetCellData)
    {
        mDpKey = new EaDataProviderParameter();
        mDpKey.SetUdfFunc(this);
        mMemberX = new EaStringParameter();
        mMemberX.SetUdfFunc(this);
        mMemberY = new EaStringParameter();
        mMemberY.SetUdfFunc(this);
        InitParameters(iMemberX, iMemberY, iDpKey);
      }
    #endregion constructor


    private void InitParameters(string iMemberX, string iMemberY, string iDpKey)
    {
      mDpKey.DpKey = iDpKey;
      mMemberX.StringValue = iMemberX;
      mMemberY.StringValue = iMemberY;
    }

    /// <summary>
    /// Starts as true and is cleared by any mismatch, so two instances are equal only when the
    /// alias and both member parameters all compare equal.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
      bool lRetVal = true;

      if(obj is EaUdfBExGetCellData)
      {
        EaUdfBExGetCellData lEqualsObj = (EaUdfBExGetCellData)obj;

        if (mDpKey == null && lEqualsObj.mDpKey != null)
        {
          lRetVal = false;
        }
        else if (!mDpKey.Equals(lEqualsObj.mDpKey))
        {
          lRetVal = false;
        }

        if (mMemberX == null && lEqualsObj.mMemberX != null)
        {
          lRetVal = false;
        }
        else if (!mMemberX.Equals(lEqualsObj.mMemberX))
        {
          lRetVal = false;
        }

        if (mMemberY == null && lEqualsObj.mMemberY != null)
        {
          lRetVal = false;
        }
        else if (!mMemberY.Equals(lEqualsObj.mMemberY))
        {
          lRetVal = false;
        }

      }
      else
      {
        lRetVal = false;
      }
      return lRetVal;

    }

    /// <summary>
    /// Uses only the formula name, so all instances of this formula share one hash code and Equals
    /// alone tells them apart.
    /// </summary>
    public override int GetHashCode()
    {
      return FormulaName.GetHashCode();
    }

    public override void CalculateValue()
    {
      InitValue();

      // An empty alias gives the text "#DS_NF" rather than an Excel error value.
      if (string.IsNullOrEmpty(mDpKey.DpKey))
      {
        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Data Source Alias");
        CurrentValue = "#DS_NF";
        return;
      }

      // One member name is enough to continue; only both empty is rejected.
      if (string.IsNullOrEmpty(mMemberX.StringValue) && string.IsNullOrEmpty(mMemberY.StringValue))
      {
        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "MemberX / MemberY");
        CurrentValue = "#DS_NF";
        return;
      }

      ICrDataProvider lDp = null;

      // VerifyDp returns null on success and fills lDp; any non-null return is an error value and
      // is kept as the cell result.
      CurrentValue = mDpKey.VerifyDp(out lDp);
      if (CurrentValue != null)
      {
        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
        return;
      }     
      // A provider without a result set gives #N/A.
      if(!(lDp.IsResultSetAvailable()))
      {
        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, mDpKey.DpKey);
        CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
        return;
      }

      java.util.List lStructures = lDp.CrQueryView.QueryView.getStructures();
      IQvStructure lStructureX = null;
      IQvStructure lStructureY = null;
      string lX = string.Empty;
      string lY = string.Empty;

      if (!string.IsNullOrEmpty(mMemberX.StringValue))
      {
        lX = mMemberX.StringValue;
      }
      if (!string.IsNullOrEmpty(mMemberY.StringValue))
      {
        lY = mMemberY.StringValue;
      }

      // Columns structures are taken only when an X name exists, and rows structures only when a Y
      // name exists; if several structures sit on one axis, the last one wins.
      for (int iStructures = 0; iStructures < lStructures.size(); iStructures++)
      {
        if (!string.IsNullOrEmpty(lX) && (((IQvStructure)lStructures.get(iStructures)).getAxis().getAxisName() == IQvAxis.COLUMNS))
        {
          lStructureX = (IQvStructure)lStructures.get(iStructures);
        }
        else if (!string.IsNullOrEmpty(lY) && (((IQvStructure)lStructures.get(iStructures)).getAxis().getAxisName() == IQvAxis.ROWS))
        {
          lStructureY = (IQvStructure)lStructures.get(iStructures);
        }
      }

      dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember lStructureMemberX = null, lStructureMemberY = null;

      if (lStructureX != null)
      {
        lStructureMemberX = lStructureX.getMember(lX);
      }
      if (lStructureY != null)
      {
        lStructureMemberY = lStructureY.getMember(lY);
      }
      // Subtracting one turns each member's internal id into a result set index, so X id 1 and Y
      // id 3 read getDataCell(0, 2). If no cell is found, CurrentValue stays null from the
      // VerifyDp check.
      if (lStructureX != null && lStructureY != null && lStructureMemberX != null && lStructureMemberY != null)
      {
        IRsDataCell lCell = lDp.CrQueryView.GetResultSet().getDataCell(lStructureMemberX.getInternalId()-1, lStructureMemberY.getInternalId()-1);

        if (lCell != null)
        {
          CurrentValue = CrBicsResultSetHelper.GetCellValue(lCell, true);
        }
      }
      else
      {
        // Only one side resolved, so the result is a member's text, not a cell value.
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember lMember = null;

        // X wins over Y. If X is given and its structure exists but the member is missing, Y is
        // not tried and the result is #N/A.
        if (!string.IsNullOrEmpty(lX) && lStructureX != null)
        {
          lMember = lStructureX.getMember(lX);
        }
        else if (!string.IsNullOrEmpty(lY) && lStructureY != null)
        {
          lMember = lStructureY.getMember(lY);
        }
        if (lMember == null)
        {
          SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
          CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
          return;
        }

        dramevel.ip.bi.@base.application.@base.IUnmodifiableList lPresentationForResultSet = null;
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList lPresentationForMetaData = null;

        // Hierarchy nodes take their presentations from the node type, while other members use
        // their characteristic.
        if (object.Equals(lMember.getType(), bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE))
        {
          lPresentationForResultSet = ((bics.dataaccess.consumer.selector.IInfoObject)((bics.dataaccess.consumer.selector.hierarchy.INode)lMember).getNodeType()).getPresentationsForType
            (bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
          lPresentationForMetaData = ((bics.dataaccess.consumer.metadata.IMdInfoObject)((bics.dataaccess.consumer.selector.hierarchy.INode)lMember).getNodeType()).getPresentations();
        }
        else
        {
          lPresentationForResultSet = lMember.getCharacteristic().getPresentationsForType(bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
          lPresentationForMetaData = ((bics.dataaccess.consumer.metadata.IMdInfoObject)lMember.getCharacteristic()).getPresentations();
        }

        // The preferred text presentation for the result set is tried first, then the one from
        // metadata; if neither exists, the member's display string is used.
        CrPresentation lCrPresentation = CrPresentation.GetPreferredTextPresentation(lPresentationForResultSet);
        if (lCrPresentation == null)
        {
          lCrPresentation = CrPresentation.GetPreferredTextPresentation(lPresentationForMetaData);
        }

        if (lCrPresentation != null)
        {
          CurrentValue = CrBicsResultSetHelper.getCharacteristicMemberText (lMember, lCrPresentation.Presentation);
        }
        else
        {
          CurrentValue = lMember.getDisplayString();
        }
      }

      if (CurrentValue is string) // replace context safe new lines used by BEx with \n (like in EaUdfJoin)
      {
        CurrentValue = ((string)(CurrentValue)).Replace("\r\n", "\n"); // NOT using Environment.Newline as the other software that uses context-safe line endings is all from MS too!
        ValueType = CreValueType.String;
      }
    }

    /// <summary>
    /// Recalculates on every call, so the value always reflects the provider's current state.
    /// </summary>
    public override object GetValue()
    {
      CalculateValue();
      return CurrentValue;
    }
  }
}
