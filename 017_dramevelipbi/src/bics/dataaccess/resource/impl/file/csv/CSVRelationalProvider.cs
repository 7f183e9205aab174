/*
 * Loads a CSV resource and exposes it as a relational query provider with characteristics,
 * keyfigures, hierarchies and a result set. The metadata can sit in a separate "_metadata"
 * resource or at the top of the data resource. isApplicable picks the data resource from the
 * INFO_PROVIDER property and looks up the metadata resource. initialization reads the separator
 * parameters and then calls readFull once. readFull runs decodeHeader, which walks nested metadata
 * sections and collects format settings and rows of each kind, and then decodeData, which reads
 * the data lines and builds the field, characteristic, keyfigure and hierarchy info and the result
 * set that the getters return.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv
{
    public partial class CSVRelationalProvider : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemService
        , dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IRoleSupport
        , dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalQuery
        , global::dramevel.ip.bi.@base.application.service.ISystemService
        , global::dramevel.ip.bi.@base.application.service.IServiceBase
        , global::dramevel.ip.bi.@base.application.service.IService
        , global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
        , dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IPatternSelectionSupport
    {
        /// <summary>
        /// Delegates to fieldInfo, which only decodeData assigns, so this needs initialization() to
        /// have run first.
        /// </summary>
        public virtual global::java.util.Map getFieldPositionMap()
        {
            return fieldInfo.getFieldPositionMap();
        }

        public virtual char getGroupSep()
        {
            return groupSep;
        }

        public virtual char getDeciSep()
        {
            return decimalSep;
        }

        /// <summary>
        /// Returns the format in effect after the header was read: the FileReaderUtilities default,
        /// a format built from DATE TIME FORMAT, or a copy with the STANDARD TIMEZONE applied.
        /// </summary>
        public virtual global::java.text.SimpleDateFormat getSupportedDateTimeFormat()
        {
            return supportedDateTimeFormat;
        }

        public virtual global::java.text.SimpleDateFormat getSupportedDateFormat()
        {
            return supportedDateFormat;
        }

        /// <summary>
        /// Either the FileReaderUtilities default or the zone named by STANDARD TIMEZONE, if
        /// DISABLE_TIMEZONES did not turn timezones off.
        /// </summary>
        public virtual global::java.util.TimeZone getTimezone()
        {
            return timezone;
        }

        /// <summary>
        /// Highest file VERSION that is read without a warning. A file declaring 2 gets an
        /// InsufficientVersion warning with the arguments "2" and "1" but is still read.
        /// </summary>
        private const int VERSION = 1;

        /// <summary>
        /// Compared case-insensitively with the data resource type in isApplicable, so a type of
        /// "CSV" also matches.
        /// </summary>
        private const string CSV = "csv";

        /// <summary>
        /// Reads the whole file in one pass and uses up the resources. Both resource fields are set
        /// to null at the end, so a second run would have nothing to read; initialization prevents
        /// that with its initialized flag. Any exception is wrapped in
        /// BicsResourceFileRuntimeException.
        /// </summary>
        private void readFull()
        {
            try
            {
                var compoundKeyfigures = new global::java.util.ArrayList();
                var characteristics = new global::java.util.ArrayList();
                var keyfigures = new global::java.util.ArrayList();
                var hierarchies = new global::java.util.ArrayList();
                var attributes = new global::java.util.ArrayList();
                // A metadata resource found by isApplicable means metadata and data are in two
                // resources. Otherwise the metadata sections are read from the data resource
                // itself.
                var splitHeader = metadataResource != null;
                var header = (splitHeader) ? metadataResource : dataResource;
                var headerReader = header.getContentReader();
                // Uses separatorMetadata, which initialization may already have set from the
                // SEPARATOR parameter.
                var headerTokenizer = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter(headerReader, separatorMetadata,
                    true);
                decodeHeader(headerTokenizer, compoundKeyfigures, keyfigures, characteristics, attributes, hierarchies);
                // Runs after decodeHeader so that separators from the FORMAT section are taken
                // into account. If both are equal, for example both ',', the group separator
                // becomes a space, so the two characters stay distinct when decodeData's utilities
                // are built.
                if (groupSep == decimalSep)
                {
                    groupSep = ' ';
                }

                global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter dataTokenizer;
                if (splitHeader)
                {
                    try
                    {
                        // Opened in its own try, so a failure to get the content reader is
                        // reported as a resource file error.
                        var contentResource = dataResource;
                        var contentReader = contentResource.getContentReader();
                        dataTokenizer = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter(contentReader,
                            separatorData, true);
                    }
                    catch (global::java.lang.Exception e)
                    {
                        throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException(e));
                    }
                }
                else
                {
                    // With a single resource, the data tokenizer is built from the header
                    // tokenizer instead of opening the resource again, and it uses separatorData
                    // for the data rows.
                    dataTokenizer = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter(headerTokenizer,
                        separatorData, true);
                }

                // decodeData needs the lists, separators and date format that decodeHeader filled
                // in, so the two calls must stay in this order.
                decodeData(dataTokenizer, compoundKeyfigures, keyfigures, characteristics, attributes, hierarchies);

                headerTokenizer.close();
                dataTokenizer.close();
                // The resources are released after a full read; the connection itself stays
                // available through getConnection.
                metadataResource = null;
                dataResource = null;
            }
            catch (global::java.lang.Exception e)
            {
                throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException(e));
            }
        }

        /// <summary>
        /// Reads lines as a state machine over SectionType. The first line must start METADATA.
        /// Nested sections are entered through isSectionStart and left through isSectionEnd, which
        /// moves to getParentSection. Reading stops when the state returns to NONE or the input
        /// ends. Lines inside PROPERTIES, FORMAT, ROLE and HIERARCHIES are read as a key in column
        /// 0 followed by values, and keys that are not recognised are ignored.
        /// </summary>
        private void decodeHeader(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter tokenizer, global::java.util.List compoundKeyfigures, global::java.util.List keyfigures, global::java.util.List characteristics, global::java.util.List attributes, global::java.util.List hierarchies)
        {
            var actualSection = global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE;
            while (true)
            {
                var line = tokenizer.readLineSplitted();
                // End of input; the check after the loop decides whether ending here was allowed.
                // An empty header resource ends here while still in NONE and raises no error.
                if (line == null)
                {
                    break;
                }

                // Only the very first line is checked here, and anything other than a METADATA
                // start raises MetadataSectionExpected.
                if (actualSection == global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE)
                {
                    if (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.METADATA.isSectionStart(tokenizer))
                    {
                        actualSection = global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.METADATA;
                    }
                    else
                    {
                        throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException(
                                "MetadataSectionExpected"));
                    }

                    continue;
                }


                // Closing a section returns to its parent. Reaching NONE means the whole metadata
                // block is closed, and reading stops so the rest of the input is left for the
                // data.
                if (actualSection.isSectionEnd(tokenizer))
                {
                    actualSection = actualSection.getParentSection();
                    if (!actualSection.Equals(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE))
                    {
                        continue;
                    }

                    break;
                }

                // Directly inside METADATA, only section starts and the metadata end count. Lines
                // are skipped until one of them is found, and every SectionType is tested in
                // declaration order, with the first match winning.
                if (actualSection == global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.METADATA)
                {
                    var secStart = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType) null;
                    do
                    {
                        //check for end of metadata or new section
                        if (actualSection.isSectionEnd(tokenizer))
                        {
                            secStart = actualSection.getParentSection();
                            break;
                        }

                        var types = global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.values();
                        foreach (var type in types)
                        {
                            if (type.isSectionStart(tokenizer))
                            {
                                secStart = type;
                                break;
                            }
                        }

                        if (secStart != null)
                        {
                            break;
                        }

                        line = tokenizer.readLineSplitted();
                    } while (line != null);

                    // The input ran out inside METADATA without an end or a new section.
                    if (secStart == null)
                    {
                        throw global::java.lang.Throwable.__unmap(new global::java.lang.RuntimeException("End of metadata or new section expected"));
                    }
                    // If the result is NONE, the header is complete; otherwise the next line is
                    // read as part of the new section.
                    actualSection = secStart;
                    if (!actualSection.Equals(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE))
                    {
                        continue;
                    }

                    break;
                }

                if (actualSection == global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.PROPERTIES)
                {
                    if (global::java.lang.String.instancehelper_equals(line[0], "DESCRIPTION"))
                    {
                        // The value in column 1 becomes the provider description kept in text.
                        text = line[1];
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "VERSION"))
                    {
                        try
                        {
                            // A value that is not a number, such as "1a", gives an InvalidVersion
                            // warning instead. A higher version only warns, and in both cases
                            // reading goes on.
                            var version = global::java.lang.Integer.parseInt(line[1]);
                            if (version > VERSION)
                            {
                                getMessageManagerBase()
                                    .addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING,
                                    global::ikvm.runtime.Util.getClassFromTypeHandle(
                                        typeof (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException).TypeHandle),
                                    "InsufficientVersion",
                                    new object[] { global::java.lang.Integer.ToString(version), global::java.lang.Integer.ToString(VERSION) });
                            }
                        }
                        catch (global::java.lang.NumberFormatException)
                        {
                            getMessageManagerBase()
                                .addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING,
                                global::ikvm.runtime.Util.getClassFromTypeHandle(
                                    typeof (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException).TypeHandle),
                                "InvalidVersion",
                                new object[] { line[1] });
                        }
                    }
                }
                else if (actualSection == global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.FORMAT)
                {
                    if (global::java.lang.String.instancehelper_equals(line[0], "GROUP SEPARATOR"))
                    {
                        // Only the first character of the value is used, so a value of ".x" gives
                        // '.'.
                        groupSep = global::java.lang.String.instancehelper_charAt(line[1], 0);
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "DECIMAL SEPARATOR"))
                    {
                        decimalSep = global::java.lang.String.instancehelper_charAt(line[1], 0);
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "DATE FORMAT"))
                    {
                        // An invalid pattern gives an IllegalPattern warning and leaves the
                        // previous format in place.
                        var format = (global::java.text.SimpleDateFormat) null;
                        try
                        {
                            format = new global::java.text.SimpleDateFormat(line[1]);
                        }
                        catch (global::java.lang.IllegalArgumentException e)
                        {
                            getMessageManagerBase()
                                .addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING,
                                global::ikvm.runtime.Util.getClassFromTypeHandle(
                                    typeof (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException).TypeHandle),
                                "IllegalPattern",
                                new object[] { line[1], e.getMessage() });
                        }

                        if (format != null)
                        {
                            supportedDateFormat = format;
                        }
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "DATE TIME FORMAT"))
                    {
                        var format = (global::java.text.SimpleDateFormat) null;
                        try
                        {
                            format = new global::java.text.SimpleDateFormat(line[1]);
                        }
                        catch (global::java.lang.IllegalArgumentException e)
                        {
                            getMessageManagerBase()
                                .addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING,
                                global::ikvm.runtime.Util.getClassFromTypeHandle(
                                    typeof (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException).TypeHandle),
                                "IllegalPattern",
                                new object[] { line[1], e.getMessage() });
                        }

                        if (format != null)
                        {
                            supportedDateTimeFormat = format;
                        }
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "STANDARD TIMEZONE"))
                    {
                        // Skipped when DISABLE_TIMEZONES turns timezones off; the zone id in
                        // column 1 is then not read at all.
                        if (parseTimezone())
                        {
                            timezone = global::java.util.TimeZone.getTimeZone(line[1]);
                            // The formats are cloned before setTimeZone because they may still be
                            // the shared static instances from FileReaderUtilities, which would
                            // otherwise change for every user of them.
                            supportedDateFormat = (global::java.text.SimpleDateFormat) supportedDateFormat.clone();
                            supportedDateTimeFormat = (global::java.text.SimpleDateFormat) supportedDateTimeFormat.clone();
                            supportedDateFormat.setTimeZone(timezone);
                            supportedDateTimeFormat.setTimeZone(timezone);
                        }
                    }
                }
                else if (actualSection == global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.ROLE)
                {
                    // Any line in a ROLE section, even one that is later ignored, sets dit.
                    // supportsRoles then returns true, and decodeData skips value type detection.
                    dit = true;
                    if (global::java.lang.String.instancehelper_equals(line[0], "CHARACTERISTIC"))
                    {
                        characteristics.add(line);
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "ATTRIBUTE"))
                    {
                        attributes.add(line);
                    }
                    else if (global::java.lang.String.instancehelper_equals(line[0], "KEYFIGURE"))
                    {
                        // Column 5 must be CURRENCY, UNIT or VALUE. Other keyfigure rows are
                        // reported in an INFO message and dropped before any list is touched.
                        if ((!global::java.lang.String.instancehelper_equals(line[5], "CURRENCY")) &&
                            (!global::java.lang.String.instancehelper_equals(line[5], "UNIT")) &&
                            (!global::java.lang.String.instancehelper_equals(line[5], "VALUE")))
                        {
                            message(
                                new global::java.lang.StringBuilder("Row Support: ").append(global::java.util.Arrays.ToString(line))
                                .append("was ignored")
                                .ToString(),
                                global::dramevel.ip.bi.@base.application.message.Level.INFO);

                            continue;
                        }

                        {
                            // A keyfigure id in column 3 that an earlier kept row already uses
                            // becomes compound. It is added once per earlier match, so an id on
                            // three rows appears twice in compoundKeyfigures.
                            var itKeyfigures = keyfigures.iterator();
                            while (itKeyfigures.hasNext())
                            {
                                var row = (string[]) itKeyfigures.next();
                                if (global::java.lang.String.instancehelper_equals(row[3], line[3]))
                                {
                                    compoundKeyfigures.add(line[3]);
                                }
                            }
                        }

                        // Added after the scan, so a row is never compared with itself.
                        keyfigures.add(line);
                    }
                }
                else if (actualSection == global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.HIERARCHIES)
                {
                    // Rows whose type in column 0 is not among the supported hierarchy types are
                    // skipped without a message.
                    if (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVHierarchyInfo.getSupportedHierarchyTypes()
                        .contains(line[0]))
                    {
                        hierarchies.add(line);
                    }
                }
            }

            // The input ended while still inside a section, and the exception names that section.
            if (!actualSection.Equals(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE))
            {
                throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException(
                        "SectionClosedWrongly", new object[] { actualSection.name() }));
            }
        }

        /// <summary>
        /// Reads the data part: the first line is the header and every later line is one record.
        /// readLineSplitted fills header0 and header0Map, which are shared across all lines, and
        /// returns each line as an array of integer indices into header0. The code treats a
        /// negative index as a cell without a value.
        /// </summary>
        private void decodeData(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter tokenizer, global::java.util.List compoundKeyfigures,
            global::java.util.List keyfigures, global::java.util.List characteristics, global::java.util.List attributes, global::java.util.List hierarchies)
        {
            // Built with the separators and date format that decodeHeader settled, and used for
            // value type detection.
            var utils = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.FileReaderUtilities(decimalSep, groupSep, supportedDateFormat);
            var header0 = new global::java.util.ArrayList();
            var header0Map = new global::java.util.HashMap();
            var header = tokenizer.readLineSplitted(header0, header0Map);
            var type = (global::dramevel.ip.bi.@base.application.@base.ValueType[]) null;
            var records = (global::java.util.ArrayList) null;
            // Data row number for error messages. It starts at 1 for the first line after the
            // header and also counts rows that are dropped.
            var counter = 1;
            while (true)
            {
                var record = tokenizer.readLineSplitted(header0, header0Map);
                if (record == null)
                {
                    break;
                }

                // Each record must have as many cells as the header. With a 4-column header, a
                // 5-cell third row raises DifferentHeader with 3, 5 and 4.
                if (record.Length != header.Length)
                {
                    throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException(
                            "DifferentHeader",
                            new object[] { global::java.lang.Integer.valueOf(counter), global::java.lang.Integer.valueOf(record.Length), global::java.lang.Integer.valueOf(header.Length) }));
                }

                {
                    // A record is kept only if at least one cell has an index of 0 or more; a row
                    // where every index is negative is dropped.
                    var addNullCharacteristic = false;
                    foreach (var relation in record)
                    {
                        if (relation.intValue() >= 0)
                        {
                            addNullCharacteristic = true;
                            break;
                        }
                    }

                    if (addNullCharacteristic)
                    {
                        if (records == null)
                        {
                            // Value types are detected only without roles and only from the first
                            // kept record. Each cell's value, or "" for a negative index, goes
                            // through calculateValuetype. With roles, type stays null.
                            if (dit == false)
                            {
                                type = new global::dramevel.ip.bi.@base.application.@base.ValueType[record.Length];
                                for (var i = 0; i < type.Length; i++)
                                {
                                    type[i] = utils.calculateValuetype(record[i].intValue() >= 0 ? header0.get(record[i].intValue()) : "", null);
                                }
                            }

                            // Created lazily, so records stays null when no row is kept, and the
                            // result set is then built with null records.
                            records = new global::java.util.ArrayList();
                        }

                        records.add(record);
                    }
                }

                counter++;
            }

            // Resolves the header's indices into the column names that are passed to CSVFieldInfo.
            var header1 = new string[header.Length];
            for (var i = 0; i < header1.Length; i++)
            {
                header1[i] = (string) header0.get(header[i].intValue());
            }

            // fieldInfo is created first because the characteristic and keyfigure info take it.
            // Hierarchy info is added last because it takes characteristicInfo.
            fieldInfo = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFieldInfo(type, dit, header1, characteristics, attributes, keyfigures, compoundKeyfigures);
            characteristicInfo = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVCharacteristicInfo(this, type, characteristics, attributes,
                fieldInfo);
            keyfigureInfo = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVKeyfigureInfo(keyfigures, compoundKeyfigures, fieldInfo);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVHierarchyInfo.addHierarchyInfo(this, hierarchies, characteristicInfo);

            if (records != null)
            {
                // Records keep their index form and are handed over together with header0.
                var resultRecords = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalRecords(this, records,
                    header0);
                resultSet = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalResultSet(getSessionAnchor(), resultRecords);
            }
            else
            {
                resultSet = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalResultSet(getSessionAnchor(), null);
            }
        }

        /// <summary>
        /// Tells whether STANDARD TIMEZONE is applied. It returns false when DISABLE_TIMEZONES is a
        /// Boolean true or a string equal to "X" in any case, and true otherwise. For example, "x"
        /// gives false, "Y" gives true, and a missing key or a value of another type gives true.
        /// </summary>
        private bool parseTimezone()
        {
            var props = getServiceDescription().getPropertiesExt();
            if (props.containsKey(DISABLE_TIMEZONES))
            {
                var disableTimezones = props.get(DISABLE_TIMEZONES);
                if (disableTimezones is global::java.lang.Boolean b)
                {
                    return !b.booleanValue();
                }
                else if (disableTimezones is string)
                {
                    var val = (string) props.get(DISABLE_TIMEZONES);
                    return !global::java.lang.String.instancehelper_equalsIgnoreCase(val, "X");
                }
            }
            return true;
        }

        /// <summary>Method which will report events occurred during execution</summary>
        public virtual void message(string text, global::dramevel.ip.bi.@base.application.message.Level level)
        {
            // The same text is passed as both message arguments of addDebugMessage.
            addDebugMessage(level, text, text);
        }

        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalResultSet getResultSet()
        {
            return resultSet;
        }

        /// <summary>
        /// Defaults used when neither the initialization parameters nor the FORMAT section override
        /// them.
        /// </summary>
        public CSVRelationalProvider()
            : base()
        {
            doTrimValue = true;
            dit = false;
            decimalSep = '.';
            groupSep = ',';
            separatorMetadata = ';';
            separatorData = ';';
            timezone = global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.FileReaderUtilities.TIMEZONE;
            supportedDateFormat = global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.FileReaderUtilities.supportedDateFormat;
            supportedDateTimeFormat = global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.FileReaderUtilities.supportedDateTimeFormat;
        }

        /// <summary>The isApplicable() function tells the service container for which conditions the service functionality interface makes sense.</summary>
        /// <remarks>The isApplicable() function tells the service container for which conditions the service functionality interface makes sense.
        /// Necessary connection objects should be retrieved here if needed to make the decision</remarks>
        public override bool isApplicable()
        {
            // Checks run in this order: system description, a resource connection, an
            // INFO_PROVIDER property, an existing resource, and the type csv. Fields set along the
            // way stay set even when a later check returns false.
            if (getSystemDescription() == null)
            {
                return false;
            }

            var conn = getSystemDescription().getConnection();
            if (conn is global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection)
            {
                fileConnection = (global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection) conn;
                var props = getServiceDescription().getPropertiesExt();
                var infoProvider = (string) props.get("INFO_PROVIDER");
                if (infoProvider != null)
                {
                    dataResource = fileConnection.getResource(infoProvider);
                    if (dataResource != null)
                    {
                        name = infoProvider;
                        var type = dataResource.getType();
                        if (type != null)
                        {
                            if (global::java.lang.String.instancehelper_equalsIgnoreCase(CSV, type))
                            {
                                // The metadata resource is looked up with the "_metadata" postfix.
                                // A null result makes readFull treat the data resource as holding
                                // both metadata and data.
                                metadataResource = fileConnection.getResourceWithPostfix(infoProvider, "_metadata");
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>The execution of initialization() is precondition for all other functions!</summary>
        public override void initialization()
        {
            // Runs only once. initialized is set only after readFull returns, so a failed read
            // leaves the flag false.
            if (initialized)
            {
                return;
            }

            // SEPARATOR sets both separators, and SEPARATOR_DATA then overrides only the data one.
            // SEPARATOR "," with SEPARATOR_DATA "|" gives ',' for metadata and '|' for data. Empty
            // values are ignored, and only the first character counts.
            var parameters = getSystemDescription().getConnectionContainer().getSystemDescription().getParameters();
            if (parameters != null)
            {
                if (parameters.containsKey("SEPARATOR"))
                {
                    var value = parameters.getProperty("SEPARATOR");
                    if (global::java.lang.String.instancehelper_length(value) > 0)
                    {
                        separatorMetadata = global::java.lang.String.instancehelper_charAt(value, 0);
                        separatorData = separatorMetadata;
                    }
                }

                if (parameters.containsKey("SEPARATOR_DATA"))
                {
                    var value = parameters.getProperty("SEPARATOR_DATA");
                    if (global::java.lang.String.instancehelper_length(value) > 0)
                    {
                        separatorData = global::java.lang.String.instancehelper_charAt(value, 0);
                    }
                }
            }

            readFull();
            initialized = true;
        }

        /// <summary>
        /// The isShareable() method specifies whether a system service is allowed to be shared among multiple clients connected to the same
        /// (bics or rest) connection.<br/>
        /// 
        /// If this method returns false, then this system service will be created multiple times.
        /// </summary>
        public override bool isShareable()
        {
            // Each instance keeps the state of one parsed file in its own fields.
            return false;
        }

        internal virtual global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection getConnection()
        {
            return fileConnection;
        }

        public virtual global::java.util.Collection getFields()
        {
            return fieldInfo.getListOfFields();
        }

        public virtual global::dramevel.ip.bi.@base.application.@base.IObject getInfoProvider()
        {
            // A new wrapper object is created on each call.
            return new InfoProviderObject(this);
        }

        public virtual bool supportsRoles()
        {
            // dit is set to true by any ROLE section line in decodeHeader and is false otherwise.
            return dit;
        }

        public virtual global::java.util.List getCharacteristics()
        {
            return characteristicInfo.getListOfCharacteristics();
        }

        /// <summary>Returns all keyfigure fields with all metadata information.</summary>
        public virtual global::java.util.List getKeyfigures()
        {
            return keyfigureInfo.getKeyfigures();
        }

        public virtual bool isSupportsRoles()
        {
            return dit;
        }

        public virtual char getSeparatorMetadata()
        {
            return separatorMetadata;
        }

        public virtual char getSeparatorData()
        {
            return separatorData;
        }

        /// <summary>
        /// Return the pattern prepared for usage. The actual pattern syntax should be used in the metadata format to be independent from the technical
        /// invariant pattern the system might use.
        /// </summary>
        public virtual string transformPatternFormat(string selectionPattern)
        {
            // Pattern.quote makes '*' literal in the regex being searched for, so each star is
            // replaced by the regex ".*". For example, "AB*C*" becomes "AB.*C.*".
            return global::java.lang.String.instancehelper_replaceAll(selectionPattern,
                global::java.util.regex.Pattern.quote("*"),
                ".*");
        }

        /// <summary>
        /// Explicit interface member that forwards to the public getResultSet, so both return the
        /// same object.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.relational.IResultSet global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalQuery.getResultSet()
        {
            return getResultSet();
        }

        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.@base.application.IApplication global::dramevel.ip.bi.@base.application.service.IService.getApplication()
        {
            return getApplication();
        }

        /// <summary>
        /// Set by isApplicable and cleared by readFull after reading.
        /// </summary>
        private global::dramevel.ip.bi.@base.application.service.connection.file.IResource dataResource;

        /// <summary>
        /// Null when there is no separate metadata resource, which selects the single-resource path
        /// in readFull.
        /// </summary>
        private global::dramevel.ip.bi.@base.application.service.connection.file.IResource metadataResource;

        private bool initialized;

        /// <summary>
        /// Description taken from the DESCRIPTION entry of the PROPERTIES section.
        /// </summary>
        internal string text;

        /// <summary>
        /// Set from the INFO_PROVIDER property once a matching resource is found.
        /// </summary>
        internal string name;

        private readonly bool doTrimValue = true;

        /// <summary>
        /// True once a ROLE section line is read. It is returned by supportsRoles and
        /// isSupportsRoles, and it disables value type detection in decodeData.
        /// </summary>
        private bool dit;

        private char decimalSep;

        /// <summary>
        /// May be set by the FORMAT section; readFull replaces it with a space when it equals
        /// decimalSep.
        /// </summary>
        private char groupSep;

        private char separatorMetadata;

        /// <summary>
        /// Equals separatorMetadata unless SEPARATOR_DATA is given.
        /// </summary>
        private char separatorData;

        private global::java.util.TimeZone timezone;

        private global::java.text.SimpleDateFormat supportedDateFormat;

        private global::java.text.SimpleDateFormat supportedDateTimeFormat;

        private global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection fileConnection;

        private const string DISABLE_TIMEZONES = "DISABLE_TIMEZONES";

        /// <summary>
        /// Null until decodeData runs; getFieldPositionMap and getFields depend on it.
        /// </summary>
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFieldInfo fieldInfo;

        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVCharacteristicInfo characteristicInfo;

        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVKeyfigureInfo keyfigureInfo;

        /// <summary>
        /// Assigned by decodeData in every successful read, with null records when no data row was
        /// kept.
        /// </summary>
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalResultSet resultSet;
    }
}
