namespace dramevel.ip.bi.km.@base
{

	/// <summary>
	/// Interface with constants for the km environment.
	/// 
	/// 
	/// <b> This interface exists, do not delete !</b>
	/// @version 6.00
	/// </summary>
	public interface IConstants
	{

		/// <summary>
		/// constant string empty string
		/// </summary>
public const string EMPTY_STRING = "";

		/// <summary>
		/// constant for setting an default expiry time
		/// </summary>
public const int DEFAULT_EXPIRY_TIME = 3600;

		/// <summary>
		/// TRUE for correct FUNCTION sap::bw::bi::FM_BI_DOC_DOC3... calls
		/// </summary>
public const string BACKEND_TRUE = "X";

		/// <summary>
		/// FALSE for correct FUNCTION sap::bw::bi::FM_BI_DOC_DOC3... calls
		/// </summary>
public const string BACKEND_FALSE = " ";

		/// <summary>
		/// value for VERSION of objects in table RS_O_OID with bopf name BI-DOC
		/// (version == 'A')
		/// </summary>
public const string OBJVERS_ACTIVE = "A";

		/// <summary>
		/// value for VERSION of objects in table RS_O_OID with bopf name BI-DOC
		/// (version == 'D')
		/// </summary>
public const string OBJVERS_DELIVERY = "D";

		/// <summary>
		/// # defines not assigned in BEx (bw tool)
		/// </summary>
public const string CHARACTERISTIC_PROP_VALUE_NOT_ASSIGNED = "#";
		/// <summary>
		/// ! defines in BEx it defines leading space (only useful in predefined HTML tags systems)
		/// </summary>
public const string CHARACTERISTIC_PROP_VALUE_LEADING_SPACE = "!";

		/// <summary>
		/// subcategory name in KM is KM
		/// </summary>
public const string SUBCATEGORY_NAME_KM = "KM";

		/// <summary>
		/// constant of 0HIER_NODE
		/// </summary>
public const string CHARACTERISTIC_HIER_NODE = "0HIER_NODE";

		/// <summary>
		/// constant of 1HIER_REST
		/// </summary>
public const string CHARACTERISTIC_HIER_REST = "1HIER_REST";

		/// <summary>
		/// default document type according to backend
		/// </summary>
public const string PROPERTY_VALUE_DOCUMENT_TYPE_DEFAULT = "DEFAULT";

		/// <summary>
		/// Constant for ATTRIBUTE_NAME_IS_CHECKED IPropertyValue
		/// </summary>
public const string IS_CHECKED = "dramevel.ip.bi.km.repository.manager.bidoc.isChecked";

		/// <summary>
		/// namespace for km resources (resource.properties)
		/// </summary>
public const string KM_RC_NAMESPACE = "dramevel.ip.bi.km.repository.manager.bidoc";

		/// <summary>
		/// name of application in log messages for BI-DOC on BW
		/// </summary>
public const string KM_RC_APPLICATION = "BI_Application";

		/// <summary>
		/// constant for prefix of attributes cache preferences in cache mgr
		/// </summary>
public const string CA_PROP_PREFIX = "BI_P";

		/// <summary>
		/// constant for prefix of authorizations cache preferences in cache mgr
		/// </summary>
public const string CA_AUTH_PREFIX = "BI_A";

		/// <summary>
		/// constant for prefix of lock cache preferences in cache mgr
		/// </summary>
public const string CA_LOCK_PREFIX = "BI_L";

		/// <summary>
		/// Constant postfix for meta data cache.
		/// </summary>
public const string CA_META_PREFIX = "M";

		/// <summary>
		/// constant for id of property cache preference in config file
		/// </summary>
public const string CONFIG_CACHE_ID_PROP = "cacheid_prop";

		/// <summary>
		/// constant for id of authorization cache preference in config file
		/// </summary>
public const string CONFIG_CACHE_ID_AUTH = "cacheid_auth";

		/// <summary>
		/// constant for id of lock cache preference in config file
		/// </summary>
public const string CONFIG_CACHE_ID_LOCK = "cacheid_lock";

		/// <summary>
		/// constant for id of acl cache preference in config file
		/// </summary>
public const string CONFIG_CACHE_ID_ACL = "securitymgr.aclcacheid";

		/// <summary>
		/// Predefined context name for applications (value = http://sap.com/ip/bi/application)
		/// </summary>
public const string NAME_CONTEXT_APPLICATION = "http://sap.com/ip/bi/application";

	}
}
