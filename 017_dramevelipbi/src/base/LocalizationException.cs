/*
 * Exception type for localization errors; its only constructor takes no message or cause.
 */
using System;

namespace dramevel.ip.bi.@base { namespace service { namespace localization {
public class LocalizationException : global::java.lang.Exception {

  private const long serialVersionUID = -148250998774595419L;

    public LocalizationException() {
}
} } } }
