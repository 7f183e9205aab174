using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using System.Threading;

namespace dramevel.ip.bi.pioneer.excel.main
{
  /// <summary>
  /// Blocks the calling thread until EaOfficeAddin.Startup has set mInitializedDone.
  /// </summary>
  public class ExcelWaitHandel
  {
    private EaOfficeAddin mAddin;

    public ExcelWaitHandel(EaOfficeAddin iAddin)
    {
      mAddin = iAddin;
    }

    /// <summary>
    /// The loop checks the flag about every second: 500 ms in Excel's Wait plus 500 ms of Sleep.
    /// With a null add-in it returns at once.
    /// </summary>
    public void Run()
    {
      // wait for startup to be done
      while (mAddin != null && !mAddin.mInitializedDone)
      {
        // let Excel do its job
        mAddin.XlApplicationWrap.Wait(DateTime.Now + new TimeSpan(0, 0, 0, 0, 500));

        // block CofDispatch thread for a moment
        Thread.Sleep(500);
      }
      // The reference is dropped so the add-in is not held after waiting ends.
      mAddin = null;
    }
  }
}
