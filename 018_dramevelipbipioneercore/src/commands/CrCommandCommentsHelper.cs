/*
 * Decides whether comments can be used for a data provider or model, based on the storage the
 * session prefers (BW or BIP), and loads stored BIP comments through a cloned command. The BW
 * check looks for document support and an assigned document application. The BIP check requires a
 * model outside SAC mode, ready query views, a platform version of at least 14.2 and a specific
 * info object on the active system. The result of that last lookup is kept per system in a static
 * cache, so the platform is asked only once per system.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;

namespace dramevel.ip.bi.pioneer.core.commands
{
  public class CrCommandCommentsHelper
  {
    /// <summary>
    /// Per-system result of the info object lookup in BipEnabled; an entry is written only after a
    /// platform service was found, and no shown code ever removes one.
    /// </summary>
    private static readonly Dictionary<CoBoeSystemInfo, bool> _bipCommentaryServiceStatusCache = new Dictionary<CoBoeSystemInfo, bool>();

    /// <summary>
    /// Determines whether the from the user preferred storage for existing comments is supported by current datasource or model
    /// </summary>
    /// <param name="dataProvider"></param>
    /// <returns></returns>
    public static bool IsCommentSupported(ICrDataProvider dataProvider)
    {
      if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.BW)
      {
        return BwEnabled(dataProvider);
      }
      if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.BIP)
      {
        return BipEnabled(dataProvider.ModelApplication);
      }
      // Any preferred storage other than BW or BIP is treated as supported.
      return true;
    }

    /// <summary>
    /// Determines whether the from user preferred storage for existing comments is supported by current datasource or model
    /// </summary>
    /// <param name="dataProvider"></param>
    /// <param name="gridCell"></param>
    /// <returns></returns>
    public static bool IsCommentSupported(ICrDataProvider dataProvider, ICrGridCell gridCell)
    {      
      if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.BW)
      {
        // Same provider checks as BwEnabled, followed by a check on the cell itself; a cell that
        // is not an ICrDataCell reaches SupportsDocuments as null.
        if (!(CrDocumentApplicationService.IsBwDocumentsSupported() && CrDocumentApplicationService.IsBwDocumentsSupported(dataProvider)))
        {
          return false;
        }
        var lDocumentApplication = CrDocumentApplicationService.TryGetAssignedDocumentApplication(dataProvider);
        if (null == lDocumentApplication)
        {
          return false;
        }

        return CrDocumentApplicationService.SupportsDocuments(lDocumentApplication, gridCell as ICrDataCell);
      }
      // For BIP or any other storage, the cell does not matter and the provider-level overload
      // decides.
      return IsCommentSupported(dataProvider);
    }

    /// <summary>
    /// Determines whether comments can be stored/read with BIP API
    /// </summary>
    /// <param name="modelApplication"></param>
    /// <returns></returns>
    public static bool BipEnabled(CrModelApplication modelApplication)
    {
      // A null model and SAC working mode both give false before any platform call is made.
      if (modelApplication == null || modelApplication.WorkingMode == WorkingModes.Sac)
      {
        //Currently, comments are not stored in BIP for SAC
        return false;
      }

      // Views, document info and the BOE handler are checked first, so the version and system
      // lookups run only when all three hold.
      var lBipEnabled = modelApplication.DataProviderManager.AllQueryViewsReady();

      lBipEnabled &= modelApplication.DocumentInfo != null;
      var lBoeHandler = CrSession.Instance.BoeHandler;
      lBipEnabled &= lBoeHandler != null;

      if (!lBipEnabled)
      {
        return false;
      }

      var lVersion = lBoeHandler.GetActiveBoeVersion();
      // Requires version 14.2 or later.
      lBipEnabled &= (lVersion != null) && (lVersion.Major > 14 || (lVersion.Major == 14 && lVersion.Minor >= 2));
      if (!lBipEnabled)
      {
        return false;
      }

      var lCurrentSystem = lBoeHandler.GetActiveBoeSystem();
      if (lCurrentSystem != null)
      {
        if (!_bipCommentaryServiceStatusCache.ContainsKey(lCurrentSystem))
        {
          CrBoePlatformServiceAbstract lPlatformService;
          // If no platform service exists yet, false is returned without caching, so a later call
          // checks again.
          if (!lBoeHandler.TryGetExistingPlatformService(lCurrentSystem, out lPlatformService))
          {
            return false;
          }
          // The system counts as enabled only if this fixed info object id resolves to a non-null
          // object.
          _bipCommentaryServiceStatusCache[lCurrentSystem] = lPlatformService.GetInfoObject("AbvSrwqx9wtAhUj8DDoihrA") != null;
        }
        lBipEnabled &= _bipCommentaryServiceStatusCache[lCurrentSystem];
      }
      else
      {
        lBipEnabled = false;
      }

      return lBipEnabled;
    }

    /// <summary>
    /// Loads previously stored BIP comments from BIP using execution parameters.
    /// </summary>
    /// <param name="modelApplication"></param>
    /// <param name="commandProcessor"></param>
    /// <returns>False if an error has been occurred, otherwise - true.</returns>
    public static bool LoadBipComments(CrModelApplication modelApplication, ICoCommandProcessor commandProcessor)
    {
      if (CrSession.Instance.PreferredDocumentStorage != CommentStorage.BIP)
      {
        // A storage other than BIP, or BIP not being usable, means there is nothing to load, and
        // this is not treated as an error.
        return true;
      }

      if (!BipEnabled(modelApplication))
      {
        return true;
      }

      var lCommand = commandProcessor.GetCommandClone(CoSharedConstants.COMMAND_LOAD_COMMENTS_BIP);
      
      if (lCommand == null)
      {
        CoLogger.Write("CrCommandLoadBIPComments not found. Skipping loading BIP comments.");
        return true;
      }
      
      // Executes a clone with null parameters, so the outcome comes from that clone's
      // ExecutionResult.
      commandProcessor.DoExecuteCommand(lCommand, null);
      
      return lCommand.ExecutionResult;
    }

    public static bool BwEnabled(ICrDataProvider dataProvider)
    {
      var lBwEnabled = CrDocumentApplicationService.IsBwDocumentsSupported() &&
             CrDocumentApplicationService.IsBwDocumentsSupported(dataProvider);
      if (!lBwEnabled)
      {
        return false;
      }
      // Both support checks passed, so the result now depends only on an assigned document
      // application.
      lBwEnabled &= CrDocumentApplicationService.TryGetAssignedDocumentApplication(dataProvider) != null;
      return lBwEnabled;
    }

    public static void DisableDeleteAndShowHideCommentsCommands()
    {
      var lProcessor = CrSession.Instance.CommandManager.MainCommandProcessor;

      // GetCommand is used rather than a clone, so the shared commands on the main processor are
      // disabled.
      lProcessor.GetCommand(CoSharedConstants.COMMAND_DELETE_COMMENT).Enabled = false;
      lProcessor.GetCommand(CoSharedConstants.COMMAND_SHOWHIDE_COMMENT).Enabled = false;
    }
  }
}
