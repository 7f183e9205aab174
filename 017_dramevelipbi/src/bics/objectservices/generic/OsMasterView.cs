namespace dramevel.ip.bi.bics.objectservices.generic
{

	/// <summary>
	/// Lists the possible values of the mandatory request parameter "selectmaster" for
	/// OBJECT_SERVICES views <ul> <li> { ROLES FAVORITES PROPERTIES } for
	/// <seealso cref="IViewSwitchCommand"/> and command property {
	/// <seealso cref="IViewSwitchCommand#PROPERTY_NAME_VIEW_TYPE_TO"/>, <li> { ALL }
	/// for command property { <seealso cref="ObjectservicesConstants#PROP_NAME_SERVICE"/>
	/// }, <li> { DEFAULT_ID } for command property {
	/// <seealso cref="IProperty#PROPERTY_NAME_ID"/> </ul>
	/// </summary>
	public class OsMasterView
	{
		/// <summary>
		/// The short codes are the values of the "selectmaster" request parameter. They are
		/// returned unchanged by getName and ToString, so renaming a code changes what requests
		/// must send.
		/// </summary>
		public static OsMasterView HISTORY = new OsMasterView("HI");
		public static OsMasterView FAVORITES = new OsMasterView("FA");
		public static OsMasterView ROLES = new OsMasterView("RO");
		public static OsMasterView WORKSPACES = new OsMasterView("WS");
		public static OsMasterView ENVIRONMENTS = new OsMasterView("AS");
		public static OsMasterView FOLDERS = new OsMasterView("FO");
		public static OsMasterView SEARCH = new OsMasterView("SE");
		public static OsMasterView JAVA_PROVIDED_VIEW = new OsMasterView("JA");

		public static OsMasterView PROPERTIES = new OsMasterView("PR");

		private readonly string constant;

		private OsMasterView(string constant)
		{
			this.constant = constant;
		}

		public virtual string getName()
		{
			return constant;
		}

		public override string ToString()
		{
			return constant;
		}
	}

}
