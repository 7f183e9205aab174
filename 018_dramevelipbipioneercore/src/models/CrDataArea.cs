/*
 * Wraps a BICS data area and prepares its creation properties from the owning application before
 * creating it on the backend. CreateDataArea builds the wrapper and reads the creation properties.
 * When they exist, it sets the environment and model from the planning model id, resolves the
 * value-locking mode and writes it back to the application, fills in a missing runtime license,
 * and then calls create(). The work status manager is built lazily and cached on the instance, and
 * Release hands the wrapped data area back to the application's service release.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.models.workstatus;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using DrameVel.Cof.Framework.Extensions;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Wrapper for dataAreas of bics.
    /// </summary>
    public class CrDataArea : CrModelBase, Interfaces.IReleasable
    {
        #region Class Members and Properties 

        private CrWorkStatusManager mWorkStatusManager;

        public const string NAME_DEFAULT = "DEFAULT";
        public const string NAME_WITH_PARAMS = "AREAWITHPARAMS";
        public const int ENVIRONMENT_ID_LENGTH = 20;

        public IDataArea BicsDataArea { get; set; }

        public bool HasDataAreaImplementation { get; set; } = true;

        #endregion

        #region Class Constructor
        public CrDataArea(CrModelApplication iApp) : base(iApp) 
        {
        }
        #endregion

        #region Class Methods
        public override void Release()
        {
            // Passes the wrapped data area to the application's releaseService; BicsDataArea
            // itself is not cleared here.
            BicsApplication.releaseService(this.BicsDataArea, BicsApplication);
        }


        public static CrDataArea CreateDataArea(CrModelApplication app, IDataArea bicsDataArea)
        {
            CrDataArea dataArea = new CrDataArea(app) { BicsDataArea = bicsDataArea };

            IDataAreaProperties properties = null;
            
            if (dataArea.BicsDataArea != null)
            {
                properties = dataArea.BicsDataArea.getCreationProperties();
            }

            if (properties == null)
            {
                // A null data area also ends up here, so the wrapper comes back unconfigured and
                // create() is never called.
                return dataArea; //special case in capj2x, where read call should not block.
            }

            // Environment and model are only set before creation and only when a planning model
            // exists; an already created data area keeps its settings.
            if (app.PlanningModel != null
                && properties.supportsEnvironmentModel()
                && !dataArea.BicsDataArea.isCreated())
            {
                // The id is split at a fixed width: characters 0–19, trimmed, become the
                // environment and the rest, trimmed, becomes the model. The id must be at least 20
                // characters long or Substring throws.
                properties.setEnvironment(app.PlanningModel.Id.Substring(0, ENVIRONMENT_ID_LENGTH).Trim());
                properties.setModel(app.PlanningModel.Id.Substring(ENVIRONMENT_ID_LENGTH).Trim());
            }

            // initialize varlocking 
            if (properties.supportsValueLocking())
            {
                // An explicit application setting other than Default wins and is parsed with
                // valueOf; an empty value or Default falls through to the backend property below.
                if (!String.IsNullOrEmpty(app.CellLocking.StringValue)
                    && app.CellLocking.StringValue !=
                    DataAreaConstants.ValueLocking.Default.ToString())
                {
                    properties.setValueLocking(DataAreaConstants.ValueLocking.valueOf(app.CellLocking.StringValue));
                }
                else if (app.BicsApplication.getProperties().getBooleanValue(ApplicationProperties.PROPERTY_BACKEND_CELL_LOCKING))
                {
                    // The resolved mode is written back to app.CellLocking, so later data areas of
                    // the same application take the first branch with this value.
                    app.CellLocking.StringValue = DataAreaConstants.ValueLocking.BackendAllQueries.ToString();

                    properties.setValueLocking(DataAreaConstants.ValueLocking.BackendAllQueries);
                }
                else
                {
                    app.CellLocking.StringValue = DataAreaConstants.ValueLocking.None.ToString();
                    properties.setValueLocking(DataAreaConstants.ValueLocking.None);
                }
            }

            //Bug: BUG-11877: Runtime Type for Olap Backend System is not set correctly
            if (dataArea.BicsDataArea.supportsClientLicenseInfo() && string.IsNullOrEmpty(properties.getRuntimeLicense()))
            {
                // The license is filled in only when the backend supports client license info and
                // no runtime license is already set.
                SetLicenseStatusInfo(properties);
            }


            if (dataArea.BicsDataArea != null && !dataArea.BicsDataArea.isCreated())
            {
                // create() runs last so that the environment, model, locking and license settings
                // are already in the properties.
                dataArea.BicsDataArea.create();
            }

            return dataArea;
        }


        /// <summary>
        /// An Unknown license type leaves the runtime license unset; any other type is written as
        /// its enum string value.
        /// </summary>
        private static void SetLicenseStatusInfo(IDataAreaProperties properties)
        {
            PlanningLicenseTypes licenseType = PlanningLicenseHelper.GetPlanningLicenseType();
            
            if (licenseType == PlanningLicenseTypes.Unknown)
            {
                return;
            }

            properties.setRuntimeLicense(licenseType.EnumStringValueOf());
        }

        /// <summary>
        /// Determines if the GetWorkStatusManager() method effectively returns a work status manager, or if it returns
        /// null.
        /// </summary>
        /// <returns>True if GetWorkStatusManager() will return a work status manager, false otherwise.</returns>
        public bool SupportsWorkStatus()
        {
            var dataArea = this.BicsDataArea;

            var supportsWorkStatus = false;
            if (dataArea != null)
            {
                supportsWorkStatus = dataArea.supportsWorkStatus();
            }

            return supportsWorkStatus;
        }

        /// <summary>
        /// Gets the work status manager, created on first use,
        /// or null if the data area does not support work status.
        /// </summary>
        /// <returns>Work Status Manger instance</returns>
        public CrWorkStatusManager GetWorkStatusManager()
        {
            // The manager is created once, on the first call where work status is supported.
            // Otherwise the cached field is returned, which is null if it was never created.
            if (this.SupportsWorkStatus() && this.mWorkStatusManager == null)
            {
                this.mWorkStatusManager = new CrWorkStatusManager(this);
            }

            return this.mWorkStatusManager;
        }

        #endregion
    }
}
