/*
 * Prepares a characteristic that supports hierarchy node selection by choosing a hierarchy for it
 * when none is set. Its design-time fields are resolved once from the active application's session
 * when the class is first used. Flat presentation applies only when the characteristic supports
 * flat node mode and configuration allows it. The first available hierarchy is set when there is
 * exactly one, or when there are several and flat mode does not apply; having no hierarchies and
 * no flat mode is logged as an inconsistency.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.utils
{
  public class CrHierarchyNodeVariableHelper
  {
    /// <summary>
    /// Static initialisers read CrSession.Instance on first use of the class, so an active
    /// application must exist by then.
    /// </summary>
    private static readonly dramevel.ip.bi.@base.service.session.ISessionAnchor SessionAnchor = CrSession.Instance.ActiveApplication.BicsApplication.getSessionAnchor();
    private static readonly IDesignTimeServiceDescription DtServiceDescription = (IDesignTimeServiceDescription)IDesignTimeService.__Fields.SERVICE_TYPE.createServiceDescription(SessionAnchor);

    public static bool AllowFlatPresentation()
    {
      return VariableConfiguration.Instance.AllowFlatPresentationForHierarchyNodeVariables.Value;
    }
    
    public static void PerformSpecialHandlingForHierarchyNodeVariable(ICharacteristic characteristic)
    {
      if (!characteristic.getSelectionStateCapabilities().supportsNodeSelection())
      {
        return;
      }

      // Characteristics that are not variable characteristics pass through every later check
      // without change.
      var variableCharacteristic = characteristic as IVariableCharacteristic;
      // A hierarchy that is already set is kept as is.
      if (variableCharacteristic?.getHierarchy() != null)
      {
        return;
      }

      bool showFlat = (variableCharacteristic != null && 
                        variableCharacteristic.getSelectionStateCapabilities().supportsHierarchyNodeVariableUsingFlatMode() && 
                        AllowFlatPresentation() );
      
      if (variableCharacteristic != null)
      {
        if (!showFlat && variableCharacteristic.getMdHierarchies().isEmpty())
        {
          CoLogger.Write("Prompt Dialog: Inconsistency regarding hierarchy node selection");
          return;
        }
      }
      
      if (variableCharacteristic != null && variableCharacteristic.getMdHierarchies().size() > 0)
      {
        // A single hierarchy is set even in flat mode.
        if (variableCharacteristic.getMdHierarchies().size() == 1)
        {
          variableCharacteristic.setHierarchy(variableCharacteristic.getMdHierarchies().get(0) as IMdHierarchy);
        }
        else if(!showFlat)
        {
          // With several hierarchies and flat mode in effect, no hierarchy is set.
          variableCharacteristic.setHierarchy(variableCharacteristic.getMdHierarchies().get(0) as IMdHierarchy);
        }
      }
    }
  }
}
