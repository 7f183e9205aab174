/*
 * Creates parameter objects and parameter lists behind the IParameterFactory interface. Each
 * createParameter overload builds a new Parameter and fills any argument it does not take with a
 * fixed default, so callers pick the overload that matches the value type (string, bool, int or
 * double) and whether a modification type or path flag is needed. Lists are made in one of two
 * ways: a plain constructor call, or the shared ObjectFactoryService when a session anchor is
 * given.
 */
using java;
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parameter.impl;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.parameter
{
    [Implements(new string[] { "dramevel.ip.bi.base.parameter.IParameterFactory" })]
    public class DefaultParameterFactory : java.lang.Object, IParameterFactory 
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(8)]
        public DefaultParameterFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 44, 139 })]
        public virtual IParameterList createParameterList()
        {
            // ParameterList.ctj is called before the list is built; keep this order if the method
            // is changed.
            ParameterList.ctj();
            ParameterList result;
            result = new ParameterList();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(14)]
        public virtual IParameter createParameter(string name)
        {
            // Passes an empty string, not null, as the value, so the result matches
            // createParameter(name, "").
            return new Parameter(name, "");
        }

        [LineNumberTable(22)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter createParameter(string name, string value)
        {
            return new Parameter(name, value);
        }

        [LineNumberTable(30)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter createParameter(string name, string value, ModificationType modificationType)
        {
            // isPathValue is fixed to false here; use the four-argument overload to mark a value
            // as a path value.
            return new Parameter(name, value, modificationType, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(38)]
        public virtual IParameter createParameter(string name, string value, ModificationType modificationType, bool isPathValue)
        {
            return new Parameter(name, value, modificationType, isPathValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(46)]
        public virtual IParameter createParameter(string name, bool value)
        {
            return new Parameter(name, value);
        }

        [LineNumberTable(54)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameter createParameter(string name, bool value, ModificationType modificationType)
        {
            return new Parameter(name, value, modificationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(62)]
        public virtual IParameter createParameter(string name, int value)
        {
            return new Parameter(name, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(70)]
        public virtual IParameter createParameter(string name, int value, ModificationType modificationType)
        {
            return new Parameter(name, value, modificationType);
        }

        // The double overloads follow the same pattern as the int and bool ones.
        public virtual IParameter createParameter(string name, double value)
        {
            return new Parameter(name, value);
        }

        public virtual IParameter createParameter(string name, double value, ModificationType modificationType)
        {
            return new Parameter(name, value, modificationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(106)]
        public virtual IParameterList createParameterList(ISessionAnchor sessionAnchor)
        {
            // Unlike the parameterless overload, the instance comes from ObjectFactoryService for
            // the given session anchor and the ParameterList class, so the object factory decides
            // what is returned; the cast throws if that object is not an IParameterList.
            return (IParameterList)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParameterList).TypeHandle));
        }
    }
}
