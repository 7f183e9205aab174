/*
 * Holds a provider-side literal member of a relational info object as a raw string paired with the
 * Presentation it was given in, and answers value requests from that pair. setValue replaces the
 * pair, drops the cached display key and raises STATE_CHANGED, so listeners on the event source
 * see each real change. getValue returns the stored string only for the matching presentation,
 * except that a DISPLAY_KEY request against key data is reformatted through the info object's
 * member formatter. getProviderObjectKey turns the string into a typed key for calendar-day and
 * time-span members and returns it unchanged otherwise, while the typed numeric, date and boolean
 * accessors throw.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
    public class RelLiteralMember : EventSource, IProviderLiteralMember, IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IProviderInfoObjectMemberBase, IProviderPresentationMemberSupport, IRelInfoObjectMemberBase
    {
        private RelInfoObjectBase infoObject;

        private Presentation presentation;

        /// <summary>
        /// Raw string as supplied, read according to presentation; getName and getText return it
        /// unchanged.
        /// </summary>
        private string value;

        /// <summary>
        /// Lazy cache of the formatted display key; null means either not yet computed or parsing
        /// failed, and setValue resets it.
        /// </summary>
        private string displayKey;

        public RelLiteralMember(RelInfoObjectBase infoObject) : base()
        {
            this.infoObject = infoObject;
        }

        public virtual void setValue(Presentation presentation, string value)
        {
            // Presentations compare by reference; a call with the same presentation and an equal
            // string does nothing and raises no event.
            if (this.presentation != presentation || !java.lang.String.instancehelper_equals(value, this.value))
            {
                this.presentation = presentation;
                this.value = value;
                this.displayKey = null;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        public virtual string getValue(Presentation presentation)
        {
            // Reformatting applies only when both the stored and the requested presentation are
            // key presentations.
            bool isKeyPresentation = this.presentation.isKeyPresentation() && presentation.isKeyPresentation();
            if (isKeyPresentation)
            {
                dramevel.ip.bi.@base.service.formatter.IFormatter memberFormatter = this.infoObject.getMemberFormatter();
                if (presentation == Presentation.DISPLAY_KEY && memberFormatter != null)
                {
                    if (this.displayKey == null)
                    {
                        try
                        {
                            // Parsing and then formatting turns the stored key into display form.
                            // A ParseException leaves displayKey null, so this call falls through
                            // to the plain comparison below and the next call tries again.
                            this.displayKey = memberFormatter.formatObject(memberFormatter.parseObject(this.value));
                        }
                        catch (ParseException)
                        {
                        }
                    }
                    if (this.displayKey != null)
                    {
                        return this.displayKey;
                    }
                }
            }
            // Otherwise the presentation must match exactly: a value stored under KEY and
            // requested as TEXT yields null rather than a conversion.
            return presentation == this.presentation ? this.value : (string)null;
        }

        public override ISessionAnchor getSessionAnchor()
        {
            return this.infoObject.getSessionAnchor();
        }

        public virtual string getValue(Presentation presentation, PresentationType presentationType)
        {
            // The presentation type is ignored.
            return this.getValue(presentation);
        }

        public virtual IProviderInfoObject getInfoObject()
        {
            return this.infoObject;
        }

        public virtual MemberType getType()
        {
            return MemberType.LITERAL_MEMBER;
        }

        public virtual string getName()
        {
            return this.value;
        }

        public virtual string getText()
        {
            return this.value;
        }

        public virtual Presentation getPresentation()
        {
            return this.presentation;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        public virtual Date getDate()
        {
            throw new UnsupportedOperationException();
        }

        public virtual long getTimeSpan()
        {
            throw new UnsupportedOperationException();
        }

        public virtual double getDouble()
        {
            throw new UnsupportedOperationException();
        }

        public virtual long getLong()
        {
            throw new UnsupportedOperationException();
        }

        public virtual int getInt()
        {
            throw new UnsupportedOperationException();
        }

        public virtual bool getBoolean()
        {
            throw new UnsupportedOperationException();
        }

        public virtual object getProviderObjectKey()
        {
            object key;
            dramevel.ip.bi.@base.application.@base.ValueType memberValueType = this.infoObject.getMemberValueType();
            // Only calendar-day and time-span members get a typed key; any other value type
            // returns the raw string.
            if (memberValueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY || memberValueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
            {
                if (this.presentation == Presentation.DISPLAY_KEY)
                {
                    try
                    {
                        // The info object is cast to RelInfoObject to get its formatter; a parse
                        // failure yields a null key.
                        RelInfoObject infoObject = (RelInfoObject)this.infoObject;
                        IFormatter formatter = infoObject.getMemberFormatter();
                        object parsed = formatter.parseObject(this.value);
                        key = parsed;
                    }
                    catch (ParseException)
                    {
                        key = null;
                    }
                    return key;
                }
                if (this.presentation == Presentation.KEY)
                {
                    if (memberValueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
                    {
                        // Expects an eight-digit year-month-day string; null, shorter strings and
                        // all zeros give no date.
                        if (this.value == null || (int)java.lang.String.instancehelper_length(this.value) < 8 || java.lang.String.instancehelper_equals("00000000", this.value))
                        {
                            return null;
                        }
                        // Starting from epoch time 0 in GMT leaves the time of day at midnight, so
                        // only the date fields below need setting.
                        Date date = new Date((long)0);
                        Calendar instance = Calendar.getInstance(TimeZone.getTimeZone("GMT"));
                        instance.setTime(date);
                        // Calendar fields 1, 2 and 5 are year, month and day of month, filled from
                        // characters 0-3, 4-5 and 6-7; the month is reduced by one because
                        // java.util.Calendar counts months from zero.
                        instance.@set(1, java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(this.value, 0, 4)));
                        instance.@set(2, java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(this.value, 4, 6)) - 1);
                        instance.@set(5, java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(this.value, 6, 8)));
                        return instance.getTime();
                    }
                    if (memberValueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
                    {
                        // For time spans, empty or all-zero input means a span of 0 rather than no
                        // key.
                        if (this.value == null || (int)java.lang.String.instancehelper_length(this.value) < 8 || java.lang.String.instancehelper_equals("00000000", this.value))
                        {
                            return new Long((long)0);
                        }
                        // The string is parsed by the application's time-span formatter; a
                        // ParseException also yields 0.
                        ITimeSpanFormatter timeSpanFormatter = this.infoObject.queryView.getApplication().getTimeSpanFormatter();
                        try
                        {
                            Long @long = new Long(timeSpanFormatter.parse(this.value));
                            return @long;
                        }
                        catch (ParseException)
                        {
                        }
                        return new Long((long)0);
                    }
                }
                // Presentations other than KEY and DISPLAY_KEY produce no typed key.
                return null;
            }
            return this.value;
        }

        public virtual IRelationalMember getProviderMember()
        {
            return null;
        }

        public override string ToString()
        {
            // String.valueOf renders a null value as the text null.
            return (new StringBuilder(java.lang.String.valueOf(this.value)).append(" ").append((object)this.presentation)).ToString();
        }
    }
}
