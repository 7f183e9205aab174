/*
 * Offers extra, computed presentations for one info object's members on top of its own ones: a
 * combined text, the display key's length and a space-joined string of all standard display
 * values. The constructor inspects the info object's presentations once and fixes which exit
 * presentations exist. getExitPresentations hands that list to the caller,
 * prepareForMasterDataAccess has the members fetch the underlying presentations the request needs,
 * and getMemberValue then builds each computed value from those fetched values. The flags and
 * lists set in the constructor are read by both later methods and are never changed afterwards.
 */
using System.Collections;
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.samples.simple
{
    public class SimpleInfoObjectExtension : java.lang.Object, IInfoObjectExtension
    {
        /// <summary>
        /// Exit presentations offered to callers, in this order: TEXT when it qualifies, then
        /// KEY_LENGTH, then ALL_STANDARD_DISPLAY_PRESENTATIONS.
        /// </summary>
        private readonly java.util.List presentations;
        /// <summary>
        /// The info object's own text presentations that were found, kept in short, middle, long
        /// order; it serves as the fetch list and decides whether TEXT is offered.
        /// </summary>
        private readonly java.util.List textPresentations;
        private readonly IInfoObject infoObject;
        private readonly bool shortText;
        /// <summary>
        /// Builder capacity for the combined text, summed from the text presentations present; for
        /// example, short and long text give 20 + 61 = 81.
        /// </summary>
        private int maxConcatTextLength = 0;
        private readonly bool middleText;
        private readonly bool longText;
        private readonly Presentation keyLengthPresentation;
        private readonly java.util.List allStandardDisplayPresentations;
        private readonly Presentation allStandardDisplayPresentationsPresentation;

        internal SimpleInfoObjectExtension(IInfoObject infoObject)
        {
            this.presentations = new java.util.ArrayList(2);
            this.textPresentations = new java.util.ArrayList(3);
            this.infoObject = infoObject;

            IUnmodifiableList infoObjectPresentations = infoObject.getPresentations();
            this.shortText = infoObjectPresentations.contains(Presentation.SHORT_TEXT);
            if (this.shortText)
            {
                this.maxConcatTextLength += 20;
                this.textPresentations.add(Presentation.SHORT_TEXT);
            }
            this.middleText = infoObjectPresentations.contains(Presentation.MIDDLE_TEXT);
            if (this.middleText)
            {
                this.maxConcatTextLength += 41;
                this.textPresentations.add(Presentation.MIDDLE_TEXT);
            }
            this.longText = infoObjectPresentations.contains(Presentation.LONG_TEXT);
            if (this.longText)
            {
                this.maxConcatTextLength += 61;
                this.textPresentations.add(Presentation.LONG_TEXT);
            }
            // TEXT is offered only when at least two text presentations exist to combine; with one
            // or none, no TEXT entry is added.
            if (this.textPresentations.size() > 1)
            {
                this.presentations.add(Presentation.TEXT);
            }
            this.keyLengthPresentation = Presentation.createCustomPresentation("KEY_LENGTH", "Key Length", 0, false, true, true, false, 1);
            this.presentations.add(this.keyLengthPresentation);
            this.allStandardDisplayPresentations = new java.util.ArrayList(infoObjectPresentations.size());
            // Collects the non-custom display presentations once, in the info object's order, so
            // getMemberValue can later join their values.
            int i = 0; for (int n = infoObjectPresentations.size(); i < n; i++)
            {
                Presentation p = (Presentation)infoObjectPresentations.get(i);
                if ((!p.isCustomPresentation()) && (p.isDisplayPresentation()))
                {
                    this.allStandardDisplayPresentations.add(p);
                }
            }
            this.allStandardDisplayPresentationsPresentation = Presentation.createCustomPresentation("ALL_STANDARD_DISPLAY_PRESENTATIONS", "All Standard Display Presentations", 0, false, true, true, true, 2);

            this.presentations.add(this.allStandardDisplayPresentationsPresentation);
        }


        public virtual java.util.Collection getExitPresentations()
        {
            return presentations;
        }

        public virtual void prepareForMasterDataAccess(java.util.Collection infoObjectMembers, java.util.Collection presentations)
        {
            // Requesting the all-standard presentation fetches every presentation of the info
            // object for the members, text ones included, so the text-only fetch below is skipped.
            if (presentations.contains(this.allStandardDisplayPresentationsPresentation))
            {
                this.infoObject.retrievePresentations((java.util.Collection)this.infoObject.getPresentations().unmodifiableList(), infoObjectMembers);
            }
            else
                if ((presentations.contains(Presentation.TEXT)) && (this.textPresentations.size() > 1))
                {
                    this.infoObject.retrievePresentations(this.textPresentations, infoObjectMembers);
                }
        }

        public virtual string getMemberValue(IInfoObjectMember member, Presentation presentation)
        {
            // Joins the available text values with single spaces, adding a separator only after an
            // earlier part, so short plus long yields "short long" with no leading space. The
            // values are read from the members, so prepareForMasterDataAccess must have fetched
            // them first.
            if (presentation == Presentation.TEXT)
            {
                dramevel.ip.bi.util.builder.bi.BiStringBuilder sb = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromType(typeof(SimpleInfoObjectExtension)), this.maxConcatTextLength);
                if (this.shortText)
                {
                    sb.append(member.getValue(Presentation.SHORT_TEXT));
                }
                if (this.middleText)
                {
                    if (this.shortText)
                    {
                        sb.append(" ");
                    }
                    sb.append(member.getValue(Presentation.MIDDLE_TEXT));
                }
                if (this.longText)
                {
                    if ((this.shortText) || (this.middleText))
                    {
                        sb.append(" ");
                    }
                    sb.append(member.getValue(Presentation.LONG_TEXT));
                }
                return sb.resolveAndRelease();
            }
            if (presentation == this.keyLengthPresentation)
            {
                // The result is the character count of the member's display key, written as a
                // decimal string; for example, a key "1000" gives "4".
                return java.lang.String.valueOf(member.getBaseValue(Presentation.DISPLAY_KEY).Length);
            }
            if (presentation == this.allStandardDisplayPresentationsPresentation)
            {
                dramevel.ip.bi.util.builder.bi.BiStringBuilder sb = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromType(typeof(SimpleInfoObjectExtension)), 100);
                // Values are joined with one space between neighbours and none before the first,
                // in the order collected by the constructor.
                int i = 0; for (int n = this.allStandardDisplayPresentations.size(); i < n; i++)
                {
                    if (i != 0)
                    {
                        sb.append(" ");
                    }
                    sb.append(member.getBaseValue((Presentation)this.allStandardDisplayPresentations.get(i)));
                }
                return sb.resolveAndRelease();
            }
            // Any presentation this extension did not create yields null.
            return null;
        }
    }
}
