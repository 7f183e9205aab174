/*
 * Immutable holder for a hierarchy id and its initial drill level, both fixed at construction. The
 * remaining interface properties are constant answers.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	using IKVM.Attributes;
	using dramevel.ip.bi.bics.poly.api.types;
	using dramevel.ip.bi.bics.poly.ina.req.impl.api;
	using java;
	using java.lang;
	using java.util;

	using System;


	public class InaHierarchy : java.lang.Object, IInaHierarchy
	{
	  [Modifiers(Modifiers.Private | Modifiers.Final)]
	  private string id;

	  [Modifiers(Modifiers.Private | Modifiers.Final)]
	  private int initialDrillLevel;

	  [LineNumberTable(new byte[] { 159, 153, 104, 103, 103 })]
	  public InaHierarchy(string id, int initialDrillLevel)
	  {
		this.id = id;
		this.initialDrillLevel = initialDrillLevel;
	  }

	  public virtual string getId()
	  {
		return id;
	  }

	  public virtual int getInitialDrillLevel()
	  {
		return initialDrillLevel;
	  }

	  public virtual bool isHierarchyNavigationDeltaMode()
	  {
		// Delta mode is never reported for this hierarchy.
		return false;
	  }

	  [LineNumberTable(33)]
	  public virtual PolyNodeAlignment getNodeAlignment()
	  {
		// Node alignment is always TOP, whatever id or level was given.
		return PolyNodeAlignment.TOP;
	  }
	}

}
