/*
 * Keeps an object's presentations split into mandatory and optional lists, answers lookups by
 * presentation type, picks default selection and sorting presentations by priority, and builds the
 * list of presentations for a request. The constructor fills both lists once and records whether
 * any text-type presentation was supplied; nothing else changes that state. Lookups search the
 * mandatory list before the optional one, and getMokuPresentations builds a new combined list on
 * each call, mandatory entries first. A lookup for TEXT is redirected to
 * defaultTextPresentationType when that is non-null. Building a request list adds matches for the
 * asked-for values without duplicates, then appends every mandatory presentation not already
 * present.
 */
using System;
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation
{
	public class MokuPresentableOfDrillable : global::java.lang.Object, IMokuPresentable
	{
		/// <summary>
		/// Both lists keep the order the presentations had in the constructor's input, and each
		/// input presentation lands in exactly one of them.
		/// </summary>
		private global::java.util.List optionalPresentations;
		private global::java.util.List mandatoryPresentations;
		private global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType;
		/// <summary>
		/// True when the input held at least one TEXT, SHORT_TEXT, MEDIUM_TEXT or LONG_TEXT
		/// presentation; hasTextPresentation returns it unchanged.
		/// </summary>
		private bool textPresentationPresent;
		/// <summary>
		/// Partitions the input in one pass using the type's isMandatory flag. A null
		/// defaultTextPresentationType is allowed: getMokuPresentation then looks TEXT up as TEXT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MokuPresentableOfDrillable(global::java.util.List presentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType)
		{
			this.optionalPresentations = new global::java.util.LinkedList();
			this.mandatoryPresentations = new global::java.util.LinkedList();
			// Int used as a flag; any match sets it to 1, and it is turned into the boolean field
			// after the loop.
			int hasTextPresentationInSpecifiedOrder = 0;
			global::java.util.Iterator iterator = presentations.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)iterator.next();
				global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType type = presentation.getType();
				if (type.isMandatory())
				{
					this.mandatoryPresentations.add(presentation);
				}
				else
				{
					this.optionalPresentations.add(presentation);
				}
				// Types are compared by reference, so only these four exact constants count as
				// text.
				if (type == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT || type == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.SHORT_TEXT || type == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.MEDIUM_TEXT || type == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.LONG_TEXT)
				{
					hasTextPresentationInSpecifiedOrder = 1;
				}
			}
			this.defaultTextPresentationType = defaultTextPresentationType;
			this.textPresentationPresent = hasTextPresentationInSpecifiedOrder != 0;
		}
		/// <summary>
		/// The outer loop runs over the priorities, so priority order wins over list order.
		/// Example: priorities INTERNAL_ID, KEY with stored [KEY, INTERNAL_ID] returns INTERNAL_ID.
		/// Matching is by exact type with no default-text redirection; an empty priority array or
		/// no match gives null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation pickPresentationByPriority(params dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType[] prioritizedTypes)
		{
			global::java.util.List presentations = this.getMokuPresentations();
			dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType[] types = prioritizedTypes;
			int count = types.Length;
			int index = 0;
			while (index < count)
			{
				dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType prioritizedType = types[index];
				global::java.util.Iterator iterator = presentations.iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)iterator.next();
					if (presentation.getType() == prioritizedType)
					{
						return presentation;
					}
				}
				index++;
			}
			return null;
		}
		/// <summary>
		/// Each call returns a fresh ArrayList, so callers may change it without touching the
		/// stored lists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getMokuPresentations()
		{
			global::java.util.ArrayList presentations = new global::java.util.ArrayList(this.optionalPresentations.size() + this.mandatoryPresentations.size());
			presentations.addAll((global::java.util.Collection)this.mandatoryPresentations);
			presentations.addAll((global::java.util.Collection)this.optionalPresentations);
			return presentations;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getMokuPresentation(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType mokuPresentationType)
		{
			// Example: with default MEDIUM_TEXT, a request for TEXT returns the MEDIUM_TEXT
			// presentation, and a stored plain TEXT presentation is then not matched at all.
			if (mokuPresentationType == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT)
			{
				mokuPresentationType = this.defaultTextPresentationType != null ? this.defaultTextPresentationType : mokuPresentationType;
			}
			global::java.util.Iterator iterator = this.mandatoryPresentations.iterator();
			global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation;
			while (iterator.hasNext())
			{
				presentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)iterator.next();
				if (presentation.getType() == mokuPresentationType)
				{
					return presentation;
				}
			}
			iterator = this.optionalPresentations.iterator();
			while (iterator.hasNext())
			{
				presentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)iterator.next();
				if (presentation.getType() == mokuPresentationType)
				{
					return presentation;
				}
			}
			// DISPLAY_KEY falls back to a KEY presentation only from the mandatory list; an
			// optional KEY is not considered.
			if (mokuPresentationType == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY)
			{
				iterator = this.mandatoryPresentations.iterator();
				while (iterator.hasNext())
				{
					presentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)iterator.next();
					if (presentation.getType() == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY)
					{
						return presentation;
					}
				}
			}
			// Null when neither the requested type nor the fallback is found.
			return null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation()
		{
			// Selection prefers INTERNAL_ID, then KEY, then DISPLAY_KEY.
			return this.pickPresentationByPriority(new global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType[]{global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.INTERNAL_ID, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY});
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultMemberSortingPresentation()
		{
			// Sorting prefers TEXT, then DISPLAY_KEY, then KEY. TEXT here matches only the literal
			// TEXT type, because pickPresentationByPriority does not apply the default text type.
			return this.pickPresentationByPriority(new global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType[]{global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY});
		}
		protected internal virtual bool hasTextPresentation()
		{
			return this.textPresentationPresent;
		}
		public virtual global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType getDefaultTextPresentationType()
		{
			return this.defaultTextPresentationType;
		}
		/// <summary>
		/// Maps each requested value to at most one presentation and keeps the order of the
		/// request. A value with no match adds nothing, and repeated requested values add nothing
		/// twice. The initial capacity is only a size hint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getMokuPresentationsForRequest(global::java.util.List bicsPresentations)
		{
			global::java.util.ArrayList mokuPresentations = new global::java.util.ArrayList(this.optionalPresentations.size());
			global::java.util.Iterator iterator = bicsPresentations.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation bicsPresentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)iterator.next();
				// TEXT goes through getMokuPresentation so that the default text type applies; a
				// null result is skipped.
				if (bicsPresentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)
				{
					global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation mokuPresentation = this.getMokuPresentation(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT);
					if (mokuPresentation != null && !mokuPresentations.contains(mokuPresentation))
					{
						mokuPresentations.add(mokuPresentation);
					}
				}
				else
				{
					// Takes only the first presentation in mandatory-then-optional order whose
					// type maps to this value. If that one is already in the result, the search
					// stops, so a later matching presentation is never added.
					global::java.util.Iterator innerIterator = this.getMokuPresentations().iterator();
					while (innerIterator.hasNext())
					{
						global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation mokuPresentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)innerIterator.next();
						if (mokuPresentation.getType().getBicsPresentation() == bicsPresentation)
						{
							if (mokuPresentations.contains(mokuPresentation))
							{
								break;
							}
							mokuPresentations.add(mokuPresentation);
							break;
						}
					}
				}
			}
			// Mandatory presentations are appended last whether requested or not, so every result
			// contains all of them; ones already added keep their earlier position.
			iterator = this.mandatoryPresentations.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation mandatoryPresentation = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)iterator.next();
				if (!mokuPresentations.contains(mandatoryPresentation))
				{
					mokuPresentations.add(mandatoryPresentation);
				}
			}
			return mokuPresentations;
		}
	}
}
