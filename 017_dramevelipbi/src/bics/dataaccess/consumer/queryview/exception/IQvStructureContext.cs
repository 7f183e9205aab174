/*
 * Records, for one structure, which members an exception context covers and an optional target.
 * Each side is either all members or a single member, set through paired setters, and hasTarget
 * and resetTarget manage whether a target is present.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception
{
	[Implements(new string[] { "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
	public interface IQvStructureContext : global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure getStructure();

		bool isAllMembers();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember getMember();

		bool hasTarget();

		bool isTargetAllMembers();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember getTargetMember();

		void resetTarget();

		void setTargetAllMembers();

		void setTargetMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iqsm);

		void setAllMembers();

		void setMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iqsm);
	}
}
