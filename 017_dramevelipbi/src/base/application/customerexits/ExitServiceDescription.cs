using dramevel.ip.bi.@base.application.customerexits;
using dramevel.ip.bi.@base.application.service.@base;


using java;
namespace dramevel.ip.bi.@base.application.customerexits
{
    /// <summary>
    /// Implementation of service description for Exit.
    /// </summary>
    public class ExitServiceDescription : BaseServiceDescription, IExitServiceDescription, IExitServiceDescriptionGeneric
    {
        /// <summary>
        /// Null until setType is called.
        /// </summary>
        private string type;

        /// <summary>
        /// Instantiate. </summary>
        public ExitServiceDescription()
            : base(IExitService.SERVICE_TYPE)
        {
        }

        /// <summary>
        /// Gets the OSS exit type.
        /// </summary>
        /// <returns> OSS exit type. </returns>
        public virtual string getType()
        {
            return type;
        }

        /// <summary>
        /// Sets the OSS exit type.
        /// </summary>
        /// <param name="exitType"> OSS exit type. </param>
        public virtual void setType(string exitType)
        {
            this.type = exitType;
        }

        /// <summary>
        /// Gets the name of the exit service.
        /// </summary>
        /// <returns> exit name. </returns>
        public virtual string getName()
        {
            // The exit name is stored as the base class sub-type name, so getName and
            // getSubTypeName always agree.
            return getSubTypeName();
        }

        /// <summary>
        /// Sets the name of the OSS exit service.
        /// </summary>
        /// <param name="name"> exit name </param>
        public virtual void setName(string name)
        {
            setSubTypeName(name);
        }
    }
}
