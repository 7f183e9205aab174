/*
 * Describes the document application manager service: the constructor registers the service type
 * with the base description and starts with the name "DEFAULT", which setName and getName replace
 * and read. Equality rests on hash codes only. hashCode delegates to the session anchor's hash,
 * and equals accepts any object of the description interface whose GetHashCode matches this
 * hashCode, so the name plays no part in either.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using BaseSystemServiceDescription = dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using Object = java.lang.Object;

	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerServiceDescription" })]
	[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplicationManagerService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplicationManagerServiceDescription;")]
	public class DocumentApplicationManagerServiceDescription : BaseSystemServiceDescription, IDocumentApplicationManagerServiceDescription
	{

		internal string name = "DEFAULT";

		/// <seealso cref= java.lang.Object#hashCode() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(25)]
		public override int hashCode()
		{
			// Descriptions bound to the same session anchor get the same hash, whatever names they
			// carry.
			return ((Object)getSessionAnchor()).GetHashCode();
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentApplicationManagerServiceDescription() : base(IDocumentApplicationManagerService.SERVICE_TYPE)
		{
			this.name = "DEFAULT";
		}

		public virtual void setName(string name)
		{
			// No check is made, so any string, null included, replaces the current name.
			this.name = name;
		}

		/// <seealso cref= dramevel.ip.bi.base.service.session.SessionBoundObject#equals(java.lang.Object) </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 177, 107, 149 })]
		public override bool equals(object obj)
		{
			if (obj is IDocumentApplicationManagerServiceDescription)
			{
				// This hash comparison is the only test; names and other fields are never
				// compared.
				if (hashCode() == obj.GetHashCode())
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public virtual string getName()
		{
			return name;
		}
	}
}
