/*
 * Decides, from the views selected for a command, whether the selection is a set of drilled-down
 * items of one query view, and returns that set. Each of the three public methods walks Views once
 * and classifies every model object through CrTypes.Instance. A method gives up as soon as one
 * object does not fit, belongs to a different query view, or sits on the free axis. The items that
 * pass are collected in a dictionary keyed by the underlying characteristic, attribute or member,
 * so duplicates count once. Each result is computed on the first call and then cached in a
 * non-serialized flag and list pair.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Keeps all views for that a command will be executed.
    /// </summary>
    [Serializable]
    public class CrCommandContext : CoCommandContext
    {
        /// <summary>
        /// Each Calculated flag marks its list as already computed. Both fields of a pair are
        /// non-serialized, so a deserialized context starts uncached and recomputes on the first
        /// call. Nothing in this class clears a flag once it is set.
        /// </summary>
        [NonSerialized]
        private Boolean mListOfDirectSelectedDrilledDownCharacteristicsInOneQvCalculated;
        [NonSerialized]
        private List<CrQvCharacteristic> mListOfDirectSelectedDrilledDownCharacteristicsInOneQv;

        [NonSerialized]
        private Boolean mListOfDirectSelectedDrilledDownAttributesInOneQvCalculated;
        [NonSerialized]
        private List<CrQvAttribute> mListOfDirectSelectedDrilledDownAttributesInOneQv;

        [NonSerialized]
        private Boolean mListOfDirectSelectedDrilledDownCharacteristicMembersInOneQvCalculated;
        [NonSerialized]
        private List<CrQvCharacteristicMember> mListOfDirectSelectedDrilledDownCharacteristicMembersInOneQv;

        public CrCommandContext()
        {
        }

        /// <summary>
        /// Create a new command context from a list of views
        /// </summary>
        /// <param name="iViews">List of views</param>
        public CrCommandContext(List<ICoSelectable> iViews)
            : base(iViews)
        {

        }

        /// <summary>
        /// Returns the distinct characteristics selected, provided every view is a characteristic
        /// or an attribute of one query view, no characteristic is on the free axis, and each
        /// selected attribute's characteristic is also selected. When those conditions fail, or
        /// nothing qualifies, the result is an empty list, not null.
        /// </summary>
        public List<CrQvCharacteristic> GetListOfDirectSelectedDrilledDownCharacteristicsInOneQv()
        {
            List<CrQvCharacteristic> result = null;

            if(mListOfDirectSelectedDrilledDownCharacteristicsInOneQvCalculated)
            {
                result = mListOfDirectSelectedDrilledDownCharacteristicsInOneQv;
            }
            else
            {
                CrQvCharacteristicMember qvCharacteristicMember = null;
                
                CrQvAttribute qvAttribute = null;
                List<CrQvAttribute> qvAttributesToVerify = new List<CrQvAttribute>();
                
                CrQvCharacteristic qvCharacteristic = null;
                Dictionary<ICharacteristic, CrQvCharacteristic> applicableCharacteristicDict = new Dictionary<ICharacteristic, CrQvCharacteristic>();
                
                
                CrQueryView queryView = null;

                // Starting with an empty list means every failing path here returns an empty list
                // rather than null, unlike the two methods below.
                result = new List<CrQvCharacteristic>();

                foreach (ICoSelectable iCoSelectable in Views)
                {
                    CrQvAttributeMember qvAttributeMember = CrTypes.Instance.TryGetCrQvAttributeMember(iCoSelectable.ModelObject);
                    qvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCoSelectable.ModelObject);

                    qvAttribute = CrTypes.Instance.TryGetCrQvAttribute(iCoSelectable.ModelObject);
                    qvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCoSelectable.ModelObject);

                    // Any selected attribute member or characteristic member disqualifies the
                    // whole selection. Setting the dictionary to null is the failure signal that
                    // is checked after the loop.
                    if(qvAttributeMember != null || qvCharacteristicMember != null)
                    {
                        applicableCharacteristicDict = null;
                        break;
                    }

                    // Attributes are not checked for query view or axis here. They are only
                    // collected, and are validated after the loop once all selected
                    // characteristics are known.
                    if(qvAttribute != null)
                    {
                        qvAttributesToVerify.Add(qvAttribute);
                        continue;
                    }

                    if(qvCharacteristic != null)
                    {
                        // The first characteristic fixes the query view; every later one must have
                        // an equal QueryView or the selection fails.
                        if(queryView != null)
                        {
                            if(queryView.QueryView.Equals(qvCharacteristic.CrQvAxis.CrQueryView.QueryView))
                            {
                                //do nothing
                            }
                            else
                            {
                                applicableCharacteristicDict = null;
                                break;
                            }
                        }
                        else
                        {
                            queryView = qvCharacteristic.CrQvAxis.CrQueryView;
                        }

                        // A characteristic on the free axis rejects the whole selection.
                        if(qvCharacteristic.CrQvAxis.Axis.getAxisName().Equals(Axis.FREE))
                        {
                            applicableCharacteristicDict = null;
                            break;
                        }

                        // Duplicate selections of the same characteristic are counted once, as
                        // in the other two methods.
                        if(!applicableCharacteristicDict.ContainsKey(qvCharacteristic.Characteristic))
                        {
                            applicableCharacteristicDict.Add(qvCharacteristic.Characteristic, qvCharacteristic);
                        }
                        continue;                        
                    }
                
                    // Any other kind of model object also rejects the selection.
                    applicableCharacteristicDict = null;
                    break;
                }

                // Each collected attribute passes only if its own characteristic was selected too.
                // Example: selecting characteristic A and attribute A.x yields [A]; selecting A.x
                // alone leaves A out of the dictionary, so the result is empty. If the first loop
                // already failed, the null check fails every attribute as well.
                foreach(CrQvAttribute qvAttributeToVerify in qvAttributesToVerify)
                {
                    
                    if(applicableCharacteristicDict == null || !applicableCharacteristicDict.ContainsKey(qvAttributeToVerify.CrQvCharacteristic.Characteristic))
                    {
                        applicableCharacteristicDict = null;
                        break;
                    }
                }

                // Only a surviving, non-empty dictionary replaces the empty list, and its values
                // are copied into a new list.
                if(applicableCharacteristicDict != null && applicableCharacteristicDict.Count > 0)
                {
                    result = new List<CrQvCharacteristic>(((IEnumerable<CrQvCharacteristic>)applicableCharacteristicDict.Values));
                }

                // The computed list, empty or not, is cached, and later calls return this same
                // object.
                mListOfDirectSelectedDrilledDownCharacteristicsInOneQv = result;
                mListOfDirectSelectedDrilledDownCharacteristicsInOneQvCalculated = true;

            }


            return result;
        }

        /// <summary>
        /// Returns the distinct attributes selected when every view is an attribute of one query
        /// view whose characteristic is not on the free axis. Unlike the characteristic method,
        /// failure or an empty Views collection yields null, because result is only assigned from a
        /// non-empty dictionary.
        /// </summary>
        public List<CrQvAttribute> GetListOfDirectSelectedDrilledDownAttributesInOneQv()
        {
            List<CrQvAttribute> result = null;

            if(mListOfDirectSelectedDrilledDownAttributesInOneQvCalculated)
            {
                result = mListOfDirectSelectedDrilledDownAttributesInOneQv;
            }
            else
            {
                CrQvAttribute qvAttribute = null;
                
                CrQueryView queryView = null;
                Dictionary<IAttribute, CrQvAttribute> applicableAttributeDict = new Dictionary<IAttribute, CrQvAttribute>();

                foreach (ICoSelectable iCoSelectable in Views)
                {
                    CrQvAttributeMember qvAttributeMember = CrTypes.Instance.TryGetCrQvAttributeMember(iCoSelectable.ModelObject);

                    qvAttribute = CrTypes.Instance.TryGetCrQvAttribute(iCoSelectable.ModelObject);

                    // A selected attribute member rejects the whole selection.
                    if(qvAttributeMember != null)
                    {
                        applicableAttributeDict = null;
                        break;
                    }

                    if(qvAttribute != null)
                    {
                        // The query view and axis are taken from the attribute's characteristic.
                        // The first attribute fixes the query view, and later ones must match it.
                        if(queryView != null)
                        {
                            if(queryView.QueryView.Equals(qvAttribute.CrQvCharacteristic.CrQvAxis.CrQueryView.QueryView))
                            {
                                //do nothing
                            }
                            else
                            {
                                applicableAttributeDict = null;
                                break;
                            }
                        }
                        else
                        {
                            queryView = qvAttribute.CrQvCharacteristic.CrQvAxis.CrQueryView;
                        }
                        
                        if(qvAttribute.CrQvCharacteristic.CrQvAxis.Axis.getAxisName().Equals(Axis.FREE))
                        {
                            applicableAttributeDict = null;
                            break;
                        }

                        // If the same attribute is selected more than once, the first
                        // CrQvAttribute is kept.
                        if(!applicableAttributeDict.ContainsKey(qvAttribute.Attribute))
                        {
                            applicableAttributeDict.Add(qvAttribute.Attribute, qvAttribute);
                        }   
                        continue;
                    }
                
                    // Anything that is not an attribute, such as a characteristic or a
                    // characteristic member, rejects the selection.
                    applicableAttributeDict = null;
                    break;
                }

                if(applicableAttributeDict != null && applicableAttributeDict.Count > 0)
                {
                    result = new List<CrQvAttribute>(((IEnumerable<CrQvAttribute>)applicableAttributeDict.Values));
                }

                // The null result is cached too, so a failed selection is not evaluated again.
                mListOfDirectSelectedDrilledDownAttributesInOneQvCalculated = true;
                mListOfDirectSelectedDrilledDownAttributesInOneQv = result;
            }

            return result;
        }

        /// <summary>
        /// Returns the distinct characteristic members selected when every view is a member of one
        /// query view, none is a result member and none sits on the free axis; otherwise it returns
        /// null. The cache works the same way as in the other two methods.
        /// </summary>
        public List<CrQvCharacteristicMember> GetListOfDirectSelectedDrilledDownCharacteristicMembersInOneQv()
        {
            List<CrQvCharacteristicMember> result = null;
            Dictionary<ICharacteristicMember, CrQvCharacteristicMember> applicableCharacteristicMemberDict = new Dictionary<ICharacteristicMember, CrQvCharacteristicMember>();

            if(mListOfDirectSelectedDrilledDownCharacteristicMembersInOneQvCalculated)
            {
                result = mListOfDirectSelectedDrilledDownCharacteristicMembersInOneQv;
            }
            else
            {
                CrQueryView queryView = null;
                CrQvCharacteristicMember qvCharacteristicMember = null;
                
                foreach (ICoSelectable iCoSelectable in Views)
                {
                    CrQvAttributeMember qvAttributeMember = CrTypes.Instance.TryGetCrQvAttributeMember(iCoSelectable.ModelObject);

                    // Attribute members are tested before characteristic members, and any
                    // attribute member rejects the selection.
                    if(qvAttributeMember != null)
                    {
                        applicableCharacteristicMemberDict = null;
                        break;
                    }

                    qvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCoSelectable.ModelObject);
                    // Every view must resolve to a characteristic member; one that does not ends
                    // the walk with null.
                    if(qvCharacteristicMember == null)
                    {
                        applicableCharacteristicMemberDict = null;
                        break;
                    }

                    // Members whose type reports isResult are not accepted.
                    if(qvCharacteristicMember.CharacteristicMember.getType().isResult())
                    {
                        applicableCharacteristicMemberDict = null;
                        break;
                    }

                    // Here the query view is reached through the member's CrCharacteristic, and
                    // the first member fixes it.
                    if(queryView == null)
                    {
                        queryView = qvCharacteristicMember.CrCharacteristic.CrQvAxis.CrQueryView;
                    }
                    else
                    {

                        if(queryView.QueryView.Equals(qvCharacteristicMember.CrCharacteristic.CrQvAxis.CrQueryView.QueryView))
                        {
                            //do nothing
                        }
                        else
                        {
                            applicableCharacteristicMemberDict = null;
                            break;
                        }
                    }

                    //check the axis if not free
                    if(qvCharacteristicMember.CrCharacteristic.CrQvAxis.Axis.getAxisName().Equals(Axis.FREE))
                    {
                        applicableCharacteristicMemberDict = null;
                        break;
                    }

                    // Entries are keyed by the underlying CharacteristicMember, so the same member
                    // selected twice is kept once.
                    if(!applicableCharacteristicMemberDict.ContainsKey(qvCharacteristicMember.CharacteristicMember))
                    {
                        applicableCharacteristicMemberDict.Add(qvCharacteristicMember.CharacteristicMember, qvCharacteristicMember);
                    }
                }

                if(applicableCharacteristicMemberDict != null && applicableCharacteristicMemberDict.Count > 0)
                {
                    result = new List<CrQvCharacteristicMember>(((IEnumerable<CrQvCharacteristicMember>)applicableCharacteristicMemberDict.Values));
                }

                mListOfDirectSelectedDrilledDownCharacteristicMembersInOneQvCalculated = true;
                mListOfDirectSelectedDrilledDownCharacteristicMembersInOneQv = result;
            }


            return result;
        }

    }
}
