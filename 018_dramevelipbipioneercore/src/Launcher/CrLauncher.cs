/*
 * Holds the parameters a launcher file passes to commands, mainly its variables, grouped by data
 * source name, with the empty string as the key for variables given without a data source.
 * GetVariables matches these groups against container variables by technical name and reports each
 * unmatched launcher entry as an error message to the session messenger. DeleteVariable and
 * DeleteDataSourceVariables remove entries as they are used, and AllVariablesProcessed checks
 * whether any are left. The RRI properties are built on first request from RriId and then cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Framework.Extensions;

namespace dramevel.ip.bi.pioneer.core.launcher {
  #region command parameters

  /// <summary>Command parameters for CrLauncher</summary>
  public class CrLauncherObjectCommandParameters : CoCommandParameters {

    private readonly ICrLauncherFile mLauncherFile;

    /// <summary>initializes a new instance of the CrLauncherObjectCommandParameters class</summary>
    public CrLauncherObjectCommandParameters(ICrLauncherFile iLauncherFile) {
      mLauncherFile = iLauncherFile;
    }

    /// <summary>Returns this instance's launcher file</summary>
    public ICrLauncherFile LauncherFile => mLauncherFile;

  }

  /// <summary>Command parameters for CrLauncher</summary>
  public class CrLauncherCommandParameters : CoCommandParameters
  {
    #region Private Property

    private readonly System.Xml.Linq.XElement mRootElement;

    #endregion

    /// <summary>initializes a new instance of the CrLauncherCommandParameters class</summary>
      public CrLauncherCommandParameters(
      System.Xml.Linq.XElement iRootElement)
    {
      mRootElement = iRootElement;
    }

    /// <summary>Returns this instance's rootElement</summary>
    public System.Xml.Linq.XElement RootElement => mRootElement;
  }

  #endregion

  #region parameter devel

  /// <summary>contains launcher parameters from a cr-launcher file and parameters set
  /// by launcher ui</summary>
  public class CrLauncherParameters
  {
    /// <summary>gets or sets the launcherParameters's ssoTicket</summary>
    public string SsoTicket { get; set; }

    /// <summary>gets the launcherParameters have queryModeProperties or not.
    /// True if have, False if have not.</summary>
    public bool QueryMode { get; set; }

    /// <summary>gets the launcherParameters have boePropertiesPrompts property or not.</summary>
    public bool? ForcePrompts { get; set; }

    /// <summary>gets or sets the launcherParameters's documentTechName</summary>
    public string DocumentTechName { get; set; }

    /// <summary>gets or sets the launcherParameters's planningModel</summary>
    public string PlanningModel { get; set; }

    /// <summary>gets or sets the launcherParameters's planningEnvironment</summary>
    public string PlanningEnvironment { get; set; }

    /// <summary>gets or sets the launcherParameters's rriId</summary>
    public string RriId { get; set; }

    #region Private members

    /// <summary>gets or sets the LauncherParameters's rriProperties</summary>
    private ProviderRRIResultProperties _rriProperties;

    /// <summary>Gets or sets the LauncherParameters's variables.</summary>
    private readonly Dictionary<string, Dictionary<string, string>>
        _variables; 

    #endregion

    /// <summary>gets variables as dictionary</summary>
    public IDictionary<string, string> Variables
    {
      get
      {
        // Flattens the nested map into "dataSource.variable" keys, so {"DS1": {"V": "1"}} becomes
        // "DS1.V" -> "1" and a variable under the empty root key becomes ".V". A new dictionary is
        // built on each get, so changes to the result never reach _variables.
        return _variables.SelectMany(
          ds => ds.Value,
          (ds, kvp) => new KeyValuePair<string, string>(ds.Key + "." + kvp.Key, kvp.Value))
          .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
      }
    }

    /// <summary>Initializes the <see cref="CrLauncherParameters"/> with the parsed Launcherfile
    /// </summary>
    /// <param name="variables">The variables.</param>
    public CrLauncherParameters(Dictionary<string, Dictionary<string, string>> variables)
    {
      // A null argument becomes an empty map, so no other member has to check for null. A non-null
      // dictionary is stored by reference, so the deletions below change the caller's dictionary
      // as well.
      _variables = variables ?? new Dictionary<string, Dictionary<string, string>>();
      
      CoLogger.Write($"Created launcher parameters with {_variables.Count} variables.");

      // Checks the severity first so the sorted tabular string is only built when verbose logging
      // is on.
      if (_variables.Any() && CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write("VAR: Launcher variables:\r\n\r\n" +
                       Variables
                       .OrderBy(kvp => kvp.Key)
                       .ToTabularString("Key", "Value")
        );
      }
    }

    /// <summary>Returns true if an rri id is set.</summary>
    public bool HasRriProperties()
    {
      return !string.IsNullOrEmpty(RriId);
    }

    /// <summary>Gets the rri properties from CR Launcher file.</summary>
    /// <returns>
    /// Rri properties
    /// </returns>
    public ProviderRRIResultProperties GetRriProperties()
    {
      // Returns the cached instance once it has been built, or null while no RriId is set. A later
      // change to RriId does not rebuild the cached properties.
      if (_rriProperties != null || !HasRriProperties())
      {
        return _rriProperties;
      }

      _rriProperties = new ProviderRRIResultProperties();
      _rriProperties.getProperties().put(
        "RRI_PARAMETER_NAME", "8BBS_ID");
      _rriProperties.getProperties().put(
        "RRI_PARAMETER_VALUE", RriId);
      return _rriProperties;
    }

    /// <summary>gets all variables set in Launcher file</summary>
    /// <param name="variables">All variables of the launched file.</param>
    /// <returns>launch parameters</returns>
    public List<KeyValuePair<IVariable, string>> GetVariables(
      List<CrVariable> variables)
    {

      var matchingVariables = new List<KeyValuePair<IVariable, string>>();

      var launcherVariables = new Dictionary<string, string>();

      // Merges every data source into one map keyed by the bare variable name; when the same name
      // appears in several data sources, the value from the last group enumerated wins.
      foreach (var dataSource in _variables.Values)
      {
        foreach (var variable in dataSource.Keys)
        {
          launcherVariables[variable] = dataSource[variable];
        }
      }

      CoLogger.Write(
        "VAR: Get variables (without DS):\r\n" +
        string.Join("\r\n", launcherVariables.Select(kvp => kvp.Key + ": " + kvp.Value)));

      if (launcherVariables.Count > 0)
      {
        GetMatchingVariables(variables, launcherVariables, ref matchingVariables);
      }

      // Returns null instead of an empty list when nothing matched, unlike the data source
      // overload below, which always returns a list.
      return matchingVariables.Count == 0 ? null : matchingVariables;
    }

    /// <summary>Gets the launcher variables matching the given data source.</summary>
    public List<KeyValuePair<IVariable, string>> GetVariables(
      List<CrVariable> variables, string dataSource)
    {
      CoLogger.Write(
        $"VAR: Try to get launcher variables matching to DataSource {dataSource}. " +
        $"BICS container has {variables.Count}.");

      var matchingVariables = new List<KeyValuePair<IVariable, string>>();

      // Root variables are matched first and the data source group second, so the replace step in
      // GetMatchingVariables lets a data source value win: root V=1 with DS1 V=2 gives V=2.
      // Unmatched entries are reported separately for each group.
      if (_variables.TryGetValue(string.Empty, out var rootLauncherVariables))
      {
        CoLogger.Write($"VAR: Count of variables without DS: {rootLauncherVariables.Count}");
        GetMatchingVariables(variables, rootLauncherVariables, ref matchingVariables, dataSource);
      }

      if (_variables.TryGetValue(dataSource, out var dataSourceVariables))
      {
        CoLogger.Write($"VAR: Count of variables of {dataSource}: {dataSourceVariables.Count}");
        GetMatchingVariables(variables, dataSourceVariables, ref matchingVariables, dataSource);
      }

      return matchingVariables;
    }

    /// <summary>
    /// Removes the name from every data source and then drops any group left empty, including the
    /// root group. The empty keys are collected first because removing from _variables while
    /// enumerating its Keys would throw InvalidOperationException.
    /// </summary>
    public void DeleteVariable(string variableName)
    {
      CoLogger.Write("VAR: Try to delete variable '" + variableName + "'");
      var dataSourcesToBeDeleted = new List<string>();
      foreach (var dataSource in _variables.Keys)
      {
        var launcherVariables = _variables[dataSource];
        launcherVariables.Remove(variableName);
        if (launcherVariables.Count == 0)
        {
          dataSourcesToBeDeleted.Add(dataSource);
        }
      }

      CoLogger.Write("VAR: Removing empty " +
                     "dictionaries of variables from launcher variables " +
                     "for DataSources: " +
                     string.Join(", ", dataSourcesToBeDeleted.Distinct()));

      foreach (var dataSource in dataSourcesToBeDeleted)
      {
        _variables.Remove(dataSource);
      }
    }

    /// <summary>Deletes the given data source from launcher variables.</summary>
    public void DeleteDataSourceVariables(string dataSource)
    {
      // An unknown data source is logged as an error together with the available names, and
      // nothing is removed.
      if (!_variables.ContainsKey(dataSource))
      {
        CoLogger.Write("There is no data source named '" + dataSource +
                       "' available in launcher parameters to be deleted.",
                       CoLogger.Severity.Error);
        CoLogger.Write("Available data sources: " +
                       string.Join(", ", _variables.Keys));
        return;
      }

      CoLogger.Write("Removing data source '" + dataSource +
                     "' from launcher variables...");
      _variables.Remove(dataSource);
    }

    /// <summary>Returns true if all variables was processed. Returns false otherwise.
    /// </summary>
    public bool AllVariablesProcessed()
    {
      // True when no groups remain, or when only an empty root group is left.
      return _variables.Count == 0 ||
        ( _variables.Count == 1 &&
          _variables.ContainsKey(string.Empty) &&
          _variables[string.Empty].Count == 0 );
    }

    /// <summary>The method matches a variable and its value from _launcherVariables.</summary>
    private static void GetMatchingVariables(
      List<CrVariable> variables, Dictionary<string, string> launcherVariables,
      ref List<KeyValuePair<IVariable, string>> matchingVariables,
      string dataSourceAlias = null)
    {
      if (launcherVariables == null)
      {
        throw new ArgumentNullException(nameof(launcherVariables));
      }

      CoLogger.Write($"VAR: Going to match {launcherVariables.Count} launcher variable(s) " +
                     "for DataSource " + dataSourceAlias);

      // Starts with every launcher key and removes each one that gets matched; the keys left over
      // become error messages.
      var missingVariables = new List<string>(launcherVariables.Keys);

      // BIL's and also BICS' container variables
      foreach (var variable in variables)
      {
        var resolvedVar = variable.Variable;
        var technicalName = resolvedVar.getTechnicalName();

        CoLogger.Write("VAR: Try to match variable with technical name '" +
                       technicalName + "'");

        if (!launcherVariables.TryGetValue(technicalName, out var variableValue))
        {
          CoLogger.Write("VAR: Not found in launcher variables: " + technicalName);
          continue;
        }

        var foundSameVariable = false;
        // Compares IVariable references, so the same container variable seen again has its value
        // overwritten in place and keeps its position in the list instead of being added twice.
        for (var i = 0; i < matchingVariables.Count; i++)
        {
          if (matchingVariables[i].Key != resolvedVar)
          {
            continue;
          }
          matchingVariables[i] = new KeyValuePair<IVariable, string>(resolvedVar, variableValue);
          foundSameVariable = true;
          CoLogger.Write("VAR: Replaced variable: " + variableValue);
          break;
        }

        if (!foundSameVariable)
        {
          matchingVariables.Add(new KeyValuePair<IVariable, string>(resolvedVar, variableValue));
        }

        // Removing a name that is no longer in the list does nothing, so several container
        // variables with the same technical name remove it only once.
        missingVariables.Remove(technicalName);
      }

      if (missingVariables.Count <= 0)
      {
        CoLogger.Write($"VAR: Got {matchingVariables.Count} matching variable(s): " +
                       string.Join(", ", matchingVariables.Select(kvp => kvp.Value)));
        return;
      }

      CoLogger.Write($"VAR: There are {missingVariables.Count} missing variable(s): " +
                     string.Join(", ", missingVariables));
      foreach (var missingVariable in missingVariables)
      {
        // Adds one error message with code 113006 for each unmatched launcher variable. When an
        // alias is given, Var1 is prefixed with it, so DS1 and V give "[DS1]V"; the overload
        // without a data source passes no alias and gives plain "V".
        var messageConfig = new CoMessengerConfig(CoeMessageType.Error, 113006)
        {
          Var1 = dataSourceAlias == null ? missingVariable : $"[{dataSourceAlias}]{missingVariable}"
        };
        CrSession.Instance.Messenger.Add(messageConfig);
      }
    }
  }
  #endregion
}
