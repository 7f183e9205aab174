/*
 * Records which member of one structure a query view exception concerns (the source) and,
 * optionally, a target that is either one member or all members of that structure. Each setter,
 * except setMember given null, first asks the owning exception whether it may change and throws
 * BicsBaseRuntimeException("UnsupportedOperation") if not; when the requested state differs from
 * the current one it updates the fields and calls exception.setChanged, otherwise it does nothing.
 * Reading the target through isTargetAllMembers or getTargetMember throws the same exception while
 * no target is set. getTargetMembers resolves the target into an array, caches it in targetMembers
 * and hands out copies.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext", "dramevel.ip.bi.base.service.xml.IStateDomWriter" })]
	public class QvStructureContext : dramevel.ip.bi.@base.service.session.impl.AbstractSessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		// Null means the context covers all members of the structure; isAllMembers reports exactly
		// that.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember sourceMember;

		// False means no target; when true, a null targetMember means the target is all members.
		private bool useTarget;

		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember targetMember;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private QvException exception;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure structure;

		// Cached result of getTargetMembers; null means not yet resolved. setMember, setAllMembers
		// and both target setters reset it.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[] targetMembers;

		[LineNumberTable(new byte[]
		{
			62, 112, 149, 107, 103, 103, 139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetTarget()
		{
			if (!exception.isChangeable())
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Only a set target is cleared; targetMembers is left as is, but getTargetMembers
			// returns null while no target is set, and the next target setter clears it.
			if (useTarget)
			{
				useTarget = false;
				targetMember = null;
				exception.setChanged();
			}
		}

		public virtual bool hasTarget()
		{
			return useTarget;
		}

		[LineNumberTable(new byte[] { 101, 107, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTargetAllMembers()
		{
			if (!useTarget)
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Reached only with a target set; a null member at that point means all members.
			if (targetMember == null)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 160, 72, 107, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember getTargetMember()
		{
			if (!useTarget)
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			return targetMember;
		}

		// Takes its session anchor from the exception, so the context belongs to the same session;
		// it starts covering all members with no target.
		[LineNumberTable(new byte[]
		{
			159, 181, 238, 49, 135, 135, 231, 76, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal QvStructureContext(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException qvException, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure structure) : base(qvException.getSessionAnchor())
		{
			sourceMember = null;
			useTarget = false;
			targetMember = null;
			exception = qvException;
			this.structure = structure;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure getStructure()
		{
			return structure;
		}

		[LineNumberTable(new byte[]
		{
			7, 112, 149, 107, 103, 103, 139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAllMembers()
		{
			if (!exception.isChangeable())
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Already all members means nothing changes and setChanged is not called.
			if (sourceMember != null)
			{
				sourceMember = null;
				targetMembers = null;
				exception.setChanged();
			}
		}

		public virtual bool isAllMembers()
		{
			if (sourceMember == null)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			30, 102, 161, 112, 181, 118, 181, 124, 103, 103,
			139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember member)
		{
			// A null member is ignored, even on an exception that could not be changed;
			// setAllMembers is the way back to all members.
			if (member == null)
			{
				return;
			}
			if (!exception.isChangeable())
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// The member must belong to this structure, compared with Equals on its
			// characteristic.
			if (!structure.Equals(member.getCharacteristic()))
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Changing the source also clears the cached target list.
			if (sourceMember == null || !sourceMember.Equals(member))
			{
				sourceMember = member;
				targetMembers = null;
				exception.setChanged();
			}
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember getMember()
		{
			return sourceMember;
		}

		[LineNumberTable(new byte[]
		{
			85, 112, 149, 118, 103, 103, 103, 139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTargetAllMembers()
		{
			if (!exception.isChangeable())
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Runs unless the target is already all members, e.g. after setTargetMember(m) it
			// switches to all members and drops m.
			if (!useTarget || targetMember != null)
			{
				useTarget = true;
				targetMember = null;
				targetMembers = null;
				exception.setChanged();
			}
		}

		[LineNumberTable(new byte[]
		{
			112, 102, 112, 149, 113, 149, 119, 103, 103, 103,
			139, 133, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTargetMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember member)
		{
			// Null is passed to resetTarget, which removes the target altogether rather than
			// selecting all members.
			if (member != null)
			{
				if (!exception.isChangeable())
				{
					dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
					throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
				}
				// Compares the member's characteristic with the structure by reference.
				if (structure != member.getCharacteristic())
				{
					dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
					throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation"));
				}
				// The current member is also compared by reference, so an equal but distinct
				// member object still counts as a change.
				if (!useTarget || targetMember != member)
				{
					useTarget = true;
					targetMember = member;
					targetMembers = null;
					exception.setChanged();
				}
			}
			else
			{
				resetTarget();
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 84, 107, 130, 107, 145, 107, 117, 101, 159,
			2
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[] getTargetMembers()
		{
			// Returns null without a target. Example: target M gives [M]; target all members over
			// a structure with members A, B and C gives [A, B, C].
			if (!hasTarget())
			{
				return null;
			}
			if (targetMembers != null)
			{
				// Copies are returned so callers cannot alter the cached array.
				return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[])java.lang.Object.instancehelper_clone(targetMembers);
			}
			if (!isTargetAllMembers())
			{
				targetMembers = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[1] { getTargetMember() };
			}
			else
			{
				// The all-members case needs the structure to also be an
				// IInfoObjectMemberAccessor; otherwise the cast throws.
				targetMembers = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[])(object[])((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)structure).getMembers().toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[0]);
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember[])java.lang.Object.instancehelper_clone(targetMembers);
		}

		[LineNumberTable(new byte[] { 160, 103, 118, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			// A new serializer is obtained from the factory on every call, bound to this object's
			// session anchor.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			stateDomSerializer.serializeQvStructureContext(this, domWriter, mode);
		}

		[LineNumberTable(226)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString(this, 5L);
		}
	}
}
