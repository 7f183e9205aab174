/*
 * Steps through rows whose cells are Integer indexes into a shared string lookup list, and returns
 * the current row's cells as typed values. A field is turned into a column position through the
 * provider's field position map, and that cell's Integer then picks the raw text from lookupList.
 * nextRecord must succeed before any getter is called, because every getter reads the row array it
 * stores, and refreshData moves the cursor back to the first row. Number getters remove percent
 * signs and group separators and change the decimal separator to '.', while date getters parse
 * with the provider's formats and time zone.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IRecordsRefreshable" })]
    public class CSVRelationalRecords : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.relational.IRecordsRefreshable, dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords
    {
        // True while the cursor is below the row count, so an empty row list gives false on the
        // first call.
        [LineNumberTable(85)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasNextRecord()
        {
            if (index < records.size())
            {
                return true;
            }
            return false;
        }
        // Calls replaceInString to replace '%' with an empty string, turns each group separator
        // into a space, and then removes all spaces, including any that were already in the text.
        // With groupSep ',' and deciSep '.', "1,234.5%" becomes "1234.5".
        [LineNumberTable(new byte[] { 84, 146, 141, 144, 146, 112, 133, 144, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string removeSeparaters(string str)
        {
            str = dramevel.ip.bi.util.StringUtils.replaceInString(str, "%", "");
            // Group separators are removed before the decimal separator is mapped, so a '.' group
            // separator is already gone when ',' becomes '.': "1.234,5" gives "1 234,5", then
            // "1234,5", then "1234.5".
            if (deciSep != '.')
            {
                str = str.Replace(groupSep, ' ');
                str = dramevel.ip.bi.util.StringUtils.replaceInString(str, " ", "");
                str = str.Replace(deciSep, '.');
            }
            else
            {
                str = str.Replace(groupSep, ' ');
                str = dramevel.ip.bi.util.StringUtils.replaceInString(str, " ", "");
            }
            return str;
        }
        // Reads the separators, formats, time zone and field map from the provider once and keeps
        // them for the life of this object. The row and lookup lists are stored as the references
        // passed in, and index 0 makes the first nextRecord read row 0.
        [LineNumberTable(new byte[]
	{
		8, 232, 27, 235, 92, 231, 74, 103, 135, 103,
		113, 113, 113, 113, 113, 113
	}), Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVRelationalProvider;Ljava/util/List<[Ljava/lang/Integer;>;Ljava/util/List<Ljava/lang/String;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CSVRelationalRecords(CSVRelationalProvider csvRelationalProvider, java.util.List records, java.util.List lookupList)
        {
            dateString = "";
            index = 0;
            this.records = records;
            this.lookupList = lookupList;
            csvProvider = csvRelationalProvider;
            fieldPositionMap = csvProvider.getFieldPositionMap();
            groupSep = csvProvider.getGroupSep();
            deciSep = csvProvider.getDeciSep();
            supportedDateTimeFormat = csvProvider.getSupportedDateTimeFormat();
            supportedDateFormat = csvProvider.getSupportedDateFormat();
            timezone = csvProvider.getTimezone();
        }
        internal virtual CSVRelationalProvider getCsvProvider()
        {
            return csvProvider;
        }
        // Rewinds only the cursor, so content keeps the last row read until nextRecord is called
        // again.
        public virtual void refreshData()
        {
            index = 0;
        }
        // At the end of the rows it returns false and leaves content unchanged, so getters still
        // see the last row.
        [LineNumberTable(new byte[] { 40, 107, 162, 159, 10, 107, 181 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool nextRecord()
        {
            if (!hasNextRecord())
            {
                return false;
            }
            // The post-increment reads the row at the current index and then advances, so index
            // always names the next row to read.
            this.content = (java.lang.Integer[])records.get(index++);
            // A null row throws with "ContentNull" after the cursor has already moved past it.
            if (content == null)
            {
                dramevel.ip.bi.bics.dataaccess.resource.impl.@file.exceptions.BicsResourceFileRuntimeException.evm();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.@file.exceptions.BicsResourceFileRuntimeException("ContentNull"));
            }
            return true;
        }
        // The field lookup is outside the try, so an error there is not caught here.
        [LineNumberTable(new byte[] { 56, 215, 127, 101, 129 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isNullValue(dramevel.ip.bi.bics.dataaccess.provider.relational.IField field)
        {
            int contentIndex = ((java.lang.Integer)fieldPositionMap.get(field)).intValue();
            try
            {
                // A cell counts as null when its index is null or when the lookup string it points
                // to is empty.
                if (content[contentIndex] != null && !"".Equals(lookupList.get(content[contentIndex].intValue())))
                {
                    return false;
                }
                return true;
            }
            catch (java.lang.Exception)
            {
                return false;
            }
        }
        // Takes two steps, field to column and then cell index to lookup text, and strips
        // separators before parsing. With groupSep '.' and deciSep ',', "1.234,5" gives 1234.5.
        [LineNumberTable(new byte[] { 77, 119, 126, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDouble(dramevel.ip.bi.bics.dataaccess.provider.relational.IField field)
        {
            int contentIndex = ((java.lang.Integer)fieldPositionMap.get(field)).intValue();
            string value = (string)lookupList.get(content[contentIndex].intValue());
            value = removeSeparaters(value);
            return java.lang.Double.parseDouble(value);
        }
        // Uses the same cleanup as getDouble, so "50%" gives 50, but parseInt rejects any decimal
        // point left after cleanup, so "12,0" with deciSep ',' becomes "12.0" and throws.
        [LineNumberTable(new byte[] { 104, 119, 126, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getInt(dramevel.ip.bi.bics.dataaccess.provider.relational.IField field)
        {
            int contentIndex = ((java.lang.Integer)fieldPositionMap.get(field)).intValue();
            string value = (string)lookupList.get(content[contentIndex].intValue());
            value = removeSeparaters(value);
            return java.lang.Integer.parseInt(value);
        }
        // DATE_TIME fields are parsed as date-time text with an optional zone suffix, and every
        // other type is parsed with the date format. Any failure in either branch returns null
        // instead of throwing.
        [LineNumberTable(new byte[]
	{
		116, 151, 176, 127, 4, 145, 191, 5, 191, 66,
		151, 157, 156, 127, 7, 191, 98, 150, 157, 191,
		61, 150, 157, 159, 61, 191, 61, 159, 3, 124,
		223, 7, 223, 91, 118, 125, 191, 61, 118, 125,
		191, 61, 127, 61, 129, 194, 127, 4, 115, 116,
		114, 127, 46, 97
	})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Date getDate(dramevel.ip.bi.bics.dataaccess.provider.relational.IField field)
        {
            int contentIndex = ((java.lang.Integer)fieldPositionMap.get(field)).intValue();
            if (field.getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
            {
                try
                {
                    dateString = (string)lookupList.get(content[contentIndex].intValue());
                    // Only the date-time branch trims, so the date branch parses the text exactly
                    // as it is stored.
                    dateString = java.lang.String.instancehelper_trim(dateString);
                    // Text of 17 or 19 characters is taken as having no zone suffix and is parsed
                    // with the shared format.
                    if (dateString.Length == 17 || dateString.Length == 19)
                    {
                        return supportedDateTimeFormat.parse(dateString);
                    }
                    // With a space at position 19, the zone ID starts at 20. Otherwise it is
                    // assumed to start at 18.
                    if (dateString.IndexOf(' ') == 19)
                    {
                        // This is a reference comparison with the provider's zone object, while
                        // the position-18 branch below uses Equals.
                        if ((object)java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 20)) == (object)timezone)
                        {
                            return supportedDateTimeFormat.parse(dateString);
                        }
                        if (java.lang.String.instancehelper_substring(dateString, 20).Equals("GMT"))
                        {
                            // The format is cloned before its zone is set, so the shared format's
                            // zone stays unchanged for later calls. The clone is kept in a field
                            // that the next call overwrites.
                            this.localCopyOfDateTimeFormat = (java.text.SimpleDateFormat)supportedDateTimeFormat.Clone();
                            this.localCopyOfDateTimeFormat.setTimeZone(java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 20)));
                            return localCopyOfDateTimeFormat.parse(dateString);
                        }
                        // TimeZone.getTimeZone returns GMT for IDs it does not recognize, so an
                        // unrecognized suffix is parsed with the shared format unchanged.
                        if (java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 20)).getID().Equals("GMT"))
                        {
                            return supportedDateTimeFormat.parse(dateString);
                        }
                        this.localCopyOfDateTimeFormat = (java.text.SimpleDateFormat)supportedDateTimeFormat.Clone();
                        this.localCopyOfDateTimeFormat.setTimeZone(java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 20)));
                        return localCopyOfDateTimeFormat.parse(dateString);
                    }
                    else
                    {
                        if (java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 18)).Equals(timezone))
                        {
                            return supportedDateTimeFormat.parse(dateString);
                        }
                        if (java.lang.String.instancehelper_substring(dateString, 18).Equals("GMT"))
                        {
                            this.localCopyOfDateTimeFormat = (java.text.SimpleDateFormat)supportedDateTimeFormat.Clone();
                            this.localCopyOfDateTimeFormat.setTimeZone(java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 18)));
                            return localCopyOfDateTimeFormat.parse(dateString);
                        }
                        if (java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 18)).getID().Equals("GMT"))
                        {
                            return supportedDateTimeFormat.parse(dateString);
                        }
                        this.localCopyOfDateTimeFormat = (java.text.SimpleDateFormat)supportedDateTimeFormat.Clone();
                        this.localCopyOfDateTimeFormat.setTimeZone(java.util.TimeZone.getTimeZone(java.lang.String.instancehelper_substring(dateString, 18)));
                        return localCopyOfDateTimeFormat.parse(dateString);
                    }
                }
                catch (java.lang.Exception)
                {
                }
                return null;
            }
            try
            {
                dateString = (string)lookupList.get(content[contentIndex].intValue());
                // The parsed instant is shifted by the provider zone's offset at that instant.
                // With an offset of 3,600,000 ms, the result is one hour later than the parsed
                // value.
                java.util.Date date = supportedDateFormat.parse(dateString);
                int dstOffset = timezone.getOffset(date.getTime());
                java.util.Date correctDate = new java.util.Date(date.getTime() + (long)dstOffset);
                return correctDate;
            }
            catch (java.lang.Exception)
            {
            }
            return null;
        }
        // Reads fixed positions hh:mm:ss as characters 0–1, 3–4 and 6–7 and does not check the
        // characters between them. "01:02:03" gives 3,600,000 + 120,000 + 3,000 = 3,723,000 ms.
        // Text shorter than 8 characters throws.
        [LineNumberTable(new byte[] { 160, 136, 99, 151, 127, 6, 144, 127, 6, 144, 127, 6, 112 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getTimeSpan(dramevel.ip.bi.bics.dataaccess.provider.relational.IField field)
        {
            long result = 0L;
            int contentIndex = ((java.lang.Integer)fieldPositionMap.get(field)).intValue();
            string hours = java.lang.String.instancehelper_substring((string)lookupList.get(content[contentIndex].intValue()), 0, 2);
            result += (long)java.lang.Integer.parseInt(hours) * 3600000L;
            string minutes = java.lang.String.instancehelper_substring((string)lookupList.get(content[contentIndex].intValue()), 3, 5);
            result += (long)java.lang.Integer.parseInt(minutes) * 60000L;
            string seconds = java.lang.String.instancehelper_substring((string)lookupList.get(content[contentIndex].intValue()), 6, 8);
            result += (long)java.lang.Integer.parseInt(seconds) * 1000L;
            return result;
        }
        // Unlike the other getters, it checks for a missing row and throws IllegalStateException
        // if nextRecord has not yet returned a row. The field lookup still happens before that
        // check.
        [LineNumberTable(new byte[] { 160, 153, 151, 107, 176 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getString(dramevel.ip.bi.bics.dataaccess.provider.relational.IField field)
        {
            int contentIndex = ((java.lang.Integer)fieldPositionMap.get(field)).intValue();
            if (content == null)
            {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException("no content exists"));
            }
            return (string)lookupList.get(content[contentIndex].intValue());
        }
        // Holds the raw text of the most recent date cell read, and each getDate call overwrites
        // it.
        private string dateString;

        // Cursor holding the position of the next row nextRecord will read.
        protected internal int index;

        // Rows as Integer arrays, where each element is a position in lookupValues.
        internal java.util.List recordRows;

        // The strings that the row cells point to by index.
        internal java.util.List lookupValues;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private CSVRelationalProvider csvProvider;

        // Maps a field to its column position in each row array.
        internal java.util.Map fieldPositions;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private char groupSep;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private char deciSep;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.text.SimpleDateFormat supportedDateTimeFormat;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.text.SimpleDateFormat supportedDateFormat;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.TimeZone timezone;

        // The current row, set by nextRecord and read by every getter.
        private java.lang.Integer[] content;

        // Per-call copy of the date-time format with a zone set from the text, replaced on each
        // such call.
        private java.text.SimpleDateFormat localCopyOfDateTimeFormat;

        // Wraps recordRows, and only code in this assembly can set it.
        protected internal java.util.List records
        {
            [Signature("Ljava/util/List<[Ljava/lang/Integer;>;"), HideFromJava]
            get
            {
                return this.recordRows;
            }
            internal set
            {
                recordRows = value;
            }
        }

        protected internal java.util.List lookupList
        {
            [Signature("Ljava/util/List<Ljava/lang/String;>;"), HideFromJava]
            get
            {
                return this.lookupValues;
            }
            internal set
            {
                lookupValues = value;
            }
        }

        protected internal java.util.Map fieldPositionMap
        {
            [HideFromJava, Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderField;Ljava/lang/Integer;>;")]
            get
            {
                return this.fieldPositions;
            }
            internal set
            {
                fieldPositions = value;
            }
        }
    }
}
