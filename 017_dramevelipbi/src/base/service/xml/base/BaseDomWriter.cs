using System;

using dramevel.ip.bi.@base.parameter;
using java;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.service.xml.@base
{



/// <summary>
///*************************************************************************************************
///    Helper class to sequentially add entities into a DOM (type="text/xml" over HTTP requests)
/// </summary>
public abstract class BaseDomWriter : java.lang.Object, IDomWriter, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport
{
	public abstract void addNodeAttribute(String name, String value);
	public abstract void addElement(String name, String value);
	public abstract void setNodeValue(String value);
	public abstract void addNode(String name);
	public abstract void nodeCompleted();
	public abstract bool isApplicable(dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription od);
	public abstract void initialization(dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription od);
	public abstract dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription getObjectDescription();
	public abstract void addNode(String name, String value);
	public abstract int getNodeLevel();
	public abstract void writeXml(java.io.OutputStream outputStream, long encoding);
	public abstract void writeXml(java.io.OutputStream outputStream, long encoding, bool wrap);
	public abstract IDomReader getReader();
	public abstract IDomReader getReaderAndReset();

	/// <summary>
	/// Formats the day as YYYYMMDD in the GMT zone, for example year 987, month 3, day 7 gives
	/// "09870307". A null date gives an empty string instead of a padded value.
	/// </summary>
	private String calendarDayToString(java.util.Date calendarDay)
	{
		if (calendarDay == null)
		{
			return "";
		}
		// The GMT zone keeps the date part in step with the time part in the date-time writers,
		// which take the day's milliseconds from the raw epoch value.
		java.util.Calendar cal = java.util.Calendar.getInstance(TimeUtils.gmtTimeZone);
		cal.setTime(calendarDay);
			
		int year = cal.get(1);
		// The +1 maps the month field, which is read zero-based here, to 1..12 before it is
		// padded.
		int month = cal.get(2) + 1;
		int day = cal.get(5);

		//assemble the right ISO8601 concat implementation
		
		BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(typeof(BaseDomWriter), 6); //predicted length
				
		// The three checks together pad the year to four digits: 5 gives "0005" and 42 gives
		// "0042". Years above 9999 are written with all their digits.
		if (year <= 9)
		{
			sb.append('0');
		}
		if (year <= 99)
		{
			sb.append('0');
		}
		if (year <= 999)
		{
			sb.append('0');
		}
		sb.append(year);
		
		// Month and day are padded to two digits so the string keeps fixed positions: 3 gives
		// "03".
		if (month <= 9)
		{
			sb.append('0');
		}
		sb.append(month);

		if (day <= 9)
		{
			sb.append('0');
		}
		sb.append(day);
		
		// The builder comes from a shared pool, so it must be released here and not used after
		// this call.
		return sb.resolveAndRelease();
	}

	/// <summary>
	/// Convert the specified timeSpan into a time duration string representation
	/// </summary>
	/// <param name="timeSpan"> the time in milliseconds  </param>
	/// <returns> a string representation of the time duration. </returns>
	private String timeSpanToString(long timeSpan)
	{
		// Zero means "no value" and gives an empty string, not "000000". The date-time writers
		// therefore give the date plus a trailing space at exact midnight.
		if (timeSpan == 0)
		{
			return "";
		}
		
		long hours = timeSpan / 1000 / 60 / 60;
		// The whole hours are removed first so that only the remaining minutes and seconds are
		// counted next.
		timeSpan -= hours*60*60*1000; // hours * 3600000
		
		long min = timeSpan / 1000 / 60;
		timeSpan -= min*60*1000; // min * 60000
		
		long sec = timeSpan / 1000;
		
		//assemble the right ISO8601 concat implementation
		BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(typeof(BaseDomWriter), 6); //predicted length
		
		//same as before with Calendar
		if (hours <= 9)
		{
			sb.append('0');
		}
		sb.append(hours);
		
		if (min <= 9)
		{
			sb.append('0');
		}
		sb.append(min);
		
		if (sec <= 9)
		{
			sb.append('0');
		}
		sb.append(sec);
		
		return sb.resolveAndRelease();
	}

	/// <summary>
	/// Add the specified parameterList to the current node as parameter nodes
	/// </summary>
	///  <param name="parameterList"> the parameter list to add </param>
	///  <param name="sorted"> whether or not the parameters should be sorted </param>
	///  <param name="xmlStringNotation"> whether or not the parameters should use
	///                              the XML formatting for Strings </param>
	public void addParameterList(IParameterList parameterList, bool sorted, bool xmlStringNotation)
	{
		
		string[] parameterNames = parameterList.getNames();
		if (sorted)
		{
			// Sorting only changes the order of names. The indices under each name keep the order
			// that getIndices returns.
			java.util.Arrays.sort(parameterNames);
		}
		foreach (String name in parameterNames)
		{
			
			int[] indexArray = parameterList.getIndices(name);
			for (int i = 0, length = indexArray.Length; i < length; i++)
			{
				// In XML string notation every node is called "param" and carries the name as an
				// attribute. Otherwise the parameter name itself is used as the element name.
				if (xmlStringNotation)
				{
					addNode("param");
					addNodeAttribute("name", name);
				}
				else
				{
					addNode(name);
				}
				int index = indexArray[i];
				IParameter parameter = parameterList.getParameter(name, index);
				String parameterValue = parameter.getValue();
				// A null value writes neither a "path" nor a "value" attribute.
				if (parameterValue != null)
				{
					if (parameter.isPathValue())
					{
						addNodeAttribute("path", parameterValue);
					}
					else
					{
						addNodeAttribute("value", parameterValue);
					}
				}
				ModificationType modificationType = parameter.getModificationType();
				// MERGE is treated as the default and is left out. Any other modification type is
				// written using its ToString form.
				if (modificationType != ModificationType.MERGE)
				{
					addNodeAttribute("modification_type", modificationType.ToString());
				}
				// Index 0 is treated as the default and is left out, so only further occurrences
				// of a name carry an "index" attribute.
				if (index != 0)
				{
					addNodeAttribute("index", java.lang.Integer.ToString(index));
				}
				if (parameter.hasChildren())
				{
					IParameterList childList = parameter.getChildList();
					// Empty child lists are skipped, so a parameter whose children are all gone is
					// written as a leaf.
					if (!childList.isEmpty())
					{
						addParameterList(childList, sorted, xmlStringNotation);
					}
				}
				// This closes the node opened above. The child nodes were already closed inside
				// the recursive call.
				nodeCompleted();
			}
		}
	}

	/// <summary>
	/// Add the specified parameter to the current node as a parameter node
	/// </summary>
	///  <param name="parameter"> the parameter to add </param>
	///  <param name="sorted"> whether or not child parameters should be sorted </param>
	///  <param name="xmlStringNotation"> whether or not the parameter should use
	///                              the XML formatting for Strings </param>
	public void addParameter(IParameter parameter, bool sorted, bool xmlStringNotation)
	{
		String name = parameter.getName();
		if (xmlStringNotation)
		{
			addNode("param");
			addNodeAttribute("name", name);
		}
		else
		{
			addNode(name);
		}
		String parameterValue = parameter.getValue();
		if (parameter.isPathValue())
		{
			addNodeAttribute("path", parameterValue);
		}
		else
		{
			addNodeAttribute("value", parameterValue);
		}
		ModificationType modificationType = parameter.getModificationType();
		if (modificationType != ModificationType.MERGE)
		{
			addNodeAttribute("modification_type", modificationType.ToString());
		}
		if (parameter.hasChildren())
		{
			IParameterList childList = parameter.getChildList();
			if (!childList.isEmpty())
			{
				addParameterList(childList, sorted, xmlStringNotation);
			}
		}
		// This must balance the addNode call above. Otherwise later nodes would be nested under
		// this parameter.
		nodeCompleted();
	}

	/// <summary>
	/// Add a provider specific node attribute, assuming that the last added element has not yet
	/// been completed.
	/// <br/>
	/// Internally, the specified <tt>value</tt> will be converted into its string representation
	/// and added to the underlying XML DOM accordingly.
	/// <br/>
	/// This is a convenience method for {@link #addNodeAttribute(String, String)}
	/// 
	/// </summary>
	///  <param name="name">  the name of the attribute </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	/// <seealso cref= #addNodeAttribute(String, String) </seealso>
	///  <param name="value">  the value
	/// 
	/// </param>
	public void addNodeAttribute(String name, long value)
	{
		addNodeAttribute(name, java.lang.Long.ToString(value));
	}

	public void addNodeAttribute(String name, double value)
	{
		addNodeAttribute(name, java.lang.Double.ToString(value));
	}

	/// <summary>
	/// Add a provider specific node attribute including its value, resolved as a date string.
	/// 
	/// </summary>
	///  <param name="name">  the name of the attribute </param>
	///  <param name="calendarDay">  the date to write (YYYYMMDD).
	/// 
	///                     Null values are also allowed and will result in an empty value. </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	/// <seealso cref= #addNodeAttribute(String, String) </seealso>
	public void addNodeAttributeCalendarDay(String name, java.util.Date calendarDay)
	{
		addNodeAttribute(name, calendarDayToString(calendarDay));
	}

	/// <summary>
	/// Add a provider specific node attribut including its value, resolved as time string.
	/// 
	/// </summary>
	///  <param name="name">  the name of the attribute </param>
	///  <param name="timeSpan">  the number of milliseconds
	/// 
	///                     0 is allowed and will result in an empty value. </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	/// <seealso cref= #addNodeAttribute(String, String) </seealso>
	public void addNodeAttributeTimeSpan(String name, long timeSpan)
	{
		addNodeAttribute(name, timeSpanToString(timeSpan));
	}

	/// <summary>
	/// Add a provider specific node attribute including its value, resolved as date+time string.
	/// 
	/// </summary>
	///  <param name="name">  the name of the attribute </param>
	///  <param name="dateTime">  any Date object.
	///                     Null values are also allowed and will result in an empty
	///                     value. </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	/// <seealso cref= #addNodeAttribute(String, String) </seealso>
	public void addNodeAttributeDateTime(String name, java.util.Date dateTime)
	{
		// A null date is handled here because the time part reads dateTime.getTime() and could not
		// take null.
		if (dateTime == null)
		{
			addNodeAttribute(name, "");
		}
		else
		{
			// The remainder modulo 86400000 ms is the time of day counted from GMT midnight, which
			// matches the GMT date part. The two parts are joined by one space, for example
			// "09870307 142530".
			addNodeAttribute(name, calendarDayToString(dateTime) + " " + timeSpanToString(((dateTime.getTime() % (60 * 60 * 24 * 1000)) + (60 * 60 * 24 * 1000)) % (60 * 60 * 24 * 1000)));
		}
	}

	/// <summary>
	/// Sets the value of the most recently added node ( {@link #addNode(String)} or
	/// {@link #addNode(String, String)}).
	/// 
	/// </summary>
	///  <param name="value"> the node's value
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	public void setNodeValue(long value)
	{
		setNodeValue(java.lang.Long.ToString(value));
	}

	public void setNodeValue(double value)
	{
		setNodeValue(java.lang.Double.ToString(value));
	}

	/// <summary>
	/// Sets the value of the most recently added node ( {@link #addNode(String)} or
	/// {@link #addNode(String, String)}), expecting the provided object to be a Date instance.
	/// 
	/// </summary>
	///  <param name="value">  the date to write (YYYYMMDD); null results in an empty value. </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	public void setNodeValueCalendarDay(java.util.Date value)
	{
		setNodeValue(calendarDayToString(value));
	}

	/// <summary>
	/// Sets the value of the most recently added node ( {@link #addNode(String)} or
	/// {@link #addNode(String, String)}), expecting the provided object to be a long timespan instance
	/// (representing a time span in milliseconds).
	/// 
	/// </summary>
	///  <param name="value"> a value containing a time span in long format.
	///              0 is allowed and will result in an empty value. </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	public void setNodeValueTimeSpan(long value)
	{
		setNodeValue(timeSpanToString(value));
	}

	/// <summary>
	/// Sets the value of the most recently added node ( {@link #addNode(String)} or
	/// {@link #addNode(String, String)}), expecting the provided object to be a Date instance.
	/// 
	/// </summary>
	///  <param name="value">  any Date object.
	///                     Null values are also allowed and will result in an empty
	///                     value.
	/// 
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	public void setNodeValueDateTime(java.util.Date value)
	{
		if (value == null)
		{
			setNodeValue("");
		}
		else
		{
			// This builds the same date-time format as addNodeAttributeDateTime: the date, one
			// space, then HHmmss.
			setNodeValue(calendarDayToString(value) + " " + timeSpanToString(((value.getTime() % (60 * 60 * 24 * 1000)) + (60 * 60 * 24 * 1000)) % (60 * 60 * 24 * 1000)));
		}
	}

	/// <summary>
	/// Add an element within the most recently added node, using its value as a specific XML
	/// element type.
	/// <br/>
	/// Internally, this actually adds a subnode to the last added node and set the subnode
	/// value specified accordingly; the subnode is also declared as completed before this call.
	/// 
	/// </summary>
	///  <param name="name">  the name of the element </param>
	///  <param name="value">  the value
	/// 
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	/// <seealso cref= #addElement(String, bool) </seealso>
	public void addElement(String name, long value)
	{
		addElement(name, java.lang.Long.ToString(value));
	}

	public void addElement(String name, double value)
	{
		addElement(name, java.lang.Double.ToString(value));
	}

	/// <summary>
	/// Add an element within the most recently added node, using its value as a specific XML
	/// element type.
	/// <br/>
	/// Internally, this actually adds a subnode to the last added node and set the subnode
	/// value specified accordingly; the subnode is also declared as completed before this call.
	/// 
	/// </summary>
	///  <param name="name">  the name of the element </param>
	///  <param name="value">  the date to write (YYYYMMDD).
	/// 
	///                     Null values are also allowed and will result in an empty value.
	/// 
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	/// <seealso cref= #addElement(String, long) </seealso>
	/// <seealso cref= #addElement(String, bool) </seealso>
	public void addElementCalendarDay(String name, java.util.Date value)
	{
		addElement(name, calendarDayToString(value));
	}

	/// <summary>
	/// Add an element within the most recently added node, using its value as a specific XML
	/// element type.
	/// <br/>
	/// Internally, this actually adds a subnode to the last added node and set the subnode
	/// value specified accordingly; the subnode is also declared as completed before this call.
	/// 
	/// </summary>
	///  <param name="name">  the name of the element </param>
	///  <param name="timeSpan">  the time span in milliseconds, written as HHmmss.
	/// 
	///                     0 is allowed and will result in an empty value.
	/// 
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	/// <seealso cref= #addElement(String, long) </seealso>
	/// <seealso cref= #addElement(String, bool) </seealso>
	public void addElementTimeSpan(String name, long timeSpan)
	{
		addElement(name, timeSpanToString(timeSpan));
	}

	/// <summary>
	/// Add an element within the most recently added node, using its value as a specific XML
	/// element type.
	/// <br/>
	/// Internally, this actually adds a subnode to the last added node and set the subnode
	/// value specified accordingly; the subnode is also declared as completed before this call.
	/// 
	/// </summary>
	///  <param name="name">  the name of the element </param>
	///  <param name="dateTime">  any Date object.
	///                     Null values are also allowed and will result in an empty
	///                     value. </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	/// <seealso cref= #addElement(String, long) </seealso>
	/// <seealso cref= #addElement(String, bool) </seealso>
	public void addElementDateTime(String name, java.util.Date dateTime)
	{
		if (dateTime == null)
		{
			addElement(name, "");
		}
		else
		{
			// This builds the same date-time format as addNodeAttributeDateTime: the date, one
			// space, then HHmmss.
			addElement(name, calendarDayToString(dateTime) + " " + timeSpanToString(((dateTime.getTime() % (60 * 60 * 24 * 1000)) + (60 * 60 * 24 * 1000)) % (60 * 60 * 24 * 1000)));
		}
	}

	/// <summary>
	/// Add an element within the most recently added node, using its value as a specific XML
	/// element type.
	/// <br/>
	/// Internally, this actually adds a subnode to the last added node and set the subnode
	/// value specified accordingly; the subnode is also declared as completed before this call.
	/// 
	/// </summary>
	///  <param name="name">  the name of the element </param>
	///  <param name="value">  any boolean value
	/// 
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	/// <seealso cref= #addElement(String, long) </seealso>
	public void addElement(String name, bool value)
	{
		// The value is always written as lowercase "true" or "false".
		if (value)
		{
			addElement(name, "true");
		}
		else
		{
			addElement(name, "false");
		}
	}

	/// <summary>
	/// Add a node attribute with the string representation of the boolean value.
	/// </summary>
	///  <param name="name">  the attribute name </param>
	///  <param name="value">  any boolean value
	/// 
	/// </param>
	///  <exception cref="IllegalStateException"> if XML DOM writing is already completed and writeXml(..) has been called. </exception>
	///  <exception cref="IllegalStateException"> if no node has been added before this method call. </exception>
	/// <seealso cref= #addNode(String) </seealso>
	/// <seealso cref= #addNode(String, String) </seealso>
	/// <seealso cref= #addNodeAttribute(String, String) </seealso>
	public void addNodeAttribute(String name, bool value)
	{
		if (value)
		{
			addNodeAttribute(name, "true");
		}
		else
		{
			addNodeAttribute(name, "false");
		}
	}
}

}
