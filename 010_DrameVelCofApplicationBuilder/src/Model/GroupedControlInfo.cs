/*
 * Plain data holder that marks a control as the master or slave of a grouped pair and holds its
 * related master control.
 */
namespace DrameVel.Cof.ApplicationBuilder.Model
{
    public class GroupedControlInfo
    {
        public bool IsMasterGroupedControl
        {
            get; set;
        }

        public bool IsSlaveGroupedControl
        {
            get; set;
        }

        public string MasterRelatedControl
        {
            get; set;
        }
    }
}
