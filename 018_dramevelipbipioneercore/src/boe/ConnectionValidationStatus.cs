/*
 * Valid, Invalid and Validating, numbered 0, 1 and 2.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public enum ConnectionValidationStatus { Valid, Invalid, Validating }
}
