/*
 * Localization service that hands its Locale unchanged to LocalizationService and adds nothing
 * else.
 */
using java.util;
using ikvm.@internal;
using ikvm.runtime;
namespace dramevel.ip.bi.@base.service.localization.impl{public class DefaultLocalization:LocalizationService, ILocalization
{
protected internal DefaultLocalization(Locale locale):base(locale)
{
}
}
}
