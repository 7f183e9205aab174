/*
 * Passes the activator to RegistratorBase in the constructor and does nothing in initialize.
 */
using java;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl;
using dramevel.ip.bi.@base.bundle;

namespace dramevel.ip.bi.bundle.@base
{

	public class Registrator : RegistratorBase
	{

		public Registrator(IActivatorBase activatorBase) : base(activatorBase)
		{
		}

		public override void initialize()
		{
		}

	}

}
