/*
 * Keeps a registry shared by every caller that ties each object type name to the name of the class
 * that registered it, and hands out ObjectType values that pair the name with an optional
 * description class. create checks and updates the shared types map before it builds an instance
 * through the private constructor. The createServiceDescription overloads turn an instance into an
 * IObjectDescription: either a DefaultObjectDescription or a reflectively built instance of the
 * stored class. The session-aware overloads also run setupObjectDescription with the caller's
 * anchor.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess
{
	public sealed class ObjectType
		: global::java.lang.Object
	{
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private string name = null;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private global::java.lang.Class objectDescriptionClass = null;

		/// <summary>
		/// These zero-length arrays make getConstructor and newInstance select and call the public
		/// no-argument constructor without allocating a new array on each call.
		/// </summary>
		private static global::java.lang.Class[] EMPTY_CLASS_ARRAY = new global::java.lang.Class[(int)0];

		private static object[] EMPTY_OBJECT_ARRAY = new object[(int)0];

		/// <summary>
		/// Maps each type name to its hosting class name, or to the string "null" when no hosting
		/// class was given. Hashtable rejects null keys, so a null name fails at get or put.
		/// </summary>
		private static global::java.util.Map types = new global::java.util.Hashtable();

		public string getName()
		{
			return this.name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			97, 106, 194, 177, 127, 8, 191, 10,
			191, 3
		})]
		public static ObjectType create(string name, global::java.lang.Class objectTypeHostingClass, global::java.lang.Class objectDescriptionClass)
		{
			ObjectType result;
			if (ObjectType.types == null)
			{
				result = null;
			}
			else
			{
				string hostName = (string)ObjectType.types.get(name);
				// A name may be registered again only from the same hosting class name. Example:
				// create("A", X, d) followed by create("A", X, d) passes and returns a second,
				// distinct ObjectType; a later create("A", Y, d) reaches the throw. Two calls with
				// a null hosting class both compare as "null" and pass.
				if (hostName != null && !global::java.lang.String.instancehelper_equals((objectTypeHostingClass != null) ? objectTypeHostingClass.getName() : "null", hostName))
				{
					BIBaseRuntimeException.ne();
					throw global::java.lang.Throwable.__unmap(new BIBaseRuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectType).TypeHandle), "0001", new object[]
					{
						name
					}));
				}
				// This write comes after the check, so a rejected call leaves the existing entry
				// unchanged.
				ObjectType.types.put(name, (objectTypeHostingClass != null) ? objectTypeHostingClass.getName() : "null");
				result = new ObjectType(name, objectDescriptionClass);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			55, 107, 167, 127, 160, 81, 134, 134,
			134, 134, 134, 161
		})]
		[Obsolete]
		public IObjectDescription createServiceDescription()
		{
			// Unlike the session-aware overload, this one never calls setupObjectDescription. Any
			// of the caught reflection failures falls through to a null result.
			if (this.objectDescriptionClass == null)
			{
				return new DefaultObjectDescription(this);
			}
			try
			{
				return (IObjectDescription)this.objectDescriptionClass.getConstructor(ObjectType.EMPTY_CLASS_ARRAY).newInstance(ObjectType.EMPTY_OBJECT_ARRAY);
			}
			catch (global::java.lang.IllegalArgumentException)
			{
			}
			catch (global::java.lang.NoSuchMethodException)
			{
			}
			catch (global::java.lang.SecurityException)
			{
			}
			catch (global::java.lang.InstantiationException)
			{
			}
			catch (global::java.lang.IllegalAccessException)
			{
			}
			catch (global::java.lang.reflect.InvocationTargetException)
			{
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			15, 130, 107, 103, 133, 127, 160, 73,
			139, 134, 134, 134, 134, 225, 69, 102,
			127, 2, 101, 165
		})]
		
		public IObjectDescription createServiceDescription(ISessionAnchor sessionAnchor)
		{
			object created = null;
			if (this.objectDescriptionClass == null)
			{
				created = new DefaultObjectDescription(this);
			}
			else
			{
				try
				{
					// The stored class needs a public no-argument constructor; if construction
					// fails in one of the caught ways, created stays null.
					created = (IObjectDescriptionBase)this.objectDescriptionClass.getConstructor(ObjectType.EMPTY_CLASS_ARRAY).newInstance(ObjectType.EMPTY_OBJECT_ARRAY);
				}
				catch (global::java.lang.IllegalArgumentException)
				{
				}
				catch (global::java.lang.NoSuchMethodException)
				{
				}
				catch (global::java.lang.SecurityException)
				{
				}
				catch (global::java.lang.InstantiationException)
				{
				}
				catch (global::java.lang.IllegalAccessException)
				{
				}
				catch (global::java.lang.reflect.InvocationTargetException)
				{
				}
			}
			object forSetup = created;
			ISessionAnchor sessionAnchor2;
			IObjectDescriptionBase objectDescriptionBase;
			// Only a description that was actually created is set up with the anchor. The result
			// must implement both IObjectDescriptionBase and IObjectDescription, or an
			// IncompatibleClassChangeError is raised.
			if (forSetup != null)
			{
				sessionAnchor2 = sessionAnchor;
				objectDescriptionBase = (forSetup as IObjectDescriptionBase);
				if (forSetup as IObjectDescriptionBase == null && forSetup != null)
				{
					throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectDescriptionBase");
				}
				objectDescriptionBase.setupObjectDescription(sessionAnchor2);
			}
			else
			{
				// When nothing was created, an empty line is written and null is returned below.
				BiConsole.@out.println();
			}
			object forResult = created;
			IObjectDescription objectDescription = forResult as IObjectDescription;
			if (forResult as IObjectDescription == null && forResult != null)
			{
				throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectDescription");
			}
			return objectDescription;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public IObjectDescription createServiceDescription(ISessionBoundObject sessionBoundObject)
		{
			// The anchor is read before delegating, so a null sessionBoundObject throws here.
			return this.createServiceDescription(sessionBoundObject.getSessionAnchor());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			79, 104, 103, 103
		})]

		private ObjectType(string name, global::java.lang.Class objectDescriptionClass)
		{
			this.name = name;
			this.objectDescriptionClass = objectDescriptionClass;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		
		public override string ToString()
		{
			return this.name;
		}
	}
}
