/*
 * Activates the shared BICS core bundle. It identifies itself by a fixed key, can print its
 * version from the command line, and obtains its generated properties from a Registrator that is
 * registered and initialized first.
 */
using System;
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.bundle;
using dramevel.ip.bi.bundle.core.bics.shared;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.core.bics.shared
{
	using RegistratorBase = dramevel.ip.bi.@base.bundle.impl.RegistratorBase;

	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
        private const string KEY = "dramevel.ip.bi.bundle.core.bics.shared";

		        public override string getKey()
		{
			return KEY;
		}

		         public new static void main(string[] args)
		{
			printVersion(new Activator(), args);
		}

		 protected internal override Properties readGeneratedProperties()
		{
			// The registrator is registered, then initialized, and only then are its properties
			// read.
			IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}

}
