/*
 * Describes a planning function service. It passes IPlanningFunction.SERVICE_TYPE to the base that
 * holds a variable container, and adds settable fields for a function name, data area, variant,
 * reuse flag and view XML string. Each setter stores its argument as given, with no validation.
 * Each getter returns the last value set, or null or false before any set.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceWithVariablesDescripti" +
		"on<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningFunction;>;Lcom/sa" +
		"p/ip/bi/bics/dataaccess/consumer/dataarea/IPlanningFunctionServiceDescription;" +
		"")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFunctionServiceDesc" +
		"ription" })]
	public class PlanningFunctionServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceWithVariablesDescription, global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFunctionServiceDescription, global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningWithContextServiceDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.application.service.IServiceWithVariablesDescription
	{
		private string name;
		private string dataArea;
		private string variant;
		// Defaults to false until setReusable is called.
		private bool isReusable;
		// Written by setViewXml and read by getViewXml; the field name and the accessor names
		// differ, so search for both.
		private string stateXml;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 171, 107 })]
		public PlanningFunctionServiceDescription()
			: base(global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFunction.SERVICE_TYPE)
		{
			// empty
		}
		
		public virtual void setName(string name)
		{
			this.name = name;
		}
		
		public virtual string getName()
		{
			return name;
		}
		
		public virtual void setDataArea(string dataArea)
		{
			this.dataArea = dataArea;
		}
		
		public virtual string getDataArea()
		{
			return dataArea;
		}

		public virtual string getVariant()
		{
			return variant;
		}

		// The parameter is called name, but it is stored in variant, not in the name field.
		// setName is the separate setter for that field.
		public virtual void setVariant(string name)
		{
			variant = name;
		}

		public virtual void setReusable(bool doReuse)
		{
			// The int step gives back the same value as doReuse: true becomes 1 and then true
			// again, and false becomes 0 and then false.
			int reusable;
			if (doReuse)
				reusable = 1;
			else
				reusable = 0;
			isReusable = reusable != 0;
		}
		
		public virtual bool getReusable()
		{
			return isReusable;
		}
		
		public virtual void setViewXml(string xml)
		{
			stateXml = xml;
		}
		
		public virtual string getViewXml()
		{
			return stateXml;
		}
	}
}
