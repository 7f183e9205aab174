/*
 * Describes a hierarchy level before its hierarchy is known. It keeps an id, a text and a
 * text-node flag, and turns into a concrete level once newHierarchyLevel is given the hierarchy.
 */
using System;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using MokuModelledLevel = dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledLevel;
	using IPolyHierarchyLevel = dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel;
	using IPolyIdentifiable = dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable;

	public class MokuLevelCandidate : global::java.lang.Object, IPolyHierarchyLevel, IPolyIdentifiable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuLevelCandidate(string id, string text, bool isTextNode) : base()
		{
			int textNode_ = isTextNode ? 1 : 0;

			this.id = id;

			this.text = text;

			this.isTextNode = textNode_ != 0;
		}

		/// <summary>
		/// Modelled hierarchies are checked first, then parent-child ones, and each gets a level
		/// built from the id, text and hierarchy. Only when neither applies does the text-node flag
		/// choose between MokuLevelNodeTypeText and MokuLevelNodeType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuLevel newHierarchyLevel(IMokuHierarchy hierarchy)
		{
			if (hierarchy.isModelled())
			{
				return new MokuModelledLevel(id, text, hierarchy);
			}

			else
			{
				if (hierarchy.isParentChild())
				{
					return new MokuLevelParentChild(id, text, hierarchy);
				}

				else
				{
					if (isTextNode)
					{
						return new MokuLevelNodeTypeText(id, text, hierarchy);
					}

					else
					{
						return new MokuLevelNodeType(id, text, hierarchy);
					}
				}
			}
		}

		public virtual string getId()
		{
			return id;
		}

		private string id;

		private string text;

		private bool isTextNode;
	}

}
