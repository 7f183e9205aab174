/*
 * Keeps parameter lists keyed by namespace string in a HashMap that is created on the first
 * setCustomParameters call. A lookup of an unknown namespace, or any lookup before the first set,
 * returns a new empty list from ParameterFactory that is not stored. Edits to that list are kept
 * only if it is passed back through setCustomParameters.
 */
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.@base;

namespace dramevel.ip.bi.bics.dataaccess.@base.impl
{
	public class CustomParameterContainer : java.lang.Object, ICustomParameterContainerBase, ICustomParameterContainer
	{
		private java.util.Map customParameters;

		public CustomParameterContainer()
		{
		}

		public virtual IParameterList getCustomParameters(string @namespace)
		{
			IParameterList parameterList = null;
			if (customParameters != null)
			{
				parameterList = (IParameterList)customParameters.get(@namespace);
			}
			if (parameterList == null)
			{
				parameterList = ParameterFactory.createParameterList();
			}
			return parameterList;
		}

		public virtual void setCustomParameters(string @namespace, IParameterList parameterList)
		{
			if (customParameters == null)
			{
				customParameters = new java.util.HashMap();
			}
			customParameters.put(@namespace, parameterList);
		}

		public virtual string[] getCustomParameterNamespaces()
		{
			if (customParameters == null)
			{
				return new string[0];
			}
			// Names come out in HashMap iteration order, which is unspecified, so callers should
			// not rely on any sorting.
			int count = customParameters.keySet().size();
			string[] array = new string[count];
			java.util.Iterator iterator = customParameters.keySet().iterator();
			for (int i = 0; i < count; i++)
			{
				array[i] = (string)iterator.next();
			}
			return array;
		}

		public virtual ICustomParameterContainerBase getCustomParameterContainer()
		{
			return this;
		}

		/// <summary>
		/// Returns the live map itself, or null if nothing has ever been set.
		/// </summary>
		public virtual java.util.Map getCustomParameters()
		{
			return customParameters;
		}
	}
}
