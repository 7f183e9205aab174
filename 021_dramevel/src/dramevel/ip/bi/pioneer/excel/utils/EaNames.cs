/*
 * Reads the names of the workbook's defined names once and caches the list. ResetListOfNames drops
 * the cache, so the next GetListOfNames call reads the workbook again.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.utils {
  public class EaNames {
    private  List<string> _listOfNames;
    private readonly EaModelWbApplication _modelWbApplication;

    public EaNames(EaModelWbApplication modelWbApplication)
    {
      // A null model application is rejected here, so the later reads of Workbook need no null
      // check on it.
      _modelWbApplication = modelWbApplication ?? throw new ArgumentNullException(nameof(modelWbApplication));
    }

    public List<string> GetListOfNames() {
      // The cache is returned even when it is empty, so a workbook with no names is not read again
      // until a reset.
      if (_listOfNames != null) {
        return _listOfNames;
      }

      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write("EaNames Start", CoLogger.Severity.Verbose);
        CoTicker.StartTime("EaNames");
      }

      try
      {
        _listOfNames = new List<string>();

        // A missing workbook still leaves an empty list cached.
        if (_modelWbApplication.Workbook == null)
        {
          CoLogger.Write("Workbook is null", CoLogger.Severity.Verbose);
          return _listOfNames;
        }
        CoLogger.Write($"NamesCount: {_modelWbApplication.Workbook.NamesCount}", CoLogger.Severity.Verbose);
        if (_modelWbApplication.Workbook.NamesCount > 0)
        {
          foreach (IName lName in _modelWbApplication.Workbook.Names)
          {
            if (_listOfNames == null)
            {
              _listOfNames = new List<string>();
            }
            _listOfNames.Add(lName.Name);
          }
        }
      }
        finally
        {
          // write time always
          if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
        {
          // Runs in finally, so the elapsed time is logged on an early return and when reading the
          // names throws.
          CoLogger.Write($"EaNames End: {CoTicker.EndTime("EaNames")}", CoLogger.Severity.Verbose);
        }
      }

      return _listOfNames;
    }

    /// <summary>
    /// Only clears the cache; the names are read again on the next GetListOfNames call.
    /// </summary>
    public void ResetListOfNames() {
      _listOfNames = null;
    }
  }
}
