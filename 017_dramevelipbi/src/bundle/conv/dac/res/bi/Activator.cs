/*
 * Serves as the bundle activator identified by its package-style key. It supplies its generated
 * properties through its own registrator and can print its version from the command line.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.conv.dac.res.bi
{
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.conv.dac.res.bi";

		[LineNumberTable(12)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return KEY;
		}

		[LineNumberTable(new byte[]
		{
			159, 170, 107
		})]
		public static void main(string[] args)
		{
			// Prints version information for a new activator instance, using the command-line
			// arguments.
			dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 114, 102
		})]
		protected internal override java.util.Properties readGeneratedProperties()
		{
			// The registrator is registered with this activator and initialized before its
			// properties are read, so the returned properties reflect the initialized state.
			dramevel.ip.bi.@base.bundle.IRegistratorBase registratorBase = registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
