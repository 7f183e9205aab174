/*
 * Plain data holder for a tab's id, label and type, all set by the constructor. The type enum
 * offers Mso as its only value.
 */
namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    public class TabItemViewModel
    {
        public string Label { get; set; }
        public string Id { get; set; }
        public TabTypeEnum Type { get; set; }

        public enum TabTypeEnum
        {
            Mso
        }

        public TabItemViewModel(string id, string label, TabTypeEnum type)
        {
            Id = id;
            Label = label;
            Type = type;
        }
    }
}
