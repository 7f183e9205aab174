namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy {
	/// <summary>
	/// <para>Identifies the query types for an asymmetric query.</para>
	/// </summary>
	public enum CrAsymmetricQueryType {
		/// <summary>
		/// <para>A query that controls a cell relative to its parent.</para>
		/// </summary>
		DrillDown
	}
}
