/*
 * An abstract event source that subclasses build on to read and write document application data
 * through RFC. It holds the field-name strings of the RFC structure and references to the RFC
 * structure, the provider query view, the table of deleted application comments and the RFC proxy.
 * The constructor fills in only the field names and leaves the four references null for subclasses
 * to set.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.@base.@event;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	public abstract class ProviderDocumentApplicationBase : EventSource
	{
		/// <summary>
		/// The ConstantValue attributes record the same strings the constructor assigns. Note that
		/// rfcDocAppText and RFCDOCAPPTXTLG both hold "TXTLG".
		/// </summary>
		[ConstantValue("APPL_ID"), Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal string RFDOCAPPID;

		protected internal string rfcDocAppText;

		protected internal string rfcCompId;

		protected internal string rfcIsUsed;

		[ConstantValue("DOC_APP_NAME"), Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal string RFCDOCAPPNAME;

		[ConstantValue("TXTLG"), Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal string RFCDOCAPPTXTLG;

		[ConstantValue("TXTSH"), Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal string RFCDOCAPPTXTSH;

		[ConstantValue("TAG"), Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal string RFCDOCAPPTAG;

		protected internal IRfcStructure rfcDocumentApplication;

		protected internal IProviderQueryView providerQueryView;

		protected internal IRfcTable deletedApplicationComments;

		protected internal IRfcProxy rfcProxy;

		[LineNumberTable(new byte[]
		{
			159, 156, 232, 69, 235, 69, 235, 69,
			235, 69, 235, 69, 235, 69, 235, 69,
			235, 69, 235, 24
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDocumentApplicationBase()
		{
			// These are assigned in the constructor, not at declaration, so a subclass sees them
			// only once the base constructor has run.
			this.RFDOCAPPID = "APPL_ID";
			this.rfcDocAppText = "TXTLG";
			this.rfcCompId = "COMPID";
			this.rfcIsUsed = "IS_USED";
			this.RFCDOCAPPNAME = "DOC_APP_NAME";
			this.RFCDOCAPPTXTLG = "TXTLG";
			this.RFCDOCAPPTXTSH = "TXTSH";
			this.RFCDOCAPPTAG = "TAG";
		}
	}
}
