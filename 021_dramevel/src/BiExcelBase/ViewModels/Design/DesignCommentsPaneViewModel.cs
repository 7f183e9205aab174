using System.Collections.ObjectModel;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.utils;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// Properties without a setter are fixed after construction; the settable ones can be changed
    /// by a binding or caller.
    /// </summary>
    public class DesignCommentsPaneViewModel : CloseableViewModel, ICommentsPaneViewModel
    {
        public string HistorySectionImageId { get; }
        public string HistorySectionTitleText { get; }
        public string ContextSectionImageId { get; }
        public string ContextSectionTitleText { get; }
        public string DataSourceTitleText { get; }
        public string ContextTitleText { get; }
        public string DataSourceText { get; }
        public string ContextText { get; set; }
        public string NoCommentsText { get; set; }
        public string NoCommentsImageId { get; set; }
        public bool NoComments { get; set; }
        public string RefreshButtonToolTip { get; set; }
        public string RefreshButtonImageId { get; set; }
        public ICommand RefreshCommand { get; }
        public ObservableCollection<string> Comments { get; }

        /// <summary>
        /// Constructor for design-view usage
        /// </summary>
        public DesignCommentsPaneViewModel()
        {
            HistorySectionImageId = "COMMENTSPANE_HISTORY";
            HistorySectionTitleText = "HISTORY";

            ContextSectionImageId = "COMMENTSPANE_SCOPE";
            ContextSectionTitleText = "CONTEXT";

            DataSourceTitleText = "Data Source";
            ContextTitleText = "Context";
           
            DataSourceText = "0PIOVC_QRY001";
            ContextText = "EDI, Office, Billed_Quantity";

            NoCommentsText = "No Comments Available";
            NoCommentsImageId = "SELECTOR_NOMEMBERS";
            // Set to true to preview the empty-state layout; the branch below then switches to an
            // empty list.
            NoComments = false;

            RefreshButtonImageId = "COMMENTSPANE_REFRESH";

            // Comments is read-only, so it must be assigned on both paths; the early return keeps
            // the sample list from replacing the empty one.
            if ( NoComments )
            {
                Comments = new ObservableCollection<string>();
                return;
            }

            // The samples cover short text, an underscore and a long multi-sentence comment.
            Comments = new ObservableCollection<string>
            {
                 "Last comment version of this cell",
                 "And this is an old version",
                 "A comment with an _underscore",
                 "Here comes a very long comment. Here comes a very " +
                 "long comment. Here comes a very long comment. Here comes a very " + 
                 "long comment. Wait, there's even more text. Long enough hopefully. " +
                 "Not yet, let's add some more text lines. Here comes a very long comment. "+
                 "Here comes a very long comment. Here comes a very long comment."

            };
        }
    }
}
