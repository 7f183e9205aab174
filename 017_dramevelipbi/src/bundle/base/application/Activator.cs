/*
 * Activator for the application bundle. It names the bundle key, prints version information when
 * run directly, loads generated properties through its own registrator, and keeps the query view
 * state editor factory in the shared container.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.util;
using dramevel.ip.bi.bundle.@base.application;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.stateeditor.api;

namespace dramevel.ip.bi.bundle.@base.application
{
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.base.application";

		[LineNumberTable(14)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return "dramevel.ip.bi.bundle.base.application";
		}

		[LineNumberTable(new byte[]
		{
			159, 172, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[]
		{
			159, 177, 109, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// Registers a new Registrator bound to this activator, initializes it, and only then
			// returns its properties.
			IRegistratorBase registratorBase = registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}

		[LineNumberTable(new byte[]
		{
			159, 187, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void setFactory(IQueryViewStateEditorFactory factory)
		{
			// setFactory and unsetFactory both lock this activator, so a set and an unset on the
			// same activator do not interleave.
			QueryViewStateEditorFactoryContainer.INSTANCE.setFactory(factory);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]
		{
			3, 112, 139
		})]
		public virtual void unsetFactory(IQueryViewStateEditorFactory factory)
		{
			// Compares references: the container is cleared only when it still holds this exact
			// factory. Unsetting an older factory after a newer one was set therefore leaves the
			// newer one in place.
			if ((object)QueryViewStateEditorFactoryContainer.INSTANCE.getFactory() == factory)
			{
				QueryViewStateEditorFactoryContainer.INSTANCE.setFactory(null);
			}
		}
	}
}
