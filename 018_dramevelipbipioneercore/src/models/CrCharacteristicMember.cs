/*
 * Wraps a BICS characteristic member, obtained by casting the inherited BicsObject, as a model
 * node. It builds a reference key from the owning characteristic's key plus the member name. Undo
 * and redo work by swapping the member selector's state XML. A static check tells whether a member
 * is a result (total) member, and a nested iterator walks members from tuple elements or from a
 * list.
 */
using System;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.models
{
	[Serializable]
	public class CrCharacteristicMember : CrBicsBase
	{
		/// <summary>
		/// Two modes, picked by which constructor ran: with tuple elements it delegates and maps
		/// each element to its characteristic member, otherwise it steps through the list with a
		/// cursor.
		/// </summary>
		private class MemberIterator : Iterator
		{
			private Iterator pPeerTupleElements;

			private List pMembersList;

			private int pCursor;

			public MemberIterator(Iterator iPeerTupleElements)
			{
				pPeerTupleElements = iPeerTupleElements;
				pCursor = 0;
			}

			/// <summary>
			/// Leaves pPeerTupleElements null, which is what sends hasNext and next into list mode;
			/// pCursor keeps its default of 0.
			/// </summary>
			public MemberIterator(List iMembersList)
			{
				pMembersList = iMembersList;
			}

			public bool hasNext()
			{
				if (pPeerTupleElements != null)
				{
					return pPeerTupleElements.hasNext();
				}
				// With three members, cursors 0 to 2 give true and 3 gives false.
				return pCursor < pMembersList.size();
			}

			public object next()
			{
				if (pPeerTupleElements != null)
				{
					IRsAxisTupleElement iRsAxisTupleElement = (IRsAxisTupleElement)pPeerTupleElements.next();
					return iRsAxisTupleElement.getCharacteristicMember();
				}
				// In list mode, calling next past the end returns null instead of throwing.
				object result = null;
				if (hasNext())
				{
					result = pMembersList.get(pCursor);
					pCursor++;
				}
				return result;
			}

			public void remove()
			{
				throw new NotSupportedException();
			}
		}

		protected ICrCharacteristic mCrCharacteristic;

		public ICharacteristicMember CharacteristicMember
		{
			get
			{
				return (ICharacteristicMember)BicsObject;
			}
		}

		public override string RefKey
		{
			get
			{
				// A characteristic key "X" and member name "M" give "X&&M"; mCrCharacteristic must
				// be set and castable to ICoModelPasteable.
				return ((ICoModelPasteable)mCrCharacteristic).RefKey + "&&" + CharacteristicMember.getName();
			}
		}

		public ICrCharacteristic CrCharacteristic
		{
			get
			{
				return mCrCharacteristic;
			}
			set
			{
				mCrCharacteristic = value;
			}
		}

		/// <summary>
		/// Saves the current selector state into the redo buffer before applying the undo buffer,
		/// since reversing the order would save the restored state; without a member or selector it
		/// returns false and leaves iRedoBuffer unchanged.
		/// </summary>
		public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
		{
			bool result = false;
			if (CharacteristicMember != null)
			{
				ISelector selector = CharacteristicMember.getSelector();
				if (selector != null)
				{
					iRedoBuffer = ((IStateSerializer)selector).getStateXml(0L);
					((IStateSerializer)selector).setStateByXml(iUndoBuffer);
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Mirror of Undo: the current state goes to the undo buffer first, then the redo state is
		/// applied.
		/// </summary>
		public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
		{
			bool result = false;
			if (CharacteristicMember != null)
			{
				ISelector selector = CharacteristicMember.getSelector();
				if (selector != null)
				{
					iUndoBuffer = ((IStateSerializer)selector).getStateXml(0L);
					((IStateSerializer)selector).setStateByXml(iRedoBuffer);
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true only for a non-null wrapper whose member type equals MemberType.RESULT; any
		/// null along the way gives false.
		/// </summary>
		public static bool IsTotalMember(CrCharacteristicMember iMember)
		{
			bool result = false;
			if (iMember != null && iMember.CharacteristicMember != null && iMember.CharacteristicMember.getType().Equals(MemberType.RESULT))
			{
				result = true;
			}
			return result;
		}
	}
}
