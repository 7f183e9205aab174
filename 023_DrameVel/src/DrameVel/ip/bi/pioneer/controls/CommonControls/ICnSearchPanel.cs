/*
 * Defines a search panel that raises an event carrying search arguments when its search button is
 * clicked and a key event for Escape; its arguments can be read back, set directly or refreshed
 * from a browsing model.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public interface ICnSearchPanel
    {
        event EventHandler<CrSearchArguments> SearchButtonClicked;

        event KeyEventHandler EscapeButtonClicked;

        CrSearchArguments GetSearchArguments();

        void SetSearchArguments(CrSearchArguments searchArgs);

        void SelectTextBox(bool selectText = false);

        void UpdateFromBrowsingModel(IBrowsingModel model);
    }
}
