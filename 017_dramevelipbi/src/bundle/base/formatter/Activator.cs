/*
 * Starts the bundle identified by the namespace string in KEY, which getKey returns. main prints
 * version details through ActivatorBase. readGeneratedProperties takes its properties from a
 * Registrator that it registers with this activator.
 */
namespace dramevel.ip.bi.bundle.@base.formatter
{
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.base.formatter";
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)12)]
		public Activator()
			: base()
		{
			// empty
		}

		public override string getKey()
		{
			return KEY;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 170, 107 })]
		public static void main(string[] args)
		{
			// A new Activator is passed to ActivatorBase.printVersion along with the command-line
			// arguments.
			global::dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new global::dramevel.ip.bi.bundle.@base.formatter.Activator(), args);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 175, 109, 102 })]
		protected internal override global::java.util.Properties readGeneratedProperties()
		{
			// The registrator is built with this activator, registered through
			// registerOwnRegistrator, and initialized before its properties are read. The returned
			// properties are the registrator's own; none are assembled here.
			global::dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = registerOwnRegistrator(new dramevel.ip.bi.bundle.@base.formatter.Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}
}
