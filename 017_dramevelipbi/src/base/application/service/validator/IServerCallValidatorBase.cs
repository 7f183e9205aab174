using System;
namespace dramevel.ip.bi.@base.application.service.validator
{

	/// <summary>
	/// Base interface for all dataprovider server validators, to avoid circular
	/// dependencies between base and dataaccess when base has validation
	/// functionality.
	/// </summary>
	public interface IServerCallValidatorBase
	{

		/// <summary>
		/// Used as <seealso cref="#shouldRun(String param"/> <seealso cref="#error(String stepKey"/>
		/// <seealso cref= #warning(String stepKey) <seealso cref= #skip(String stepKey"/> as step separator to give the
		///      possibility to individually mark level and step. Whole levels can be switched off as well.
		/// </summary>
public const string FILE_STEP_SEPARATOR = ".";

//
//      ===================  ==  STATE VALIDATION LEVELS   ==  ==================
//
//     

		/// <summary>
		///ALL valid data provider state checks ("ENVIRONMENT", "APPLICATION", "DP_STATE", "DP_STATE_W_DATA", "PAGE_VARIABLE_STATE", 
		///      "PAGE_STATE", "RESPONSE", "PERFORMANCE", "MEMORY") 
		/// </summary>
public const string APPLICATION = "APPLICATION";
		/// <summary>
		///ALL valid data provider state checks ("DP_STATE", "DP_STATE_W_DATA", "PAGE_VARIABLE_STATE", 
		///      "PAGE_STATE", "RESPONSE", "PERFORMANCE"). DP_STATE is validated with and without data.
		/// </summary>
public const string DP_STATE = "DP_STATE";
		/// <summary>
		///ALL valid data provider state checks ("DP_STATE_W_DATA", "PAGE_VARIABLE_STATE", "PAGE_STATE", "RESPONSE", 
		///      "PERFORMANCE"). DP_STATE_W_DATA is validated with data. 
		/// </summary>
public const string DP_STATE_W_DATA = "DP_STATE_W_DATA";
		/// <summary>
		///ALL valid page validator checks ("PAGE_VARIABLE_STATE", "PAGE_STATE", "RESPONSE"). Validates PageVariableState.
		/// </summary>
public const string PAGE_VARIABLE_STATE = "PAGE_VARIABLE_STATE";
		/// <summary>
		///ALL valid page validator checks ("PAGE_STATE", "RESPONSE"). Validates PageState. 
		/// </summary>
public const string PAGE_STATE = "PAGE_STATE";
		/// <summary>
		///ALL valid page validator checks ("PAGE_STATISTICS", "RESPONSE"). Validates PageStatistics. 
		/// </summary>
public const string PAGE_STATISTICS = "PAGE_STATISTICS";
		/// <summary>
		///ALL valid page validator checks ("RESPONSE", "RESPONSE_XML", "RESPONSE_JSON"). Validates IRDailyPage. 
		/// </summary>
public const string RESPONSE = "RESPONSE";
		/// <summary>
		///ALL valid response validator checks. Validates IRDailyPage/XML DataObj. 
		/// </summary>
public const string RESPONSE_XML = "RESPONSE_XML";
		/// <summary>
		///ALL valid response validator checks. Validates DataProviderPage object (JSON). 
		/// </summary>
public const string RESPONSE_JSON = "RESPONSE_JSON";
		/// <summary>
		///ALL valid dp validator checks ("PAGE_PERFORMANCE"). Validates simple performance parameters. 
		/// </summary>
public const string PAGE_PERFORMANCE = "PERFORMANCE";
		/// <summary>
		///ALL valid dp validator checks ("PAGE_MEMORY"). Validates simple memory parameters. 
		/// </summary>
public const string PAGE_MEMORY = "MEMORY";
		/// <summary>
		///ALL valid dp validator checks ("MESSAGES"). Validates messages.. 
		/// </summary>
public const string MESSAGES = "MESSAGES";
		/// <summary>
		///ALL valid dp validator checks ("ENVIRONMENT", "ENVIRONMENT"). Validates environment. 
		/// </summary>
public const string ENVIRONMENT = "ENVIRONMENT";
		/// <summary>
		///ALL valid dp validator checks ("DOCUMENTS", "DOCUMENTS"). Validates document content. 
		/// </summary>
public const string OUTPUT_DOCUMENTS = "DOCUMENTS";


//
//      ===================  ==  ERROR LEVELS   ==  ==================
//

		/// <summary>
		/// VALUE of possible environment checks. 
		/// </summary>
public const int ERROR_ENVIRONMENT = 1;
		/// <summary>
		/// VALUE of possible memory checks. 
		/// </summary>
public const int ERROR_MEMORY = 1 << 1;
		/// <summary>
		/// VALUE of possible performance checks. 
		/// </summary>
public const int ERROR_PERFORMANCE = 1 << 2;
		/// <summary>
		/// VALUE of possible messages checks. 
		/// </summary>
public const int ERROR_MESSAGES = 1 << 3;
		/// <summary>
		/// VALUE of possible DP-state checks: page statistics check. 
		/// </summary>
public const int ERROR_STATISTICS = 1 << 4;
		/// <summary>
		/// VALUE of possible DP-state checks: response check (included all). 
		/// </summary>
public const int ERROR_RESPONSE = 1 << 5;
		/// <summary>
		/// VALUE of possible DP-state and Page-state checks: pagestate check (included all). 
		/// </summary>
public const int ERROR_PAGE_STATE = 1 << 6;
		/// <summary>
		/// VALUE of possible DP-state checks: pageVariableState check (included all). 
		/// </summary>
public const int ERROR_PAGE_VARIABLE_STATE = 1 << 7;
		/// <summary>
		/// VALUE of possible DP-state checks: DataProviderState without data check. 
		/// </summary>
public const int ERROR_DP_STATE_W_DATA = 1 << 8;
		/// <summary>
		/// VALUE of possible DP-state checks: DataProviderState without data check (included all). 
		/// </summary>
public const int ERROR_DP_STATE = 1 << 9;
		/// <summary>
		/// VALUE of possible DP-Application state check (itself and included all others ). 
		/// </summary>
public const int ERROR_APPLICATION = 1 << 10;
		/// <summary>
		/// VALUE of possible page template contents. 
		/// </summary>
public const int ERROR_PAGE_TEMPLATE_CONTENT = 1 << 11;
/// <summary>
/// Error bit for JSP page template content checks. It sits right after ERROR_PAGE_TEMPLATE_CONTENT,
/// so the two can be tested together, with a mask of (1 &lt;&lt; 11) | (1 &lt;&lt; 12) = 6144.
/// </summary>
public const int ERROR_PAGE_TEMPLATE_CONTENT_JPS = 1 << 12;
/// <summary>
/// Error bit for failed RFC validation. It is kept separate from ERROR_RFC_MISSING so that a call
/// that failed can be told apart from a call that is absent.
/// </summary>
public const int ERROR_RFC_VALIDATION = 1 << 13;
/// <summary>
/// Error bit for a missing RFC. Each ERROR_ constant takes one distinct power of two, so values can
/// be OR-combined into a single int and tested with a bitwise AND.
/// </summary>
public const int ERROR_RFC_MISSING = 1 << 14;
/// <summary>
/// Error bit for output document checks. It pairs with the OUTPUT_DOCUMENTS level, whose string is
/// "DOCUMENTS".
/// </summary>
public const int ERROR_OUTPUT_DOCUMENTS = 1 << 15;
/// <summary>
/// Highest bit in use, at 65536. A new error level needs the next free shift, 1 &lt;&lt; 17.
/// Reusing a shift would merge two levels into one bit, and the int limits shifts to at most 30 for
/// positive flags.
/// </summary>
public const int ERROR_SPECIFIC_CHECK = 1 << 16;

	}

}
