/*
 * Planning variable kinds: a characteristic member or a text input field.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public enum CrePlanningVariableType
    {
        CharacteristicMember = 0,
        TextInputField = 1
    }
}
