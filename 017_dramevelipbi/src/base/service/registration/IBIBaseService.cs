namespace dramevel.ip.bi.@base.service.registration
{

	/// <summary>
	/// Interface for the base service <code>BIBase</code> and the core 
	/// service <code>BICore</code>. This service is used to access the
	/// resources that are provided by <code>BIBase</code> and <code>BICore</code>.
	/// 
	/// @version r7.1, 03/09/2006
	/// </summary>
	public interface IBIBaseService
	{

		/// <summary>
		/// default service key
		/// </summary>
public const string KEY_BASE = "dramevel.ip.bi.base.portal.baseservice";

		/// <summary>
		/// default service key
		/// </summary>
public const string KEY_CORE = "dramevel.ip.bi.base.core.coreservice";

		/// <summary>
		/// Get all JSP templates that are part of the core component.
		/// </summary>
		/// <returns> list of templates </returns>
		string[] getJspTemplates();


		/// <summary>
		/// Get the path to the JSP-Template from the core component.
		/// 
		/// </summary>
		/// <param name="id">
		///            the template ID. </param>
		/// <returns> Path to to the template e.g.
		///         "/bibase/portal/dataaccess/viewer/viewer.jsp". Returns NULL if
		///         the template is not present. </returns>
		string getJspTemplatePath(string id);

		/// <summary>
		/// Flag if template exists.
		/// </summary>
		/// <param name="id"> Template Name. </param>
		/// <returns> <code>true</code> if template exists. </returns>
		bool existsJspTemplate(string id);
	}
}
