/*
 * Keeps one process-wide planning license type, set from planning checks on SAC connections.
 * SetPlanningLicenseType ignores connections that are not SAC and calls without a cube or status.
 * Once AoPla is stored, it stays until Reset.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    public static class PlanningLicenseHelper
    {
        private static PlanningLicenseTypes _licenseType;
        public static void SetPlanningLicenseType(this HttpConnection httpConnection,
            bool? planningLicenseStatus, bool isPlanningCubeExists)
        {
            if (!(httpConnection is ISacConnection))
                return;

            // Example: a status of true with no planning cube gives null, so nothing changes. A
            // status of false with a cube stores AoBi.
            var planningLicense = isPlanningCubeExists ? planningLicenseStatus : null;
            if (!planningLicense.HasValue || _licenseType == PlanningLicenseTypes.AoPla)
                return;

            // true maps to AoPla and false to AoBi; AoBi can still be raised to AoPla later.
            _licenseType = planningLicense.Value ? PlanningLicenseTypes.AoPla : PlanningLicenseTypes.AoBi;
            CoLogger.Write($"License type = {_licenseType}");
        }
        public static PlanningLicenseTypes GetPlanningLicenseType()
        {
            return _licenseType;
        }

        /// <summary>
        /// Only For Testability purpose
        /// </summary>
        internal static void Reset()
        {
            _licenseType = PlanningLicenseTypes.Unknown;
        }
    }
}
