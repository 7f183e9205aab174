/*
 * Internal delegate for a validation change, given the sender and validation arguments.
 */
namespace dramevel.ip.bi.pioneer.controls.formula
{
    internal delegate void ValidationChangedHandler(object sender, ValidationEventArgs args);
}
