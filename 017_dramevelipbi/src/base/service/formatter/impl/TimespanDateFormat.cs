namespace dramevel.ip.bi.@base.service.formatter.impl
{
	
	using SimpleDateFormat = java.text.SimpleDateFormat;
	
	sealed class TimespanDateFormat : SimpleDateFormat
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override java.util.Date parse(string text, java.text.ParsePosition pos)
		{
			// Only the formatting direction is supported, so any parse call fails.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}
		internal TimespanFormatter outerInstance;
		
		private const long serialVersionUID = 4533770675151423762L;
		
		internal TimespanDateFormat(TimespanFormatter outerInstance, string arg0, java.util.Locale arg1):base(arg0, arg1)
		{
			this.outerInstance = outerInstance;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override java.lang.StringBuffer format(java.util.Date d, java.lang.StringBuffer sb, java.text.FieldPosition pf)
		{
			if (d == null || d.getTime() == 0)
			{
				if (outerInstance.emptyDateTime == null)
				{
					outerInstance.emptyDateTime = outerInstance.timeMask;
					// Only the letters s, m, H and h are replaced.
					outerInstance.emptyDateTime = java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(outerInstance.emptyDateTime, 's', '0'), 'm', '0'), 'H', '0'), 'h', '0');
				}
				return new java.lang.StringBuffer(outerInstance.emptyDateTime);
			}
			long time = d.getTime();
			// Spans under one day, between -86,399,999 and -1 ms, only need the sign handled, so
			// the absolute value is formatted and "-" is put in front.
			if (time < 0 && time > - 86400000)
			{
				java.lang.StringBuffer timespan = base.format(new java.util.Date(- time), sb, pf);
				timespan.insert(0, "-");
				return timespan;
			}
			if (time >= 86400000 || time <= - 86400000)
			{
				int sign = time >= 0?0:1;
				if (sign != 0)
				{
					time = - time;
				}
				
				long hours = time / 3600000;
				long minutes = time % 3600000 / (long) 60000;
				long seconds = time % (long) 60000 / (long) 1000;
				long ms = time % (long) 1000;
				// The hour field will show this value, so it is moved down while it equals the
				// minutes, seconds or ms. That way the indexOf below finds the hour and not
				// another field. For example, 25 h 23 min gives 22.
				long min = 23;
				if (seconds == min || minutes == min || ms == min)
				{
					min--;
				}
				if (seconds == min || minutes == min || ms == min)
				{
					min--;
				}
				if (seconds == min || minutes == min || ms == min)
				{
					min--;
				}
				// For example, 90,061,001 ms gives 25 h 1 min 1 s 1 ms. Adding (23 - 25) *
				// 3,600,000 gives 82,861,001, which formats as 23:01:01.001.
				time += (min - hours) * 3600000;
				java.lang.StringBuffer timespan = base.format(new java.util.Date(time), sb, pf);
				int idx = java.lang.String.instancehelper_indexOf(timespan.ToString(), java.lang.Long.ToString(min));
				if (idx >= 0)
				{
					timespan.replace(idx, idx + 2, this.outerInstance.integerFormatter.format(hours));
				}
				if (sign != 0)
				{
					timespan.insert(0, "-");
				}
				return timespan;
			}
			else
			{
				return base.format(d, sb, pf);
			}
		}
	}
}
