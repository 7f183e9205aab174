/*
 * Manages which hierarchy applies to a drillable object. The abstract manager keeps the assigned
 * hierarchy, a mandatory flag and the owning drillable. Its subclass supplies the full list of
 * candidate hierarchies through getMokuHierarchies. Name lookups check the assigned hierarchy
 * first and then scan that list. Version and due-date parameters are accepted but not used.
 * MokuHierarchyManagementForDrillables serves a fixed list, and its restrictToHierarchy does
 * nothing.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{

	using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
	using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
	using IKVM.Attributes;

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyManager"
	})]
	public abstract class AbstractMokuHierarchyManager : global::java.lang.Object, IMokuHierarchyManager
	{
		// Null means no hierarchy is assigned, which isHierarchyAssigned and isHierarchyActive
		// test for.
		private IMokuHierarchy assignedHierarchy;

		// Set by a constructor and never changed afterwards.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isMandatoryHierarchy;

		internal IMokuDrillableWithHierarchy drillableValue;

		// Gives subclasses the owning drillable; only code in the same assembly can replace it.
		protected internal IMokuDrillableWithHierarchy drillable
		{
			[HideFromJava]
			get
			{
				return drillableValue;
			}
			internal set
			{
				drillableValue = value;
			}
		}

		public virtual bool isHierarchyAssigned()
		{
			if (assignedHierarchy != null)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 22, 127, 2, 135, 125, 113, 2, 232, 69 })]
		public virtual IMokuHierarchy getHierarchy(string name)
		{
			// The assigned hierarchy wins first; otherwise the first list entry with an equal name
			// is returned, or null. For example, with "H1" assigned and a list of [H2, H3], asking
			// for "H3" returns the list's H3. Asking for "H1" returns the assigned object even if
			// the list holds another "H1".
			IMokuHierarchy mokuHierarchy = this.assignedHierarchy;
			if (mokuHierarchy != null && global::java.lang.String.instancehelper_equals(mokuHierarchy.getName(), name))
			{
				return this.assignedHierarchy;
			}
			global::java.util.Iterator iterator = this.getMokuHierarchies().iterator();
			while (iterator.hasNext())
			{
				IMokuHierarchy mokuHierarchy2 = (IMokuHierarchy)iterator.next();
				if (global::java.lang.String.instancehelper_equals(mokuHierarchy2.getName(), name))
				{
					return mokuHierarchy2;
				}
			}
			return null;
		}

		[LineNumberTable(new byte[] { 159, 160, 104, 108, 108, 108 })]
		public AbstractMokuHierarchyManager(AbstractMokuHierarchyManager other)
		{
			// References are copied, so both managers share the same hierarchy and drillable
			// objects.
			assignedHierarchy = other.assignedHierarchy;
			isMandatoryHierarchy = other.isMandatoryHierarchy;
			drillableValue = other.drillable;
		}

		[LineNumberTable(new byte[] { 159, 136, 67, 104, 108, 103, 103, 107, 140 })]
		public AbstractMokuHierarchyManager(IMokuDrillableWithHierarchy drillable, IPolyHierarchy defaultHierarchy, bool isMandatoryHierarchy)
		{
			// The cast requires the default to be an IMokuHierarchy as well, while a null default
			// passes through the cast unchanged.
			assignedHierarchy = (IMokuHierarchy)defaultHierarchy;
			this.isMandatoryHierarchy = isMandatoryHierarchy;
			drillableValue = drillable;
			// Only a non-null default gets the drillable attached.
			if (assignedHierarchy != null)
			{
				assignedHierarchy.setDrillable(drillable);
			}
		}

		public virtual bool isActiveHierarchyMandatory()
		{
			return isMandatoryHierarchy;
		}

		[LineNumberTable(47)]
		public virtual bool isHierarchyActive()
		{
			// The assigned check runs first, so isActive is only called on a non-null hierarchy.
			if (isHierarchyAssigned() && assignedHierarchy.isActive())
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 2, 108 })]
		public virtual void setHierarchy(IProviderMdHierarchy hierarchy)
		{
			// Replaces the assigned hierarchy without calling setDrillable, unlike the
			// constructor. Passing null clears the assignment.
			assignedHierarchy = (IMokuHierarchy)hierarchy;
		}

		public virtual IMokuHierarchy getHierarchy()
		{
			return assignedHierarchy;
		}

		// No due date is kept: this getter always returns null, and setHierarchyDueDate discards
		// its argument.
		public virtual global::java.util.Date getHierarchyDueDate()
		{
			return null;
		}

		public virtual void setHierarchyDueDate(global::java.util.Date dueDate)
		{
		}

		[LineNumberTable(86)]
		public virtual IMokuHierarchy getMdHierarchy(string name)
		{
			return getHierarchy(name);
		}

		[LineNumberTable(91)]
		public virtual IMokuHierarchy getMdHierarchy(string name, string version, global::java.util.Date dueDate)
		{
			// Version and due date are ignored, so the lookup is by name only.
			return getHierarchy(name);
		}

		[LineNumberTable(96)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHierarchy;>;")]
		public virtual global::java.util.List getMdHierarchies()
		{
			// Exposes the subclass's list as metadata hierarchies.
			return getMokuHierarchies();
		}

		public virtual bool isTechnicalNodeType()
		{
			return false;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;>;")]
		protected internal abstract global::java.util.List getMokuHierarchies();

		[HideFromReflection]
		public abstract void restrictToHierarchy(string hierarchyName);
	}
	/// <summary>
	/// Serves the hierarchy list given at construction as the candidates for name lookups.
	/// </summary>
	public class MokuHierarchyManagementForDrillables : AbstractMokuHierarchyManager
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;>;")]
		private global::java.util.List hierarchies;

		public MokuHierarchyManagementForDrillables(IMokuDrillableWithHierarchy drillable, global::java.util.List hierarchies, IPolyHierarchy defaultHierarchy, bool isMandatoryHierarchy) : base(drillable, defaultHierarchy, isMandatoryHierarchy)
		{
			// The list reference is stored as passed and returned unchanged by getMokuHierarchies.
			this.hierarchies = hierarchies;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;>;")]
		protected internal override global::java.util.List getMokuHierarchies()
		{
			return hierarchies;
		}

		public override void restrictToHierarchy(string hierarchyName)
		{
		}
	}
}
