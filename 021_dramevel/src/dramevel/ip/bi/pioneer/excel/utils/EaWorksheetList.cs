/*
 * Collects the active workbook's worksheets on the first GetListOfNames call and returns the
 * cached list after that. ResetListOfSheets clears the cache so the sheets are read again.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.excel.Configuration;
using System.Diagnostics.Eventing.Reader;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils {
  /// <summary>
  ///  Holds the worksheets of the active workbook.
  /// </summary>
  public class EaWorksheetList {
    private List<IWorksheet> mListOfSheets;
    public List<IWorksheet> GetListOfNames() {
      // Filled only once; sheets added or removed later do not appear until ResetListOfSheets is
      // called.
      if (mListOfSheets == null) {
        mListOfSheets = new List<IWorksheet>();
        EaModelWbApplication lEaWbApp = EaSession.Instance.ActiveWbApplication;
        // With no active workbook application, an empty list is cached and stays until a reset.
        if (lEaWbApp != null) {
          foreach (IWorksheet lWorksheet in lEaWbApp.Workbook.Worksheets) {
            mListOfSheets.Add (lWorksheet);
          }
        }
      }
      return mListOfSheets;
    }

    /// <summary>
    /// Clears the cache so the next GetListOfNames call reads the active workbook again.
    /// </summary>
    public void ResetListOfSheets() {
      mListOfSheets = null;
    }
  }
}
