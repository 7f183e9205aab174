/*
 * Describes a planning sequence service: the constructor passes the planning sequence service type
 * to the base description with variables. The class stores a name, data area, variant and reusable
 * flag, each read and written through a get and set pair. None of the setters validate or
 * transform their input, so null strings are kept as given. Nothing in this class reads the fields
 * beyond these accessors.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{


    [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceWithVariablesDescription" +
        "<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningSequence;>;Lcom/sap/i" +
        "p/bi/bics/dataaccess/consumer/dataarea/IPlanningSequenceServiceDescription;")]
    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningSequenceServiceDescripti" +
            "on"})]
    public class PlanningSequenceServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceWithVariablesDescription, global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningSequenceServiceDescription, global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningWithContextServiceDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.application.service.IServiceWithVariablesDescription
    {

        // Null until setName is called, since the constructor assigns none of these fields.
        private string name;

        private string dataArea;

        private string variant;

        // Defaults to false, so a sequence is not reusable unless setReusable(true) is called.
        private bool isReusable;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 168, 107})]
        public PlanningSequenceServiceDescription() 
            : base(IPlanningSequence.SERVICE_TYPE)
        {
            
        }

        public virtual void setName(string name)
        {
            this.name = name;
        }

        public virtual string getName()
        {
            return this.name;
        }

        public virtual void setDataArea(string dataArea)
        {
            this.dataArea = dataArea;
        }

        public virtual string getDataArea()
        {
            return this.dataArea;
        }

        // Although the parameter is called name, it is stored as the variant and leaves the name
        // field unchanged.
        public virtual void setVariant(string name)
        {
            this.variant = name;
        }

        public virtual string getVariant()
        {
            return this.variant;
        }

        // The value given here is returned unchanged by getReusable.
        public virtual void setReusable(bool doReuse)
        {
            this.isReusable = doReuse;
        }

        public virtual bool getReusable()
        {
            return this.isReusable;
        }

    }
}
