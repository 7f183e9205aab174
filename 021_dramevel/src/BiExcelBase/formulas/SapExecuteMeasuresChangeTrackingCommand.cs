/*
 * Switches measure-change tracking on or off for every grid item of a model application. The first
 * parameter must be "on" or "off", matched case-insensitively. Grids already in the requested
 * state are left alone. Item types other than grids are skipped.
 */
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;

namespace BiExcelBase.formulas
{
    internal class SapExecuteMeasuresChangeTrackingCommand : SapExecuteCommand
    {
        public static bool Execute(string commandName, string param1, string param2,
                                   CrModelApplication modelApplication)
        {
            const bool success = true;

            // A null or empty switch fails with a missing-parameter error, and an unrecognised
            // word such as "yes" fails as invalid.
            if (string.IsNullOrEmpty(param1))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "On/Off");
                return false;
            }

            bool trackingStart;

            switch (param1.ToLowerInvariant())
            {
            case "on":
                trackingStart = true;
                break;
            case "off":
                trackingStart = false;
                break;
            default:
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "On/Off", param1);
                return false;
            }

            // A missing tracking type only records an error. Execution goes on without returning.
            if (string.IsNullOrEmpty(param2))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam,
                             "Type of Tracking");
            }

            var items = modelApplication?.ItemManager?.Items;
            // A null application, item manager or item collection returns false without recording
            // an error.
            if (items == null) return false;

            if (trackingStart)
            {
                if (success == trackingStart)
                {
                    foreach (var item in items)
                    {
                        // A null ListOfMeasuresWithNewValues marks a grid that is not yet
                        // tracking. Repeating "on" does not call StartMeasuresTracking again on
                        // grids that already track.
                        if (item.Value is CrModelItemGrid itemModel && itemModel.ListOfMeasuresWithNewValues == null)
                        {
                            itemModel.StartMeasuresTracking();
                        }
                    }
                }
            }
            else
            {
                foreach (var item in items)
                {
                    // Stopping touches only grids that have a list, so "off" on an untracked grid
                    // does nothing.
                    if (item.Value is CrModelItemGrid itemModel && itemModel.ListOfMeasuresWithNewValues != null)
                    {
                        itemModel.StopMeasuresTracking();
                    }
                }
            }
            // The result is true even when no grid changed, including when the collection is
            // empty.
            return true;
        }
    }
}
