/*
 * Manages saved variants of variable settings for one context, which is either a single data
 * provider (query view) or the whole document. SetVariantContext records the mode and data
 * provider key, and RefreshVariantsContext then rebuilds all state. It first resets, then sets the
 * context name, type and master system alias, and attaches either one variable processor or a map
 * of processors keyed by data provider. The property setters for these create the variant catalog
 * as a side effect. Create, save, apply and query calls later route through whichever processor
 * form is set. Until a catalog exists they return false or empty lists.
 */
using System.Collections.Generic;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models.variants
{
  public partial class CrVariantsManager : CrModelBase
  {
    private VariantContextType _variantContextType;
    private bool _supportsVariants;
    private CrVariantCatalog _variantCatalog;
    /// <summary>
    /// Used only in unmerged document mode, keyed by each data provider's Key.StringValue. It and
    /// _variableProcessor are never both set, because each setter clears the other.
    /// </summary>
    private HashMap _variableProcessors;
    private IVariableProcessor _variableProcessor;
    private CrVariantMode _variantsWorkingMode;
    private string _masterSystemAlias;
    private string _statusMessage;
    /// <summary>
    /// Data provider key stored by SetVariantContext. Reset does not clear it, so it survives
    /// reinitialization and later switches to document mode.
    /// </summary>
    private string _dataProviderContext;
    private string _variantContextName = "";
    /// <summary>
    /// Starts true and Reset restores true. Only a BIP connection in document mode can turn it off,
    /// and while it is false every public-variant operation is refused.
    /// </summary>
    private bool _globalVariantsEnabled = true;

    public string VariantContextName
    {
      get
      {
        return this._variantContextName;
      }
    }

    public VariantContextType VariantContextType
    {
      get
      {
        return this._variantContextType;
      }
    }

    /// <summary>
    /// 0 whenever no catalog was created, for example after Reset or when the backend reported no
    /// support.
    /// </summary>
    public int Count
    {
      get
      {
        return _variantCatalog == null ? 0 : _variantCatalog.Count;
      }
    }

    public bool AreVariantsSupported
    {
      get
      {
        return this._supportsVariants;
      }
    }

    public bool AreGlobalVariantsEnabled
    {
      get
      {
        return this._globalVariantsEnabled;
      }
    }

    public string StatusMessage
    {
      get
      {
        return this._statusMessage;
      }
    }

    public CrVariantMode VariantsWorkingMode
    {
      get
      {
        return _variantsWorkingMode;
      }
    }

    /// <summary>
    /// Setting a non-empty map turns variant support on and builds the catalog from the current
    /// context name and type, so both must be set before assignment. A null or empty map leaves
    /// _supportsVariants and _variantCatalog as they were; Reset has already cleared them on the
    /// normal path.
    /// </summary>
    private HashMap VariableProcessors
    {
      set
      {
        _variableProcessors = value;
        _variableProcessor = null;
        // Initialize the variant catalog when the variable processors or processor change:
        if (value != null && value.size() > 0)
        {
          _supportsVariants = true;
          _variantCatalog = CreateVariantCatalog(_variantContextName, _variantContextType);
        }
      }
    }

    /// <summary>
    /// A null value returns before any support check, which lets Reset assign null while
    /// _variantContextType is null.
    /// </summary>
    private IVariableProcessor VariableProcessor
    {
      set
      {
        _variableProcessor = value;
        _variableProcessors = null;
        // Initialize the variant catalog when the variable processors or processor change:
        if (value == null)
        {
          CoLogger.Write("VARIANTS: VariableProcessor set to NULL", CoLogger.Severity.Verbose, null);
          return;
        }
        // The support check uses the current _variantContextType, so callers set the type before
        // assigning the processor.
        if (_variableProcessor.supportsVariantContextType(_variantContextType))
        {
          CoLogger.Write(string.Format("VARIANTS: {0} supports variants of type {1}", "VariableProcessor", _variantContextType), CoLogger.Severity.Verbose, null);
          _supportsVariants = true;
          _variantCatalog = CreateVariantCatalog(_variantContextName, _variantContextType);
        }
        else
        {
          CoLogger.Write(string.Format("VARIANTS: {0} does not support variants of type {1}", "VariableProcessor", _variantContextType), CoLogger.Severity.Verbose, null);
          _supportsVariants = false;
          _variantCatalog = null;
        }
      }
    }

    public CrVariantsManager(ICrModel application): base(application)
    {
      
    }

    /// <summary>
    /// Initialize or reinitialize the variant management.
    /// </summary>
    private void Initialize()
    {
      // Reset runs first so nothing from a previous mode or context survives. Any mode other than
      // Dataprovider is set up as document mode.
      Reset();
      switch (_variantsWorkingMode)
      {
        case CrVariantMode.Dataprovider:
          SetupDataSourceMode();
          break;
        case CrVariantMode.Document:
          SetupDocumentMode();
          break;
        default:
          SetupDocumentMode();
          break;
      }
    }

    /// <summary>
    /// Reset all member variables to their default values.
    /// </summary>
    private void Reset()
    {
      CoLogger.Write("VARIANTS: Reset", CoLogger.Severity.Verbose, null);
      _statusMessage = "";
      _supportsVariants = false;
      _globalVariantsEnabled = true;
      _variantContextName = "";
      _variantContextType = null;
      _variantCatalog = null;
      // Assigning through the property clears the processor map as well.
      VariableProcessor = null;
    }

    /// <summary>
    /// Setup the variants manager for DataProvider mode
    /// </summary>
    private void SetupDataSourceMode()
    {
      // On this failure path the manager keeps the reset state: no support, no catalog and an
      // empty status message.
      if (ModelApplication.DataProviderManager.Count < 1 || string.IsNullOrEmpty(_dataProviderContext))
      {
        CoLogger.Write(string.Format("VARIANTS: {0} failed: dpCount={1} {2}={3}", "SetupDataSourceMode", ModelApplication.DataProviderManager.Count, "_dataProviderContext", _dataProviderContext), CoLogger.Severity.Verbose, null);
      }
      else
      {
        ICrDataProvider dataProvider = ModelApplication.DataProviderManager.GetDataProvider(_dataProviderContext);
        if (dataProvider == null)
        {
          CoLogger.Write(string.Format("VARIANTS: {0} failed: {1} not found: {2}={3}", "SetupDataSourceMode", "dataProvider", "_dataProviderContext", _dataProviderContext), CoLogger.Severity.Verbose, null);
        }
        else
        {
          _masterSystemAlias = dataProvider.DataSourceInfo.SystemInfo.Alias;
          _variantContextName = dataProvider.GetName();
          // With the configuration switch on and a query view present, variants are stored under
          // the view's technical name instead of the provider name.
          if (VariableConfiguration.Instance.UseQueryVariantsForViews.Value && dataProvider.CrQueryView != null)
          {
            _variantContextName = dataProvider.CrQueryView.GetTechnicalName();
          }
          // The type is set before the processor is assigned because the setter checks support for
          // this type.
          _variantContextType = VariantContextType.QUERY_VIEW;
          ISelector bicsSelector = dataProvider.GetBicsSelector();
          // Without a selector no processor is attached, so _supportsVariants stays false while
          // the status message stays empty.
          if (bicsSelector != null)
          {
            VariableProcessor = bicsSelector.getVariableProcessor();
            if (!this._supportsVariants)
            {
              this._statusMessage = CoLanguageOptions.GetLocalizedText("msg.VariantsHeader.NotSupp", "This variant mode is not supported by the backend");
            }
          }
          CoLogger.Write(string.Format("VARIANTS: {0} done: {1}={2}, context: {3}/{4} from mastersystem: {5}", "SetupDataSourceMode", "_supportsVariants", _supportsVariants, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
        }
      }
    }

    /// <summary>
    /// Setup the variants manager for Document mode
    /// </summary>
    private void SetupDocumentMode()
    {
      var supported = false;
      // Preset so that every early return below leaves a not-supported message behind.
      _statusMessage = CoLanguageOptions.GetLocalizedText("msg.VariantsHeader.NotSupp", "This variant mode is not supported by the backend");
      _variantContextName = ModelApplication.DocumentTechNameBw;
      _masterSystemAlias = ModelApplication.BicsApplication.getMasterSystemAlias();
      // Doesn't work in SAC Mode...
      if (ModelApplication.WorkingMode == WorkingModes.Sac)
      {
        return;
      }
      // Document on BIP
      if (!string.IsNullOrEmpty(this.ModelApplication.ServerDocumentId))
      {
        // Check connection
        CoBoeSystemInfo coBoeSystemInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
        if (coBoeSystemInfo != null)
        {
          string boeSystemAlias = coBoeSystemInfo.Alias;
          CrBoeConnection crBoeConnection;
          if ((crBoeConnection = CrSession.Instance.ConnectionManager.GetConnection(boeSystemAlias) as CrBoeConnection) != null)
          {
            if (crBoeConnection.AreVariantsSupported && crBoeConnection.AreVariantsEnabled)
            {
              this._variantContextName = this.ModelApplication.ServerDocumentId;
              this._masterSystemAlias = this.ModelApplication.SystemId;
              this._globalVariantsEnabled = crBoeConnection.AreGlobalVariantsEnabled;
            }
            else
            {
              // Supported-but-disabled and not-supported get different messages, and setup stops
              // before any catalog is created.
              _supportsVariants = false;
              if (!crBoeConnection.AreVariantsSupported)
              {
                _statusMessage = CoLanguageOptions.GetLocalizedText("msg.VariantsHeader.NotSupp", "This variant mode is not supported by the backend");
              }
              else if (!crBoeConnection.AreVariantsEnabled)
              {
                _statusMessage = CoLanguageOptions.GetLocalizedText("msg.VariantsHeader.NotEnabled", "This variant mode is not enabled by the backend");
              }
              CoLogger.Write("VARIANTS: SetupDocumentMode failed: BIP Id=" + this.ModelApplication.ServerDocumentId + ", " + _statusMessage, CoLogger.Severity.Verbose, null);
              return;
            }
          }
        }
      }
      // An empty name or alias means the document has nowhere to store variants yet.
      if (string.IsNullOrEmpty(_variantContextName) || string.IsNullOrEmpty(_masterSystemAlias))
      {
        _statusMessage = CoLanguageOptions.GetLocalizedText("msg.VariantsHeader.DocNotSaved", "Save the document on the server to enable the use of variants");
        _supportsVariants = false;
        CoLogger.Write(string.Format("VARIANTS: {0} failed: context: {1}/{2} from mastersystem: {3}, {4}", "SetupDocumentMode", _variantContextName, _variantContextType, _masterSystemAlias, _statusMessage), CoLogger.Severity.Verbose, null);
      }
      else
      {
        // Merged runtime works through one processor. It is the external container for the master
        // alias, or the root processor when that yields null.
        if (ModelApplication.VariableContainer.MergedRuntime)
        {
          _variantContextType = VariantContextType.AO_DOCUMENT_MERGED;
          this.VariableProcessor = ModelApplication.VariableContainer.VariableContainer.getExternalVariableContainer(this._masterSystemAlias);
          if (this._variableProcessor == null)
          {
            CoLogger.Write("VARIANTS: using rootVariableProcessor as fallback", CoLogger.Severity.Verbose, null);
            this.VariableProcessor = ModelApplication.VariableContainer.VariableContainer.getRootVariableProcessor();
          }
          if (_variableProcessor != null && _variableProcessor.supportsVariantContextType(_variantContextType))
          {
            supported = true;
          }
        }
        else
        {
          _variantContextType = VariantContextType.AO_DOCUMENT_UNMERGED;
          VariableProcessors = CreateVariableProcessorsHashMap();
          // The setter sets _supportsVariants only for a non-empty map, so this amounts to
          // checking that at least one provider has a processor.
          if (_variableProcessors != null && _variableProcessors.size() > 0 && _supportsVariants)
          {
            supported = true;
          }
        }
        // Overwrites whatever the setters stored, so the final flag reflects the explicit checks
        // made here.
        _supportsVariants = supported;
        CoLogger.Write(string.Format("VARIANTS: {0} done: {1}={2}, context: {3}/{4} from mastersystem: {5}", "SetupDocumentMode", "_supportsVariants", _supportsVariants, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      }
    }

    /// <summary>
    /// Create a HashMap of all DataProviders and their VariableProcessors
    /// </summary>
    private HashMap CreateVariableProcessorsHashMap()
    {
      // Providers without a selector or processor are skipped, so the map can be empty. put
      // replaces an earlier entry with the same key.
      HashMap hashMap = new HashMap();
      if (ModelApplication.DataProviderManager != null)
      {
        foreach (ICrDataProvider crDataProvider in ModelApplication.DataProviderManager)
        {
          ISelector bicsSelector = crDataProvider.GetBicsSelector();
          if (bicsSelector != null)
          {
            IVariableProcessor variableProcessor = bicsSelector.getVariableProcessor();
            if (variableProcessor != null)
            {
              hashMap.put(crDataProvider.Key.StringValue, variableProcessor);
            }
          }
        }
      }
      return hashMap;
    }

    /// <summary>
    /// Check if a given description is unique in the current VariantCatalog
    /// </summary>
    public bool IsDescriptionUnique(string description)
    {
      // Only user variants are checked, with an exact, case-sensitive match. Public variant
      // descriptions never block a name.
      foreach (CrVariant crVariant in GetUserVariants())
      {
        if (crVariant.Description == description)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Check if a given technical name is unique in the current VariantCatalog
    /// </summary>
    public bool IsTechnicalNameUnique(CrVariant variant, string technicalName)
    {
      // The candidate is normalized before comparing, and the given variant is skipped by
      // reference so it may keep its own name. Creation passes null so nothing is skipped. When
      // global variants are disabled the list is empty and this returns true.
      string validTechnicalName = GetValidTechnicalName(technicalName);
      foreach (CrVariant crVariant in GetPublicVariants())
      {
        if (crVariant != variant && crVariant.TechnicalName == validTechnicalName)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Get technical name in upper case and without spaces
    /// </summary>
    public string GetValidTechnicalName(string technicalName)
    {
      // For example "my var 1" becomes "MYVAR1". Only spaces are removed, and a null technicalName
      // throws before any check.
      return technicalName.ToUpper().Replace(" ", "");
    }

    public void RefreshVariantsContext()
    {
      // Call after SetVariantContext, since the mode and data provider key are read only here.
      Initialize();
    }

    public CrVariantContext GetVariantContext()
    {
      // The context is built directly from the application and does not depend on what Initialize
      // stored in the fields.
      switch (_variantsWorkingMode)
      {
        case CrVariantMode.Dataprovider:
          return GetVariantContextForDataProviderMode();
        case CrVariantMode.Document:
          return GetVariantContextForDocumentMode();
        default:
          return null;
      }
    }

    /// <summary>
    /// Create a 'Variant Context' object for DataProvider mode
    /// </summary>
    private CrVariantContext GetVariantContextForDataProviderMode()
    {
      var crVariantContext = new CrVariantContext();
      // Returns a context with Name and Type left unset when there is no provider or no stored
      // key.
      if (ModelApplication.DataProviderManager.Count < 1 || string.IsNullOrEmpty(_dataProviderContext))
      {
        return crVariantContext;
      }
      ICrDataProvider dataProvider = ModelApplication.DataProviderManager.GetDataProvider(_dataProviderContext);
      if (dataProvider != null)
      {
        crVariantContext.Name = dataProvider.GetName();
        crVariantContext.Type = VariantContextType.QUERY_VIEW;
      }
      return crVariantContext;
    }

    /// <summary>
    /// Create a 'Variant Context' object for Document mode
    /// </summary>
    private CrVariantContext GetVariantContextForDocumentMode()
    {
      var crVariantContext = new CrVariantContext { Name = ModelApplication.DocumentTechNameBw };
      // The null check lets this run before any variable container exists, in which case it
      // reports the unmerged type.
      if (ModelApplication.VariableContainer != null && ModelApplication.VariableContainer.MergedRuntime)
      {
        crVariantContext.Type = VariantContextType.AO_DOCUMENT_MERGED;
      }
      else
      {
        crVariantContext.Type = VariantContextType.AO_DOCUMENT_UNMERGED;
      }
      return crVariantContext;
    }

    public void SetVariantContext(CrVariantMode variantMode, ICrDataProvider dataProvider)
    {
      // A Dataprovider request with a null provider falls back to document mode. The earlier
      // provider key is left in place in that case.
      if (variantMode == CrVariantMode.Dataprovider && dataProvider != null)
      {
        _dataProviderContext = dataProvider.Key.StringValue;
        _variantsWorkingMode = CrVariantMode.Dataprovider;
      }
      else
      {
        _variantsWorkingMode = CrVariantMode.Document;
      }
    }

    /// <summary>
    /// Create a new User Variant (variant of type user)
    /// </summary>
    /// <param name="description">Human readable description for the new Variant</param>
    /// <param name="oVariant">The newly created Variant</param>
    public bool CreateUserVariant(string description, out CrVariant oVariant)
    {
      // oVariant is null on every early failure. When only the save fails, the created variant is
      // still handed back with false.
      oVariant = null;
      // Fails when the catalog is missing, the description is empty, or another user variant
      // already has this exact description.
      if (_variantCatalog == null || string.IsNullOrEmpty(description) || !IsDescriptionUnique(description))
      {
        return false;
      }
      CoLogger.Write(string.Format("VARIANTS: Creating user variant: {0} for context: {1}/{2} in mastersystem: {3}", description, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      oVariant = _variantCatalog.CreateUserVariant(description);
      if (oVariant == null)
      {
        CoLogger.Write("VARIANTS: Created User Variant is null", CoLogger.Severity.Error, null);
        return false;
      }
      return SaveVariant(oVariant);
    }

    /// <summary>
    /// Create a new Public Variant (variant of type public)
    /// </summary>
    /// <param name="description">Human readable description for the new Variant (will set as bics_ConfigValue)</param>
    /// <param name="technicalName">Techical name for the new variant (will be saved as the Variants itemName)</param>
    /// <param name="oVariant">The newly created Variant</param>
    public bool CreatePublicVariant(string description, string technicalName, out CrVariant oVariant)
    {
      oVariant = null;
      // Checked first, so nothing is normalized or logged about the variant when public variants
      // are off.
      if (!_globalVariantsEnabled)
      {
        CoLogger.Write("VARIANTS: Public Variants are not supported", CoLogger.Severity.Error, null);
        return false;
      }
      // The normalized name is used both for the uniqueness check and as the stored name. A null
      // technicalName throws here.
      string validTechnicalName = GetValidTechnicalName(technicalName);
      if (_variantCatalog == null || string.IsNullOrEmpty(description) || string.IsNullOrEmpty(validTechnicalName) || !IsTechnicalNameUnique(null, validTechnicalName))
      {
        return false;
      }
      CoLogger.Write(string.Format("VARIANTS: Creating global variant: {0} for context: {1}/{2} in mastersystem: {3}", validTechnicalName, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      oVariant = _variantCatalog.CreatePublicVariant(description, validTechnicalName);
      if (oVariant == null)
      {
        CoLogger.Write("VARIANTS: Created Public Variant is null", CoLogger.Severity.Error, null);
        return false;
      }
      return SaveVariant(oVariant);
    }

    /// <summary>
    /// Save the state/settings for the provided variant
    /// </summary>
    public bool SaveVariant(CrVariant variant)
    {
      // variant must not be null because it is dereferenced for the log. Saving uses the single
      // processor when one is set, otherwise the processor map.
      CoLogger.Write(string.Format("VARIANTS: Saving variant: {0} for context: {1}/{2} in mastersystem: {3}", variant.TechnicalName, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      if (_variableProcessor != null)
      {
        return variant.Save();
      }
      return variant.Save(_variableProcessors);
    }

    /// <summary>
    /// Delete the provided variant
    /// </summary>
    public bool DeleteVariant(CrVariant variant)
    {
      if (variant == null)
      {
        return false;
      }
      CoLogger.Write(string.Format("VARIANTS: Deleting variant: {0} for context: {1}/{2} in mastersystem: {3}", variant.TechnicalName, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      return variant.Remove();
    }

    /// <summary>
    /// Apply the settings of the provided variant to the current selection
    /// </summary>
    public bool ApplyVariant(CrVariant variant)
    {
      // Applying needs full support, unlike saving or deleting, which only need the variant.
      if (!_supportsVariants || variant == null)
      {
        return false;
      }
      CoLogger.Write(string.Format("VARIANTS: Applying variant: {0} for context: {1}/{2} for mastersystem: {3}", variant.TechnicalName, _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      bool result;
      // Merged and data provider contexts apply through the one processor; unmerged documents hand
      // the whole map to the variant.
      if (_variableProcessor != null)
      {
        result = _variableProcessor.applyVariant(variant.Variant);
      }
      else
      {
        result = variant.Variant.apply(_variableProcessors);
      }
      return result;
    }

    /// <summary>
    /// Retrieve a list of all User Variants (variants of type user)
    /// </summary>
    public List<CrVariant> GetUserVariants()
    {
      CoLogger.Write(string.Format("VARIANTS: Fetching user variants for context: {0}/{1} from mastersystem: {2}", _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      if (_variantCatalog == null)
      {
        CoLogger.Write("_variantCatalog is null", CoLogger.Severity.Warning, null);
        return new List<CrVariant>();
      }
      return _variantCatalog.GetUserVariants();
    }

    /// <summary>
    /// Retrieve a list of all Public Variants (variants of type public)
    /// </summary>
    public List<CrVariant> GetPublicVariants()
    {
      // Public variants are reported as empty rather than fetched when global variants are
      // disabled.
      if (!_globalVariantsEnabled)
      {
        CoLogger.Write("VARIANTS: Public Variants are not supported", CoLogger.Severity.Error, null);
        return new List<CrVariant>();
      }
      CoLogger.Write(string.Format("VARIANTS: Fetching global variants for context: {0}/{1} from mastersystem: {2}", _variantContextName, _variantContextType, _masterSystemAlias), CoLogger.Severity.Verbose, null);
      if (_variantCatalog == null)
      {
        CoLogger.Write("VARIANTS: _variantCatalog is null", CoLogger.Severity.Warning, null);
        return new List<CrVariant>();
      }
      return _variantCatalog.GetPublicVariants();
    }

    /// <summary>
    /// Retrieve a Variant by its TechnicalName
    /// </summary>
    public CrVariant GetVariantByTechnicalName(string technicalName)
    {
      // Matches on RefKey rather than TechnicalName. User variants are searched first, so a user
      // match wins over a public one with the same key.
      foreach (CrVariant crVariant in GetUserVariants())
      {
        if (crVariant.RefKey == technicalName)
        {
          return crVariant;
        }
      }
      foreach (CrVariant crVariant in GetPublicVariants())
      {
        if (crVariant.RefKey == technicalName)
        {
          return crVariant;
        }
      }
      return null;
    }

    /// <summary>
    /// Change the description of the provided variant
    /// </summary>
    public bool ChangeVariantDescription(CrVariant variant, string description)
    {
      if (variant == null)
      {
        CoLogger.Write("VARIANTS: No Variant given!", CoLogger.Severity.Error, null);
        return false;
      }
      if (string.IsNullOrEmpty(description))
      {
        CoLogger.Write("VARIANTS: No Variant description given!", CoLogger.Severity.Error, null);
        return false;
      }
      // Only user variants need unique descriptions. Passing a user variant's own current
      // description fails, because the variant finds itself in the list.
      if (variant.UserVariant && !IsDescriptionUnique(description))
      {
        return false;
      }
      // The old value is kept so the in-memory variant can be put back when the save fails.
      string oldDescription = variant.Description;
      variant.Description = description;
      if (!variant.Save(variant.VariantXml))
      {
        variant.Description = oldDescription;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Change the technical name of the provided variant
    /// </summary>
    /// <param name="variant">The variant to change</param>
    public bool ChangeVariantTechnicalName(ref CrVariant variant, string technicalName)
    {
      if (variant == null)
      {
        CoLogger.Write("VARIANTS: No Variant given!", CoLogger.Severity.Error, null);
        return false;
      }
      // User variants have no technical name to change, so the call is refused.
      if (variant.UserVariant)
      {
        return false;
      }
      string validTechnicalName = GetValidTechnicalName(technicalName);
      if (string.IsNullOrEmpty(validTechnicalName))
      {
        CoLogger.Write("VARIANTS: No technical name given!", CoLogger.Severity.Error, null);
        return false;
      }
      // Renaming copies the content: a new public variant is created under the new name and given
      // the old XML, then the old one is removed. If that removal fails, the new copy is removed
      // so only the original remains. Uniqueness is not checked here and _variantCatalog must be
      // non-null.
      string variantXml = variant.VariantXml;
      CrVariant crVariant = _variantCatalog.CreatePublicVariant(variant.Description, validTechnicalName);
      if (crVariant != null && crVariant.Save(variantXml))
      {
        if (variant.Remove())
        {
          // The caller's reference now points at the new variant.
          variant = crVariant;
          return true;
        }
        crVariant.Remove();
      }
      return false;
    }

    /// <summary>
    /// Change a variant to default variant or unset its default flag
    /// </summary>
    public bool ChangeVariantToDefault(CrVariant variant, bool isDefault)
    {
      if (variant == null)
      {
        CoLogger.Write("VARIANTS: No Variant given!", CoLogger.Severity.Error, null);
        return false;
      }
      // Kept so the flag can be restored when saving fails.
      bool defaultVariant = variant.DefaultVariant;
      variant.DefaultVariant = isDefault;
      if (!variant.Save(variant.VariantXml))
      {
        variant.DefaultVariant = defaultVariant;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Convert a variant from type public to type user
    /// </summary>
    public bool ChangeVariantTypeToUser(ref CrVariant variant)
    {
      bool result = false;
      if (variant == null)
      {
        CoLogger.Write("VARIANTS: Variant is undefined!", CoLogger.Severity.Error, null);
        return false;
      }
      string variantXml = variant.VariantXml;
      // A variant that is already of type user counts as success with no change.
      if (variant.UserVariant)
      {
        result = true;
      }
      else if (_variantCatalog.VariantCatalog is IVariantTypeConverter)
      {
        IVariant convertedVariant = (_variantCatalog.VariantCatalog as IVariantTypeConverter).ConvertToUserVariant(variant.Variant);
        if (convertedVariant != null)
        {
          variant = (CrVariant)CrSession.Instance.BicsFactory.createModelAdapter(convertedVariant, this);
          result = true;
        }
      }
      else
      {
        // Copy path: a user copy with the same description and XML is saved, then the public
        // original is removed. If that removal fails the copy is removed and false is returned.
        CrVariant copy = _variantCatalog.CreateUserVariant(variant.Description);
        if (copy != null && copy.Save(variantXml))
        {
          result = variant.Remove();
          if (result)
          {
            variant = copy;
          }
          else
          {
            copy.Remove();
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Convert a variant from type user to type public
    /// </summary>
    public bool ChangeVariantTypeToPublic(ref CrVariant variant, string technicalName)
    {
      bool result = false;
      if (variant == null)
      {
        CoLogger.Write("VARIANTS: Variant is undefined!", CoLogger.Severity.Error, null);
        return false;
      }
      string variantXml = variant.VariantXml;
      // A variant that is already public counts as success with no change.
      if (!variant.UserVariant)
      {
        result = true;
      }
      else
      {
        // The name is normalized as in creation, but this path does not check it for uniqueness.
        string validTechnicalName = GetValidTechnicalName(technicalName);
        if (_variantCatalog.VariantCatalog is IVariantTypeConverter)
        {
          IVariant convertedVariant = (_variantCatalog.VariantCatalog as IVariantTypeConverter).ConvertToPublicVariant(variant.Variant, validTechnicalName);
          if (convertedVariant != null)
          {
            variant = (CrVariant)CrSession.Instance.BicsFactory.createModelAdapter(convertedVariant, this);
            result = true;
          }
        }
        else
        {
          // Same copy-then-remove sequence as the conversion to user, with a cleanup of the copy
          // if the original cannot be removed.
          CrVariant copy = _variantCatalog.CreatePublicVariant(variant.Description, validTechnicalName);
          if (copy != null && copy.Save(variantXml))
          {
            result = variant.Remove();
            if (result)
            {
              variant = copy;
            }
            else
            {
              copy.Remove();
            }
          }
        }
      }
      return result;
    }
  }
}
