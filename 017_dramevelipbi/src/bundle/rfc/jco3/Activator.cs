/*
 * Activator for the dramevel.ip.bi.bundle.rfc.jco3 bundle: getKey returns that key,
 * readGeneratedProperties registers and initializes a Registrator to obtain properties, and main
 * prints version information through the base class.
 */
using System;
namespace dramevel.ip.bi.bundle.rfc.jco3 {
	public class Activator:dramevel.ip.bi.@base.bundle.impl.ActivatorBase {
		public Activator() {
		}
		
		protected internal override java.util.Properties readGeneratedProperties() {
			dramevel.ip.bi.@base.bundle.IRegistratorBase r;
			r = this.registerOwnRegistrator(new Registrator(this));
			r.initialize();
			return r.getProperties();
		}
		
		public static void main(string[] args) {
			dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new Activator(), args);
		}
		private const string KEY = "dramevel.ip.bi.bundle.rfc.jco3";

		public override string getKey() {
			return KEY;
		}
	}
}
