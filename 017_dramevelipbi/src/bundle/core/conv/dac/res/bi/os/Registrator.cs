/*
 * Registers nothing: initialize is empty, and the constructor only passes the activator to
 * RegistratorBase.
 */
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.core.conv.dac.res.bi.os
{
	public class Registrator : RegistratorBase {

		public Registrator(IActivatorBase activatorBase) : base(activatorBase) {
		}

		public override void initialize() {
		}
	}
}
