/*
 * Holds one data area's settings: value locking, model, environment and runtime license. Model and
 * environment can only be set while the owning DataArea reports it is not created. After creation
 * those two setters throw UnsupportedOperationException and keep the old value. Value locking and
 * the runtime license can be changed at any time, and both supports methods return true.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea
{
    using System;

    public sealed class DataAreaProperties : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaProperties
    {
        /// <summary>
        /// Starts as ValueLocking.Default, which the constructor sets.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking cellLocking;
        /// <summary>
        /// setModel and setEnvironment check this to decide whether a change is still allowed.
        /// </summary>
        private readonly DataArea dataArea;
        /// <summary>
        /// model, environment and runtimeLicense stay null until set, so their getters return null
        /// before that.
        /// </summary>
        private string model;
        private string environment;
        private string runtimeLicense;

        internal DataAreaProperties(DataArea dataArea)
        {
            this.cellLocking = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.Default;
            this.dataArea = dataArea;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking getValueLocking() => this.cellLocking;

        public string getRuntimeLicense() => this.runtimeLicense;

        public string getEnvironment() => this.environment;

        public string getModel() => this.model;

        public bool supportsEnvironmentModel() => true;

        public void setModel(string model)
        {
            if (this.dataArea.isCreated())
            {
                // Rejects the change once the data area exists and leaves the current model
                // unchanged.
                Exception ex = new java.lang.UnsupportedOperationException();
                throw java.lang.Throwable.__unmap(ex);
            }
            
            this.model = model;
        }

        public void setEnvironment(string environment)
        {
            if (this.dataArea.isCreated())
            {
                Exception ex = new java.lang.UnsupportedOperationException();
                throw java.lang.Throwable.__unmap(ex);
            }

            this.environment = environment;
        }

        public bool supportsValueLocking() => true;

        /// <summary>
        /// Unlike setModel and setEnvironment, this has no creation check and can change the value
        /// at any time.
        /// </summary>
        public void setValueLocking(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking valueLocking) => this.cellLocking = valueLocking;

        public void setRuntimeLicense(string runtimeLicense) => this.runtimeLicense = runtimeLicense;
    }
}
