/*
 * Provides the top-level "Roles" node of the object services tree, reporting the roles node type
 * and roles master view. Everything else comes from BWOsProviderTopLevel, except that history
 * entries are refused and node lookups drop the expand id.
 */
using java.util;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes {

	/**
	 * The most Top Node for a BICS API used for "Roles"
	 */
	public class BWOsProviderRoles : BWOsProviderTopLevel, IOsProviderNode {

		/**
		 *
		 * @param application
		 * @param rfcProxy
		 */
		public BWOsProviderRoles(IApplicationBase application, IRfcProxy rfcProxy) : base(application, rfcProxy) {
		}

		public override OsNodeType getType() {
			return OsNodeTypeTopLevel.SYS_ROLES_TOPLEVEL;
		}

		public override OsMasterView getMasterView() {
			return OsMasterView.ROLES;
		}

		/**
		 * @throws IllegalAccessError
		 */
		public override void addToHistory() {
			// Adding this node to history always fails with IllegalAccessError, so callers must
			// not rely on history for roles.
			throw new java.lang.IllegalAccessError();
		}

		protected internal override bool hasRootNodeWithInitialCall() {
			return true;
		}

		protected internal override List getNodes(OsNodeType objectType, OsMasterView objectView,
				OsMasterDisplayMode displayMode, string expandNodeId) {

			// The caller's expandNodeId is replaced by an empty string, so it never changes which
			// nodes the base class returns.
			return base.getNodes(objectType, objectView, displayMode, "");
		}

	}
}
