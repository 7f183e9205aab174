/*
 * Key pairing a statistic handle type with a number, for use in hashed collections; set fills both
 * fields, and equals and hashCode rely on them being set first.
 */
using System;

namespace dramevel.ip.bi.@base.application.statistic.impl
{
/**
 * Internal StatisticHandleKey
 */
public class StatisticHandleKey: java.lang.Object
{
    // internal interface
    internal StatisticHandleType type;
    internal int number;

    public StatisticHandleKey()
	{
    }

    internal virtual void set(StatisticHandleType type, int number)
	{
        this.number = number;
        this.type = type;
    }

    public override bool equals(object obj)
	{
        if (obj is StatisticHandleKey)
		{
            StatisticHandleKey key = (StatisticHandleKey)obj;
            // The type is compared by reference, so keys match only when they hold the same type
            // instance.
            if (this.number == key.number && (object)this.type == (object)key.type)
			{
                return true;
            }
            else
			{
                return false;
            }
        }
        return false;
    }

    public override int hashCode()
	{
        // A type hash of 3 and a number of 5 give 3 << 12 = 12288, plus 5 = 12293; a null type
        // throws here.
        return (this.type.hashCode() << 12) + this.number;
    }
}
}
