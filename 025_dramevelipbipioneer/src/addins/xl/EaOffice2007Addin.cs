using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.addins.xl {
   /// <summary>
   /// Main Class for Add-In for MS Excel 2007
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(false)]
   public class EaOffice2007Addin : EaOfficeAddin {
      #region Implementation of IAoSession

      /// <summary>
      /// Adds nothing beyond the base start-up, so the 2007 add-in finishes start-up exactly like
      /// the shared add-in.
      /// </summary>
      public override void FinishStartup() {
         base.FinishStartup();
      }

      #endregion
   }

}
