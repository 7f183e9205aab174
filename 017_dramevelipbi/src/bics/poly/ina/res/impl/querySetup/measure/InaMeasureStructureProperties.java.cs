using System;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.hierarchy;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation;
using java.lang;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure
{
	/// <summary>
	/// The Ina measure structure independent properties hold all the configurable settings which are valid
	/// across all related measure structure.
	/// </summary>
	/// <remarks>
	/// The Ina measure structure independent properties hold all the configurable settings which are valid
	/// across all related measure structure.
	/// </remarks>
	public class InaMeasureStructureProperties : java.lang.Object, IInaMeasureStructureProperties
	{
		/// <summary>The id of this (measure) structure</summary>
		private readonly string id;

		/// <summary>All the presentation related information.</summary>
		/// <remarks>All the presentation related information.</remarks>
		private readonly InaAttributesAndPresentationsOfDrillable presentations;

		/// <summary>All the hierarchy related information.</summary>
		/// <remarks>All the hierarchy related information.</remarks>
		private readonly InaHierarchiesOfDrillable hierarchies;

		/// <summary>The default axis.</summary>
		/// <remarks>The default axis.</remarks>
		private readonly PolyAxis defaultAxis;

		/// <param name="id">The id of this (measure) structure</param>
		/// <param name="presentations">All the presentation related information.</param>
		/// <param name="hierarchies">All the hierarchy related information.</param>
		/// <param name="defaultAxis">The default axis.</param>
		public InaMeasureStructureProperties(string id, InaAttributesAndPresentationsOfDrillable presentations, InaHierarchiesOfDrillable hierarchies, PolyAxis defaultAxis)
		{
			this.id = id;
			this.presentations = presentations;
			this.hierarchies = hierarchies;
			this.defaultAxis = defaultAxis;
		}

		public virtual string getId()
		{
			return id;
		}

		/// <returns>all the presentation related information of this measure structure</returns>
		public virtual IInaAttributesAndPresentationsOfDrillable getPresentations()
		{
			return presentations;
		}

		public virtual IInaHierarchiesOfDrillable getHierarchies()
		{
			return hierarchies;
		}

		/// <returns>
		/// a new
		/// <c>IPolyMeasureStructure</c>
		/// enriched with all the presentations and
		/// hierarchies
		/// </returns>
		public virtual IPolyMeasureStructure newMeasureStructure(IPolyMeasureStructureFactory measureStructureFactory)
		{
			// The literal true is passed to the factory on every call and cannot be set per
			// instance.
			return measureStructureFactory.newMeasureStructure(id, presentations.getDimensionPresentations(), presentations.getDefaultResultSetPresentations(), presentations.getDefaultTextPresentation(), hierarchies.getDefaultHierarchy(), hierarchies.getHierarchies(), true, defaultAxis);
		}
	}
}
