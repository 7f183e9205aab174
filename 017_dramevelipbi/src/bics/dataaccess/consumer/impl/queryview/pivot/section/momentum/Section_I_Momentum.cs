/*
 * Holds the title states for one pivot-table section built from an axis's dynamic attributes.
 * Subclasses fill m_titleStatesCore in init(). Callers read the states through getTitleStatesCore
 * or getTitleStatesNewLines, passing false to get an anchor-free copy. That copy is built on the
 * first such request and cached, and it is not rebuilt if the full array is later replaced.
 * Outside code sets and reads two flags for master data and metadata documents. isFilled depends
 * on init having produced the core array.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum"})]
	public abstract class Section_I_Momentum : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum
	{
		// Source of the axis data, set once by the constructor and read by subclasses while
		// building title states.
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes m_dataset;
		// Settings taken from the dataset when the section is constructed.
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings m_settings;
		private bool m_hasMasterdataDocuments;
		private bool m_hasMetadataDocuments;
		// Full new-line title states, anchors included; getTitleStatesNewLines returns null while
		// this is null.
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] m_titleStatesNewLines;
		// Cached anchor-free copy of m_titleStatesNewLines, built on the first call with
		// includeAnchors false.
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] m_titleStatesNewLines_noAnchors;
		// Full core title states, anchors included, assigned by a subclass's init; null before
		// that.
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] m_titleStatesCore;
		// Cached anchor-free copy of m_titleStatesCore; stays null until getTitleStatesCore(false)
		// is first called while core states exist.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] m_titleStatesCore_noAnchors;
		// Subclasses build the title states here; isFilled and the core getter need this to have
		// run.
		public abstract void  init();
		// Returns null when no core states exist yet, the full array when anchors are wanted, and
		// the cached anchor-free copy otherwise. Example: core [anchor, A, B] gives [A, B] for
		// false, and every later call returns that same array object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 100, 163, 107, 130, 102, 135, 107, 146})]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] getTitleStatesCore(bool includeAnchors)
		{
			int _includeAnchors = (includeAnchors) ? 1 : 0;
			if (m_titleStatesCore == null)
			{
				return null;
			}
			if (_includeAnchors != 0)
			{
				return m_titleStatesCore;
			}
			// build the array without anchors once
			if (m_titleStatesCore_noAnchors == null)
			{
				m_titleStatesCore_noAnchors = extractNoAnchors(m_titleStatesCore);
			}
			return m_titleStatesCore_noAnchors;
		}
		// Keeps the input order and drops each state whose type reports isAnchor. A null input
		// yields null, and an input of only anchors yields an empty array.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 70, 107, 130, 102, 113, 113, 9, 232, 69})]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] extractNoAnchors(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] states)
		{
			if (states == null)
			{
				return null;
			}
			global::java.util.ArrayList coreArray = new global::java.util.ArrayList();
			{
				var source = states;
				int len = source.Length;
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState t;
				for (int i = 0; i < len; i++)
				{
					t = source[i];
					if (!t.getType().isAnchor())
					{
						((global::java.util.List) coreArray).add(t);
					}
				}
			}
			// The zero-length array only fixes the element type; toArray allocates a new array of
			// the right size.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] b = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[0];
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[]) ((global::java.util.List) coreArray).toArray((object[]) b);
		}
		// Reads the settings from the dataset immediately, so the dataset must not be null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{29, 104, 103, 108})]
		public Section_I_Momentum(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes dataset) : base()
		{
			this.m_dataset = dataset;
			this.m_settings = dataset.getSettings();
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes getDataset()
		{
			return this.m_dataset;
		}
		public virtual void  setHasMasterdataDocuments(bool hasDocuments)
		{
			int _hasDocuments = (hasDocuments) ? 1 : 0;
			this.m_hasMasterdataDocuments = _hasDocuments != 0;
		}
		public virtual bool hasMasterdataDocuments()
		{
			return this.m_hasMasterdataDocuments;
		}
		public virtual bool hasMetadataDocuments()
		{
			return this.m_hasMetadataDocuments;
		}
		public virtual void  setHasMetadataDocuments(bool hasDocuments)
		{
			int _hasDocuments = (hasDocuments) ? 1 : 0;
			this.m_hasMetadataDocuments = _hasDocuments != 0;
		}
		// True when the full core array, anchors included, has at least one entry; the array must
		// exist, since a null array cannot be measured.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort) 152)]
		public bool isFilled()
		{
			if (getTitleStatesCore(true).Length > 0)
			{
				return true;
			}
			return false;
		}
		// Same pattern as getTitleStatesCore, applied to the new-line states with their own cache.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 103, 99, 107, 130, 102, 135, 107, 146})]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] getTitleStatesNewLines(bool includeAnchors)
		{
			int _includeAnchors = (includeAnchors) ? 1 : 0;
			if (m_titleStatesNewLines == null)
			{
				return null;
			}
			if (_includeAnchors != 0)
			{
				// include anchors
				return m_titleStatesNewLines;
			}
			// build the array without anchors once
			if (m_titleStatesNewLines_noAnchors == null)
			{
				m_titleStatesNewLines_noAnchors = extractNoAnchors(m_titleStatesNewLines);
			}
			return m_titleStatesNewLines_noAnchors;
		}
		// Delegates to the dataset, so a section prints as its axis data.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[IKVM.Attributes.LineNumberTable((ushort) 198)]
		public override string ToString()
		{
			return m_dataset.ToString();
		}
	}
}
