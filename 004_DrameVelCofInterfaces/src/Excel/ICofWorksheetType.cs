/*
 * Describes a worksheet type by id, owning plugin and editable display name. It also offers
 * transition checks and lets plugins register for events by id.
 */
namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofWorksheetType
    {
        string Id { get; }

        string OwnerPluginId { get; }

        string DisplayName { get; set; }


        bool CanTransitionTo(ICofWorksheetType iWorksheetType);

        bool ShouldNotifySheetEvent(string pluginId);

        void RegisterPluginForEvents(string pluginId);
    }


}
