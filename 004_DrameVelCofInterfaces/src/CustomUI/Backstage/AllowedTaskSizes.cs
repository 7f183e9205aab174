/*
 * Wraps one of six combinations of large, medium and small task sizes; the constructor sets the
 * value, which only the class itself can change.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public class AllowedTaskSizes
    {
        public enum AllowedTaskSizesEnum
        {
            LargeMediumSmall = 0,
            LargeMedium = 1,
            Large = 2,
            MediumSmall = 3,
            Medium = 4,
            Small = 5
        }

        public AllowedTaskSizes(AllowedTaskSizesEnum iAllowedTaskSizes)
        {
            TaskSizes = iAllowedTaskSizes;
        }

        public AllowedTaskSizesEnum TaskSizes { get; private set; }
    }
}
