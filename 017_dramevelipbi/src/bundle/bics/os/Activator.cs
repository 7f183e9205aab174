/*
 * Bundle activator that identifies itself with a fixed key and builds its generated properties by
 * registering and then initializing its own Registrator.
 */
using System;
using System.Runtime.CompilerServices;
using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;

namespace dramevel.ip.bi.bundle.bics.os
{
	using ActivatorBase = dramevel.ip.bi.@base.bundle.impl.ActivatorBase;

	using IActivator = dramevel.ip.bi.@base.bundle.IActivatorBase;

	using IRegistratorBase = dramevel.ip.bi.@base.bundle.IRegistratorBase;

	/// <summary>
	/// Activator of the bundle for analytical data consumption.
	/// </summary>
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.bics.os";

		public Activator()
		{
		}

		/// <seealso cref="IActivator.getKey()"/>
		public override string getKey()
		{
			return KEY;
		}

		public static void main(string[] args)
		{
			// Prints version information for a new activator, passing the command-line arguments
			// along.
			printVersion(new Activator(), args);
		}

		protected internal override java.util.Properties readGeneratedProperties()
		{
			// The registrator is registered first, initialized second, and only then asked for its
			// properties.
			IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}
}
