/*
 * A paging type plus an integer paging step count, each with its own getter and setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributePagingType
	{
		PagingType getPagingType();

		void setPagingType(PagingType pt);

		void setPagingStepCount(int i);

		int getPagingStepCount();
	}
}
