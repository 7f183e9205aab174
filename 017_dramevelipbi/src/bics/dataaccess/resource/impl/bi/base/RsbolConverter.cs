/*
 * Translates between RSBOLAP integer and letter codes and the BICS Presentation and ValueType
 * constants. It also converts between packed integer dates (yyyymmdd) or time spans (hhmmss) and
 * java.util.Date or millisecond values. Every method is static and shares only the GMT time zone,
 * so calendar results do not depend on the machine's default zone. The date and time span helpers
 * come in inverse pairs. The presentation bit list is built on the single-presentation mapping,
 * with one bit per RSBOLAP code plus a flag that records whether a key came first.
 */
using System ;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
using ProviderInfoObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject;



// Converter methods between RSBOLAP and BICS constants. Also some RSBOLAP <-> BICS date and time types are handled here.

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
	public abstract class RsbolConverter:java.lang.Object
	{
		/// <summary>
		/// Equals 1&lt;&lt;29, which lies above the bits that MAX_PRESENTATION_BITS scans, so the
		/// flag is never read back as a presentation code.
		/// </summary>
		internal const int KEY_FIRST_PRESENTATION_BIT = 536870912;

		internal const int MAX_PRESENTATION_BITS = 28;
		
		/// <summary>
		/// Keeps the calendar day of date and replaces hour, minute and second with the time of day
		/// in time, given in milliseconds. For example, 45296000 ms becomes 45296 s, which gives
		/// hour 12, minute 2096/60 = 34 and second 56. The milliseconds of date are left unchanged.
		/// </summary>
		public static java.util.Date getDate(java.util.Date date,long time)
		{
			if(object.ReferenceEquals(date,null)) return null;
			java.util.Calendar calender = java.util.Calendar.getInstance(gmtTimeZone);
			calender.setTime(date);
			time=time/1000;
			// Calendar fields 11, 12 and 13 are HOUR_OF_DAY, MINUTE and SECOND.
			calender.set(11,(int)time/3600);
			calender.set(12,(int)(time%3600)/60);
			calender.set(13,(int)(time%60));
			
			return calender.getTime();
		}
		
		public static java.util.Date intToDate(int intValue)
		{
			// Zero means no date, and dateToInt produces 0 for null in the same way.
			if(intValue==0) return null;
			
			// The value is read as yyyymmdd: the last two digits are the day, the next two are the
			// month, and the rest is the year.
			int day=intValue%100;
			int month=(intValue%10000-day)/100;
			int year=(intValue-100*month-day)/10000;
			
			java.util.Calendar calender = java.util.Calendar.getInstance(gmtTimeZone);
			// Calendar months start at 0, so the month is reduced by one. Field 14 (MILLISECOND)
			// is cleared because getInstance starts from the current time, and the result would
			// otherwise carry its milliseconds.
			calender.set(year,month-1,day,0,0,0);calender.set(14,0);
			return calender.getTime();
		}
		
		/// <summary>
		/// Reads the value as hhmmss and returns milliseconds. For example, 13045 gives 1 h, 30 min
		/// and 45 s, which is 5445 s or 5445000 ms.
		/// </summary>
		public static long intToTimeSpan(int intValue)
		{
			int hours=intValue/10000;
			int minutes=(intValue-hours*10000)/100;
			int seconds=intValue%100;
			return ((hours*60+minutes)*60+seconds)*1000L;
		}
		
		public static Presentation PresentationRsbolToBics(int presentation)
		{
			   switch(presentation)
			    {
			      case 5:
			           return Presentation.TEXT;     
			     case 8:                
			           return Presentation.LONG_TEXT;     
			     case 7:                
			           return Presentation.MIDDLE_TEXT;     
			     case 6:                
			           return Presentation.SHORT_TEXT;     
			    case 0:                
			           return Presentation.KEY;     
			     case 2:                   
			           return Presentation.DISPLAY_KEY;     
			     case 3:                
			           return Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT;     
			     case 1:                  
			           return Presentation.KEY_NOT_COMPOUND;     
			     case 4:                
			           return Presentation.DISPLAY_KEY_NOT_COMPOUND;             
			     // Any code without a case, including 9 to 27 from the bit list, falls back to
			     // KEY.
			     default:
			           return Presentation.KEY;     
			    }   

		}
		
		public static int PresentationBicsToRsbol(Presentation presentation)
		{
			// The checks compare by reference, so only the shared Presentation constants match.
			// Any other value, including null, falls through to code 2, which is the DISPLAY_KEY
			// code.
			if(object.ReferenceEquals(presentation,Presentation.TEXT)) { return 5; }
			if(object.ReferenceEquals(presentation,Presentation.LONG_TEXT)) { return 8; }
			if(object.ReferenceEquals(presentation,Presentation.MIDDLE_TEXT)) { return 7; }
			if(object.ReferenceEquals(presentation,Presentation.SHORT_TEXT)) { return 6; }
			if(object.ReferenceEquals(presentation,Presentation.KEY)) { return 0;}
			if(object.ReferenceEquals(presentation,Presentation.DISPLAY_KEY)) { return 2; }
			if(object.ReferenceEquals(presentation,Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)) { return 3; }
			if(object.ReferenceEquals(presentation,Presentation.KEY_NOT_COMPOUND)) { return 1; }
			if(object.ReferenceEquals(presentation,Presentation.DISPLAY_KEY_NOT_COMPOUND)) { return 4; }
			return 2;
				
		}
		
		public static java.util.Date stringToDateBegin(string dateString)
		{
			// Expects "yyyy-mm-dd". Null or a string shorter than ten characters yields null, and
			// Integer.parseInt throws if a part is not numeric.
			if(object.ReferenceEquals(dateString,null)||dateString.Length<10) return null;
			string[] dateParts=dateString.Split('-');
			int year=java.lang.Integer.parseInt(dateParts[0]);
			int month=java.lang.Integer.parseInt(dateParts[1]);
			int day=java.lang.Integer.parseInt(dateParts[2]);
			// The all-zero date is treated as no date.
			if(year==0&&month==0&&day==0) return null;
			java.util.Calendar calender = java.util.Calendar.getInstance(gmtTimeZone);
			// Sets the start of the day, 00:00:00.000 GMT.
			calender.set(year,month-1,day,0,0,0);
			calender.set(14,0); 
			return calender.getTime();   
		}
		
		
		
		/// <summary>
		/// Parses like stringToDateBegin but returns the last instant of that day in GMT.
		/// </summary>
		public static java.util.Date stringToDateEnd(string dateString)
		{
			if(object.ReferenceEquals(dateString,null)||dateString.Length<10) return null;
			string[] dateParts=dateString.Split('-');
			int year=java.lang.Integer.parseInt(dateParts[0]);
			int month=java.lang.Integer.parseInt(dateParts[1]);
			int day=java.lang.Integer.parseInt(dateParts[2]);
			if(year==0&&month==0&&day==0) return null;
			java.util.Calendar calender = java.util.Calendar.getInstance(gmtTimeZone);
			calender.set(year,month-1,day);
			// Each field is set to its calendar maximum, which gives 23:59:59.999.
			calender.set(11,calender.getMaximum(11));
			calender.set(12,calender.getMaximum(12)); 
			calender.set(13,calender.getMaximum(13)); 
			calender.set(14,calender.getMaximum(14));            
			return calender.getTime();              
		}
		
		public static int PresentationBicsToRsbolBitList(java.util.Collection presentations)
		{
			return PresentationBicsToRsbolBitList(presentations,null);
		}
		
		/// <summary>
		/// Sets bit 1&lt;&lt;code for each presentation. If the first presentation is a key
		/// presentation, it also sets KEY_FIRST_PRESENTATION_BIT. For example, [KEY, TEXT] gives
		/// 536870912 | 1 | 32 = 536870945, and an empty collection gives 0.
		/// </summary>
		public static int PresentationBicsToRsbolBitList(java.util.Collection presentations,ProviderInfoObject infoObject)
		{
			int val=0;
			java.util.Iterator iterator=presentations.iterator();
			bool isFirst=true;
			while(iterator.hasNext())
			{
				Presentation presentation=(Presentation)iterator.next();
				if(isFirst)
				{
					isFirst=false;
					// The key-first test uses the presentation as given, before any simplification
					// by infoObject.
					if(presentation.isKeyPresentation()) val=val | KEY_FIRST_PRESENTATION_BIT;
				}
				if(!object.ReferenceEquals(null,infoObject)) presentation=infoObject.simplifyPresentation(presentation);
				int presVal=1<<PresentationBicsToRsbol(presentation);
				val=val | presVal;
			}
			return val;
		}
		
		/// <summary>
		/// Scans the low 28 bits from code 0 upwards. With the key-first flag set, presentations
		/// are appended in ascending code order; without it, each one is inserted at the front,
		/// which reverses the order. For example, 536870945 gives [KEY, TEXT], while 33 gives
		/// [TEXT, KEY].
		/// </summary>
		public static java.util.List RsbolBitListToPresentationBics(int bitList)
		{
			java.util.List resList=new java.util.ArrayList();
			bool isKeyPresentationFirst=((bitList & KEY_FIRST_PRESENTATION_BIT)==0?false:true);
			for(int i=0;i<MAX_PRESENTATION_BITS;i++)
			{
				if((bitList & 1)!=0)
				{
					Presentation presentation=PresentationRsbolToBics(i);
					if(isKeyPresentationFirst) resList.add(presentation);
					else resList.add(0,presentation);
				}
				bitList>>=1;
			}
			return resList;
		}
		
		/// <summary>
		/// Maps a one-letter RSBOLAP type code to a ValueType and returns null for an unknown
		/// letter. A null argument throws because Equals is called on it.
		/// </summary>
		public static ValueType mwkzToValueType(string mwkz)
		{
			if (mwkz.Equals("C") == true) return ValueType.INTEGER;
			if (mwkz.Equals("W") == true) return ValueType.DOUBLE;
			if (mwkz.Equals("M") == true) return ValueType.DOUBLE;
			if (mwkz.Equals("P") == true) return ValueType.DOUBLE;
			if (mwkz.Equals("Q") == true) return ValueType.DOUBLE;
			if (mwkz.Equals("%") == true) return ValueType.PERCENT;
			if (mwkz.Equals("F") == true) return ValueType.DOUBLE;
			// date
			if (mwkz.Equals("D") == true) return ValueType.CALENDAR_DAY;
			// timespan
			if (mwkz.Equals("T") == true) return ValueType.TIMESPAN;
			if (mwkz.Equals("S") == true) return ValueType.DOUBLE;
			if (mwkz.Equals("*") == true) return ValueType.DOUBLE;
			if (mwkz.Equals("A") == true) return ValueType.STRING;
			if (mwkz.Equals("Z") == true) return ValueType.STRING;
			return null;
		}
		
		/// <summary>
		/// Inverse of intToDate. It reads year, month (fields 1 and 2, with month starting at 0)
		/// and day of month (field 5) in GMT and packs them as yyyymmdd, so null gives 0.
		/// </summary>
		public static int dateToInt(java.util.Date date)
		{
			if(object.ReferenceEquals(date,null)) return 0;
			java.util.Calendar calender = java.util.Calendar.getInstance(gmtTimeZone);
			calender.setTime(date);
			int year=calender.get(1);
			int month=calender.get(2);
			int day=calender.get(5);
			return year*10000+(month+1)*100+day;
		}
		
		/// <summary>
		/// Decodes the value exactly as intToDate does but returns epoch milliseconds, with 0 for
		/// 0.
		/// </summary>
		public static long intToDateInMillis(int intValue)
		{
			if(intValue==0) return 0;
			int day=intValue%100;
			int month=(intValue%10000-day)/100;
			int year=(intValue-100*month-day)/10000;
			java.util.Calendar calender = java.util.Calendar.getInstance(gmtTimeZone);
			calender.set(year,month-1,day,0,0,0);calender.set(14,0);
			return calender.getTimeInMillis();
		}
		
		/// <summary>
		/// Inverse of intToTimeSpan. The variable millis holds whole seconds, so spans under one
		/// second give 0 and the sub-second rest is dropped. For example, 5445000 gives 5445 s,
		/// then 90 min, which is 1 h and 30 min, plus 45 s, so the result is 13045.
		/// </summary>
		public static int timeSpanToInt(long timeSpan)
		{
			if(timeSpan==0) return 0;
			long millis=timeSpan/1000;
			if(millis==0) return 0;
			long minutes=millis/60;
			long hours=minutes/60;
			minutes=minutes%60;
			millis=millis%60;
			return (int)(hours*10000+minutes*100+millis);
		}
		
		/// <summary>
		/// Compares by reference against the shared constants. INTEGER, null and any other value
		/// give 1.
		/// </summary>
		public static int valueTypeToInt(ValueType valueType)
		{
			if(object.ReferenceEquals(valueType,ValueType.CALENDAR_DAY)) return 5;
			if(object.ReferenceEquals(valueType,ValueType.TIMESPAN)) return 6;
			if(object.ReferenceEquals(valueType,ValueType.PERCENT)) return 3;
			if(object.ReferenceEquals(valueType,ValueType.DOUBLE)) return 2;
			if(object.ReferenceEquals(valueType,ValueType.STRING)) return 7;
			else return 1;
		}
		
		/// <summary>
		/// Reverses valueTypeToInt except for code 1 and unknown codes, which come back as DOUBLE
		/// rather than INTEGER.
		/// </summary>
		public static ValueType intToValueTypeToInt(int rsbolap)
		{
		   if(rsbolap==5) return ValueType.CALENDAR_DAY;
		   else if(rsbolap==6) return ValueType.TIMESPAN;
		   else if(rsbolap==3) return ValueType.PERCENT;
		   else if(rsbolap==2) return ValueType.DOUBLE;
		   else if(rsbolap==7) return ValueType.STRING;
		   return ValueType.DOUBLE;
		}
		
		/// <summary>
		/// A single shared GMT zone for every calendar built here, so day boundaries in the packed
		/// dates never shift with the local zone.
		/// </summary>
		private static java.util.TimeZone gmtTimeZone = java.util.TimeZone.getTimeZone("GMT");
		
	}
}
