using dramevel.ip.bi.@base.service.objectfactory;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
	/// <summary> <p> The business logic abstraction used to store validation settings in table. </p>
	/// <p> The general model of BICS resultset is a two-dimensions matrix.
	/// (row I resp. dimension X and column J resp. dimension Y). </p>
	/// <p> But every dimension may be represented by multiple axes.
	/// (known as FIXED selection e.g.) </p>
	/// 
	/// <p> The implementation of this model has to hide information concerning multiple axes in dimension. </p>
	/// </summary>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel"></seealso>
	public interface IRsValidationGridModel
	{
		/// <summary> <p> Setups instance of  <tt>IRsValidationGridModel</tt>.  </p> <p>Not allow to change <tt>IResultSet</tt> representation </p> </summary>
		public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "VALIDATION_GRID_MODEL");
		
		/// <summary> Configurate
		/// 
		/// </summary>
		/// <param name="resultSet">resultset
		/// </param>
		/// <param name="ignoreHierarchy">should be detected hierarchy
		/// </param>
		
		void  setup(IResultSet resultSet, bool ignoreHierarchy);
		
		/// <summary> Returns amount of column(s) in grid
		/// 
		/// </summary>
		/// <returns> count of column
		/// </returns>
		
		int getColumnCount();
		
		/// <summary> Returns amount of row(s) included by grid
		/// 
		/// </summary>
		/// <returns> count of rows
		/// </returns>
		
		int getRowCount();
		
		/// <summary> Returns resultset data representation
		/// 
		/// </summary>
		/// <returns> resultset
		/// </returns>
		
		IResultSet getResultSet();
		
		/// <summary> Returns string representation of specific grid cell
		/// 
		/// </summary>
		/// <param name="row">
		/// </param>
		/// <param name="column">
		/// </param>
		/// <returns> null or String
		/// </returns>
		
		System.String getStringAt(int row, int column);
		
		/// <summary> Returns value representation of specific grid cell
		/// 
		/// </summary>
		/// <param name="row">
		/// </param>
		/// <param name="column">
		/// </param>
		/// <returns> null or Object
		/// </returns>
		
		System.Object getValueAt(int row, int column);
		
		/// <summary> Returns value representation of specific grid cell
		/// 
		/// </summary>
		/// <param name="row">
		/// </param>
		/// <param name="column">
		/// </param>
		/// <param name="ignoreHierachy">should be detected hierarchy (independent of setup)
		/// </param>
		/// <returns> null or Object
		/// </returns>
		System.Object getValueAt(int row, int column, bool ignoreHierachy);
		
		/// <summary> Returns the axis object for row axis
		/// 
		/// </summary>
		/// <returns>  value false - all structure layout indices index zero else they are passed as in query view
		/// </returns>
		
		IRsValidationAxisObject[] getRowsAxisObjects();
		
		/// <summary> Returns the axis object for column axis
		/// 
		/// </summary>
		/// <returns>  value false - all structure layout indices index zero else they are passed as in query view
		/// </returns>
		
		IRsValidationAxisObject[] getColumnsAxisObjects();
	}
}
