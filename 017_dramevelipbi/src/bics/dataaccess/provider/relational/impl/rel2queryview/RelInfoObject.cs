/*
 * Wraps a relational attribute as a query-view info object and turns result records into cached
 * member objects. The constructor takes the attribute's key field, picks where the name and text
 * come from, and builds the presentation lists and the key formatter. For each record, extraction
 * renders the key value into a name string and a typed key. The name finds or creates a
 * RelInfoObjectMember, which then gets the record's details and, while collection is switched on,
 * goes into a set of last-extracted members. A set of related fields is built on first use and
 * holds the key field plus each presentation field.
 */
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport", "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRecordExtractor", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport" })]
    public class RelInfoObject : RelInfoObjectBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, IRecordExtractor, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
    {
        // These explicit interface methods only pass the call to the base class, so the
        // member-access interface gets the base behaviour.
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType a)
        {
            return base.createSelectionComponent(a);
        }
        
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
        {
            return base.createSelectionComponentList();
        }
        
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
        {
            return base.createPresentationLiteralMember();
        }
        
        // Throws UnsupportedOperationException on every call.
        [LineNumberTable(303)]
        public virtual int getRecordStorageContentId()
        {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
        
        // Returns the attribute's own list unchanged. The constructor and the selection
        // capabilities are both built from it.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        [LineNumberTable(216)]
        public virtual java.util.List getPresentations()
        {
            return relAttribute.getPresentations();
        }
        
        // Creates the set on first use with an initial capacity of 32. A field that is already
        // present leaves the set unchanged. A null field from getPresentationField is stored like
        // any other element.
        [LineNumberTable(new byte[] {71, 107, 141, 113, 141})]
        protected internal void addRelatedField(IField field)
        {
            if (relatedFields == null)
            {
                relatedFields = new java.util.HashSet(32);
            }
            if (!relatedFields.contains(field))
            {
                relatedFields.add(field);
            }
        }
        
        // The key field goes in first, then the field of each presentation. Presentations that
        // share a field add it only once.
        [LineNumberTable(new byte[] {45, 113, 108, 101, 60, 168})]
        protected internal virtual void setRelatedFields()
        {
            java.util.Iterator i = relAttribute.getPresentations().iterator();
            addRelatedField(keyField);
            while (i.hasNext())
            {
                addRelatedField(relAttribute.getPresentationField((dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)i.next()));
            }
        }
        
        // The name comes from the attribute when it implements IObject and from the key field
        // otherwise, as chosen in the constructor.
        [LineNumberTable(168)]
        public override string getName()
        {
            return objectIdentifyer.getName();
        }
        
        // A true result makes the extract methods return null. That happens only when a collection
        // is given and it lacks the key field. A null collection always leads to extraction.
        [LineNumberTable(294)]
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;)Z")]
        protected internal virtual bool isFieldRequested(java.util.Collection requestedFields)
        {
            return requestedFields != null && !requestedFields.contains(keyField);
        }
        
        // Builds the member name that keys the member cache, so equal key values must give equal
        // strings. A null key value gives "#" for every value type, so all null rows share one
        // member.
        [LineNumberTable(new byte[] {160, 193, 113, 166, 108, 127, 2, 111, 107, 109, 102, 134, 107, 149, 108, 127, 26, 107, 109, 102, 134, 107, 149, 108, 127, 19, 127, 43, 127, 14, 107, 117, 107, 116, 107, 116, 107, 148})]
        internal virtual string getNameFromRecord(IRecords record)
        {
            if (record.isNullValue(keyField))
            {
                return "#";
            }
            // A key field of any type not handled below causes an ApplicationProgramErrorException
            // naming the type.
            dramevel.ip.bi.@base.application.@base.ValueType ft = keyField.getValueType();
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.STRING || ft == dramevel.ip.bi.@base.application.@base.ValueType.LOWER_CASE_STRING || ft == dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING)
            {
                return record.getString(keyField);
            }
            // Gives year*10000 + (month+1)*100 + day, read in GMT. The +1 is needed because
            // Calendar months start at 0, so a month index of 2 adds 300.
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
            {
                java.util.Date calendarDay = record.getDate(keyField);
                // A date that is not flagged null but still comes back null gives eight zeros.
                if (calendarDay == null)
                {
                    return "00000000";
                }
                // The GMT calendar is created on first use and reused, so every call overwrites
                // its time.
                if (calendar == null)
                {
                    calendar = java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone("GMT"));
                }
                calendar.setTime(calendarDay);
                return java.lang.String.valueOf((int)(calendar.get(java.util.Calendar.YEAR) * 10000 + (calendar.get(java.util.Calendar.MONTH) + 1) * 100 + calendar.get(java.util.Calendar.DAY_OF_MONTH)));
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
            {
                java.util.Date timestamp = record.getDate(keyField);
                if (timestamp == null)
                {
                    return "00000000";
                }
                if (calendar == null)
                {
                    calendar = java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone("GMT"));
                }
                calendar.setTime(timestamp);
                // The date part uses the same formula as the calendar-day branch.
                int date = calendar.get(java.util.Calendar.YEAR) * 10000 + (calendar.get(java.util.Calendar.MONTH) + 1) * 100 + calendar.get(java.util.Calendar.DAY_OF_MONTH);
                // Gives HHMMSSmmm as an int, so hours below 10 lose their leading zero. For
                // example 13:45:30.250 gives 130000000 + 4500000 + 30000 + 250 = 134530250. The
                // largest value is under 240,000,000, which fits in an int.
                int time = calendar.get(java.util.Calendar.HOUR_OF_DAY) * 10000000 + calendar.get(java.util.Calendar.MINUTE) * 100000 + calendar.get(java.util.Calendar.SECOND) * 1000 + calendar.get(java.util.Calendar.MILLISECOND);
                // The result joins the two numbers with an underscore, date first.
                return new java.lang.StringBuilder(java.lang.String.valueOf((object)java.lang.String.valueOf((int)date))).append("_").append(java.lang.String.valueOf((int)time)).ToString();
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
            {
                // A zero span gives an empty name here, not "#".
                return timeSpanToString(record.getTimeSpan(keyField));
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE)
            {
                return java.lang.String.valueOf(record.getDouble(keyField));
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
            {
                return java.lang.String.valueOf(record.getInt(keyField));
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
            {
                return java.lang.String.valueOf(record.getDouble(keyField));
            }
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new java.lang.StringBuilder("Invalid value type:").append(ft.getName()).ToString()));
        }
        
        // The name is the cache key. On a miss, a member is created with the typed key from this
        // record and added to the cache. On a hit, the key from the first record is kept. Either
        // way the member gets the current record's details. While collection is on, the member
        // also goes into the last-extracted set, where it appears once however often it is
        // extracted.
        [LineNumberTable(new byte[] {160, 167, 104, 102, 111, 135, 103, 107, 141})]
        private object extractMember(IRecords record, string name)
        {
            RelInfoObjectMember member = getMemberFromCache(name);
            if (member == null)
            {
                member = createMember(name, getProviderObjectKeyFromRecord(record));
                addMember(member);
            }
            member.setRecordDetails(record);
            if (collectsLastExtractedObjects())
            {
                getLastExtractedObjects().add(member);
            }
            return member;
        }
        
        // Returns null when isFieldRequested says to skip. Otherwise it derives the name and
        // returns the cached or new member.
        [LineNumberTable(new byte[] {160, 138, 108, 130, 104})]
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRecords;)Ljava/lang/Object;")]
        public virtual object extract(java.util.Collection requestedFields, IRecords record)
        {
            if (isFieldRequested(requestedFields))
            {
                return null;
            }
            string name = getNameFromRecord(record);
            return extractMember(record, name);
        }
        
        // Builds the typed key stored in a new member. A null value is replaced by a zero of the
        // matching type: "#", the epoch Date(0), Long 0, Double 0.0 or Integer 0. Because null
        // rows are all named "#", only the first such row creates a member. Calendar-day and
        // date-time keys share one branch, and so do double and percent keys.
        [LineNumberTable(new byte[] {160, 235, 108, 127, 2, 145, 134, 111, 118, 145, 138, 111, 107, 145, 138, 116, 118, 145, 141, 116, 107, 145, 137, 148})]
        internal virtual object getProviderObjectKeyFromRecord(IRecords record)
        {
            dramevel.ip.bi.@base.application.@base.ValueType ft = keyField.getValueType();
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.STRING || ft == dramevel.ip.bi.@base.application.@base.ValueType.LOWER_CASE_STRING || ft == dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING)
            {
                if (record.isNullValue(keyField))
                {
                    return "#";
                }
                return record.getString(keyField);
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY || ft == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
            {
                if (record.isNullValue(keyField))
                {
                    return new java.util.Date(0);
                }
                return record.getDate(keyField);
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
            {
                if (record.isNullValue(keyField))
                {
                    return new java.lang.Long(0);
                }
                return new java.lang.Long(record.getTimeSpan(keyField));
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE || ft == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
            {
                if (record.isNullValue(keyField))
                {
                    return new java.lang.Double(0.0);
                }
                return new java.lang.Double(record.getDouble(keyField));
            }
            if (ft == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
            {
                if (record.isNullValue(keyField))
                {
                    return new java.lang.Integer(0);
                }
                return new java.lang.Integer(record.getInt(keyField));
            }
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new java.lang.StringBuilder("Invalid value type:").append(ft.getName()).ToString()));
        }
        
        // Subclasses can override this to return a different member type; extractMember calls it
        // on each cache miss.
        [LineNumberTable(243)]
        protected internal virtual RelInfoObjectMember createMember(string name, object providerObjectKey)
        {
            return new RelInfoObjectMember(this, name, providerObjectKey);
        }
        
        // Reports the flag changed by setCollectLastExtractedObjects.
        public virtual bool collectsLastExtractedObjects()
        {
            return collectionOfExtractedObjectsActive;
        }
        
        // Throws UnsupportedOperationException while collection is off. Otherwise it creates the
        // set on first use and returns the live set, not a copy.
        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/RelInfoObjectMember;>;")]
        [LineNumberTable(new byte[] {161, 51, 107, 139, 107, 139})]
        public virtual java.util.Set getLastExtractedObjects()
        {
            if (!collectionOfExtractedObjectsActive)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (lastExtractedObjects == null)
            {
                lastExtractedObjects = new java.util.HashSet();
            }
            return lastExtractedObjects;
        }
        
        // Formats milliseconds as HHMMSS, padding each part below 10 with a leading zero and
        // dropping milliseconds. For example 3,725,000 ms gives 1 hour with 125,000 left, 2
        // minutes with 5,000 left, and 5 seconds, so "010205". 100 hours or more gives a longer
        // hours part. Zero gives an empty string.
        [LineNumberTable(new byte[] {161, 113, 104, 134, 105, 108, 105, 108, 105})]
        private string timeSpanToString(long timeSpanMS)
        {
            if (timeSpanMS == 0)
            {
                return "";
            }
            long hours = timeSpanMS / (long)3600000;
            timeSpanMS = timeSpanMS - hours * (long)3600000;
            long minutes = timeSpanMS / (long)60000;
            timeSpanMS = timeSpanMS - minutes * (long)60000;
            long seconds = timeSpanMS / (long)1000;
            return new java.lang.StringBuilder(java.lang.String.valueOf((object)(hours <= (long)9 ? new java.lang.StringBuilder("0").append(hours).ToString() : new java.lang.StringBuilder(java.lang.String.valueOf(hours)).ToString()))).append(minutes <= (long)9 ? new java.lang.StringBuilder("0").append(minutes).ToString() : new java.lang.StringBuilder(java.lang.String.valueOf(minutes)).ToString()).append(seconds <= (long)9 ? new java.lang.StringBuilder("0").append(seconds).ToString() : new java.lang.StringBuilder(java.lang.String.valueOf(seconds)).ToString()).ToString();
        }
        
        // Throws UnsupportedOperationException while collection is off. Otherwise it empties the
        // set, creating it if needed.
        [LineNumberTable(new byte[] {161, 36, 107, 139, 107, 107, 101, 139})]
        public virtual void resetLastExtractedObjects()
        {
            if (!collectionOfExtractedObjectsActive)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (lastExtractedObjects == null)
            {
                lastExtractedObjects = new java.util.HashSet();
            }
            else
            {
                lastExtractedObjects.clear();
            }
        }
        
        [LineNumberTable(192)]
        public override string getText()
        {
            return objectIdentifyer.getText();
        }
        
        // Sets up the fixed state used for the object's lifetime. The presentation lists and the
        // formatter are final.
        [LineNumberTable(new byte[] {17, 105, 103, 108, 107, 108, 101, 140, 182, 115, 114, 107, 237, 61, 232, 70, 127, 6, 145, 113, 124})]
        public RelInfoObject(Rel2QueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute relAttribute)
            : base(queryView)
        {
            this.relAttribute = relAttribute;
            keyField = relAttribute.getKeyField();
            // Name, text and alternative name are all read through this object, so an attribute
            // that implements IObject takes over from the key field.
            if (relAttribute is dramevel.ip.bi.@base.application.@base.IObject)
            {
                objectIdentifyer = (dramevel.ip.bi.@base.application.@base.IObject)relAttribute;
            }
            else
            {
                objectIdentifyer = keyField;
            }
            // Keeps the display presentations in their original order. If there are none and KEY
            // is available, KEY alone is used, so the list is empty only when neither exists.
            memberAccessPresentations = new java.util.ArrayList(getPresentations().size());
            int i = 0;
            int n = getPresentations().size();
            while (i < n)
            {
                dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)getPresentations().get(i);
                if (presentation.isDisplayPresentation())
                {
                    memberAccessPresentations.add(presentation);
                }
                i++;
            }
            if (memberAccessPresentations.isEmpty() && getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY))
            {
                memberAccessPresentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
            }
            // Starts as a separate copy, so later changes to one list do not affect the other.
            resultSetPresentations = new java.util.ArrayList(memberAccessPresentations);
            // The formatter is chosen from the key field's value type and returned by
            // getMemberFormatter.
            displayKeyFormatter = queryView.getApplication().getFormatter(keyField.getValueType());
        }
        
        // Builds the set once, on the first call, using the flag. setRelatedFields always adds the
        // key field, so the set exists after that call.
        [Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
        [LineNumberTable(new byte[] {58, 107, 102, 135})]
        internal java.util.Collection getRelatedFields()
        {
            if (!relatedFieldsSet)
            {
                setRelatedFields();
                relatedFieldsSet = true;
            }
            return relatedFields;
        }
        
        // Returns the attribute passed to the constructor.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute getRelProviderAttribute()
        {
            return relAttribute;
        }
        
        // Uses the key field's type, matching the branches in the name and key builders.
        [LineNumberTable(143)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return keyField.getValueType();
        }
        
        // Members never have their own text.
        public override bool haveMembersText()
        {
            return false;
        }
        
        // Returns the same value as getName.
        [LineNumberTable(160)]
        public override string getBaseInfoObjectName()
        {
            return getName();
        }
        
        [LineNumberTable(176)]
        public override bool hasAlternativeName()
        {
            return objectIdentifyer.hasAlternativeName();
        }
        
        [LineNumberTable(184)]
        public override string getAlternativeName()
        {
            return objectIdentifyer.getAlternativeName();
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual java.util.List getResultSetPresentations()
        {
            return resultSetPresentations;
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual java.util.List getMemberAccessPresentations()
        {
            return memberAccessPresentations;
        }
        
        public virtual bool isCompound()
        {
            return false;
        }
        
        public virtual bool isDocumentRelevant()
        {
            return false;
        }
        
        // The record must also be an IRecords, because the cast fails otherwise. The call then
        // goes through the standard name-building path.
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IHierarchicalRecordsSupport;)Ljava/lang/Object;")]
        [LineNumberTable(261)]
        public virtual object extract(java.util.Collection requestedFields, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport record)
        {
            return extract(requestedFields, (IRecords)record);
        }
        
        // Takes the name straight from the record's getName rather than formatting it by value
        // type. A null value still becomes "#", so it shares a cache entry with null rows from the
        // other path.
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IRecordsDirectAccessSupport;)Ljava/lang/Object;")]
        [LineNumberTable(new byte[] {160, 152, 108, 162, 98, 113, 102, 101, 141})]
        public virtual object extract(java.util.Collection requestedFields, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport record)
        {
            if (isFieldRequested(requestedFields))
            {
                return null;
            }
            string name;
            if (record.isNullValue(keyField))
            {
                name = "#";
            }
            else
            {
                name = record.getName(keyField);
            }
            return extractMember(record, name);
        }
        
        public virtual void retrievePresentations(java.util.Collection presentations)
        {
        }
        
        public virtual void retrievePresentations(java.util.Collection presentations, java.util.Collection members)
        {
        }
        
        // Acts only when the setting changes. When switching off, the set is reset while
        // collection is still active, because reset throws once it is off. After that, the
        // accessors throw until collection is switched back on.
        [LineNumberTable(new byte[] {159, 34, 163, 108, 102, 134, 135})]
        public virtual void setCollectLastExtractedObjects(bool collect)
        {
            int collectInt = (!collect) ? 0 : 1;
            if ((!collectionOfExtractedObjectsActive ? 0 : 1) != collectInt)
            {
                if (collectInt == 0)
                {
                    resetLastExtractedObjects();
                }
                collectionOfExtractedObjectsActive = collectInt != 0;
            }
        }
        
        // Returns the length of the field behind the presentation, or 0 when the attribute has no
        // field for it.
        [LineNumberTable(new byte[] {161, 86, 109, 102, 137})]
        public virtual int getPresentationLength(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            IField field = relAttribute.getPresentationField(presentation);
            if (field != null)
            {
                return field.getFieldLength();
            }
            else
            {
                return 0;
            }
        }
        
        public override dramevel.ip.bi.@base.service.formatter.IFormatter getMemberFormatter()
        {
            return displayKeyFormatter;
        }
        
        // Built on first use from all of the attribute's presentations, not only the member-access
        // ones, and then cached.
        [LineNumberTable(new byte[] {161, 106, 107, 145})]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
        {
            if (memberAccessSelectionCapabilities == null)
            {
                memberAccessSelectionCapabilities = new RelInfoObjectBase.SelectionCapabilities(getPresentations());
            }
            return memberAccessSelectionCapabilities;
        }
        
        // Gives the text followed by the name in parentheses.
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(499)]
        public override string ToString()
        {
            return new java.lang.StringBuilder(java.lang.String.valueOf((object)getText())).append(" (").append(getName()).append(")").ToString();
        }
        
        // The attribute wrapped by this object. It supplies the key field, the presentations and
        // each presentation's field.
        protected internal dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute relAttribute;
        
        // Every extraction reads the key value from this field.
        protected internal IField keyField;
        
        // Either the attribute or the key field; getName, getText and the alternative-name methods
        // delegate to it.
        private dramevel.ip.bi.@base.application.@base.IObject objectIdentifyer;
        
        // Display presentations, or only KEY as a fallback; fixed at construction.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.List memberAccessPresentations;
        
        // Starts as a copy of the member-access presentations.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.List resultSetPresentations;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.service.formatter.IFormatter displayKeyFormatter;
        
        // Set once the related fields have been built, so setRelatedFields runs a single time.
        private bool relatedFieldsSet;
        
        // Null until the first getRelatedFields call.
        [Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
        private java.util.Set relatedFields;
        
        // Filled by extractMember only while collection is on, and cleared when it is switched
        // off.
        [Signature("Ljava/util/HashSet<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/RelInfoObjectMember;>;")]
        private java.util.HashSet lastExtractedObjects;
        
        // A reused GMT calendar for the date-based name formats, created on first use.
        private java.util.Calendar calendar;
        
        // Off by default. While it is off, the last-extracted accessors and reset throw.
        private bool collectionOfExtractedObjectsActive;
        
        // Cached result of getMemberAccessSelectionCapabilities.
        private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities memberAccessSelectionCapabilities;
    }
}
