/*
 * Keeps a model's planning function and planning sequence usages in two collections that must stay
 * in step: a dictionary keyed by the lower-cased usage key for lookup, and a list holding the
 * usages in order for index access, enumeration and serialization. Adding and removing update both
 * collections, subscribe to or unsubscribe from each usage's change events, and raise a manager
 * event. A key change reported by a usage re-keys the dictionary. Key changes and add or remove
 * events recompute display descriptions, so usages of the same kind that share a text also show
 * their key. Loading from XML rebuilds the usages through the same add path.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using PropertyEventArgs = dramevel.ip.bi.pioneer.common.models.CoPropertyBase.EventArgs;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrPlanningObjectManager : CrModelBase, IEnumerable<CrPlanningObjectUsage>, IReleasable
    {
        /// <summary>
        /// Lookup is case-insensitive because every key is lower-cased on the way in and in
        /// GetPlanObject. Two keys that differ only in case therefore collide.
        /// </summary>
        private Dictionary<string, CrPlanningObjectUsage> _planObjects;
        /// <summary>
        /// Holds the order for index-based methods, enumeration and Serialize. The dictionary has
        /// no order of its own.
        /// </summary>
        private List<CrPlanningObjectUsage> _planObjectsSorted;

        public const string XmlPlanningObjects = "PlanningObjects";

        public int Count
        {
            get { return _planObjects?.Count ?? 0; }
        }

        public CrPlanningObjectManager(ICrModel parent)
            : base(parent)
        {
            _planObjects = new Dictionary<string, CrPlanningObjectUsage>();
            _planObjectsSorted = new List<CrPlanningObjectUsage>();
        }

        public override void Release()
        {
            if (IsReleased)
            {
                return;
            }

            try
            {
                // Releases each usage through the read-only view before both collections are
                // emptied.
                foreach (CrPlanningObjectUsage pfuSorted in PlanObjectsSorted)
                    ModelApplicationHelper.TryRelease(pfuSorted, "Release");

                _planObjects.Clear();
                _planObjectsSorted.Clear();
            }
            finally
            {
                base.Release();
            }
        }

        public void AddPlanObject(CrPlanningObjectUsage planObject)
        {
            // Appends, because the index equals the current count.
            AddPlanObject(planObject, Count);
        }

        public void AddPlanObject(CrPlanningObjectUsage planObject, int index)
        {
            ModelApplication.AssignConnectivityContext(false);
            // Dictionary.Add throws on a duplicate lower-cased key. This happens before the list
            // insert and the event subscription, so neither of those takes place.
            _planObjects.Add(planObject.Key.StringValue.ToLower(), planObject);
            // The index must lie between 0 and Count, or List.Insert throws.
            _planObjectsSorted.Insert(index, planObject);
            planObject.ModelChangedEvent += new CommonEventHandler(EhPlanObjectChangedEvent);

            // The raised manager event reaches OnModelChangedEvent, which recomputes display
            // descriptions now that the new usage is in both collections.
            OnPlanObjectAdded(planObject);
        }

        public void RemovePlanObject(CrPlanningObjectUsage planObject)
        {
            if (planObject == null) return;
            // Raised while the usage is still in both collections, so handlers can still find it.
            OnBeforePlanObjectRemove(planObject);
            planObject.ModelChangedEvent -= EhPlanObjectChangedEvent;
            _planObjectsSorted.Remove(planObject);


            _planObjects.Remove(planObject.Key.StringValue.ToLower());
            // Called directly because no after-remove event exists. A usage whose duplicate text
            // was just removed goes back to showing its plain text.
            UpdatePlanningObjectDescriptions();
        }

        public void RemovePlanObject(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list.
            CrPlanningObjectUsage planObject = _planObjectsSorted[index];
            RemovePlanObject(planObject);
        }



        public CrPlanningObjectUsage GetPlanObject(string key)
        {
            CrPlanningObjectUsage planObject;
            // Returns null when no usage has this key in any letter case.
            _planObjects.TryGetValue(key.ToLower(), out planObject);
            return planObject;
        }

        public CrPlanningObjectUsage GetPlanObjectByIndex(int index)
        {
            return _planObjectsSorted[index];
        }

        public string GenerateNewPsKey()
        {
            // Tries PS_1, PS_2 and so on until ModelApplication.CheckFreeKey accepts one. If PS_1
            // and PS_2 are taken, the result is PS_3. The loop ends only when a free key is found.
            int counter = 0;
            bool isFreeKeyAvailable = true;
            string key = string.Empty;
            while (isFreeKeyAvailable)
            {
                counter++;
                key = "PS_" + counter;
                if (ModelApplication.CheckFreeKey(key))
                    isFreeKeyAvailable = false;
            }
            return key;
        }

        public string GenerateNewPfKey()
        {
            int counter = 0;
            bool isFreeKeyAvailable = true;
            string key = string.Empty;
            while (isFreeKeyAvailable)
            {
                counter++;
                // Uses the same search as GenerateNewPsKey, with the PF_ prefix.
                key = "PF_" + counter;
                if (ModelApplication.CheckFreeKey(key))
                    isFreeKeyAvailable = false;
            }
            return key;
        }


        private IList<CrPlanningObjectUsage> PlanObjectsSorted
        {
            get { return _planObjectsSorted.AsReadOnly(); }
        }


        /// <summary>
		/// overrides the default implemetation to test the planning
        /// function for changes within any pending calculation. This
        /// can happen if someone tries to close the edit panel without
        /// leaveing a variable field it can leed into this situation.
        /// </summary>
        public override void DoPendingCalculations()
        {
            // Every usage finishes its own pending work before the base class does.
            foreach (CrPlanningObjectUsage pfu in this)
                pfu.DoPendingCalculations();
            base.DoPendingCalculations();
        }

        public void PrepareSave()
        {
            foreach (CrPlanningObjectUsage pfu in this)
                pfu.PrepareForSave();
        }

        public List<string> ClearPlanningObjectFromDataProvider(ICrDataProvider dataProvider, bool withMessage)
        {
            List<string> pfus = new List<string>();
            foreach (CrPlanningObjectUsage planningObject in this)
            {
                // Only function usages have a selector data provider, so sequence usages are
                // skipped.
                CrPlanningFunctionUsage pfu = planningObject as CrPlanningFunctionUsage;
                if (pfu != null && pfu.SelectorDataProvider == dataProvider)
                {
                    pfus.Add(pfu.Key.StringValue);
                    // The returned list holds the keys of exactly the usages whose selector was
                    // cleared here.
                    pfu.SelectorDataProvider = null;

                    if (withMessage)
                    {
                        // Adds one warning per cleared function, with the usage key filled in as
                        // the message variable.
                        CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, 103041);
                        config.Var1 = pfu.Key.StringValue;
                        CrSession.Instance.Messenger.Add(config);
                    }
                }
            }
            return pfus;
        }

        private void UpdatePlanningObjectDescriptions()
        {
            // Functions and sequences are checked separately, so a function and a sequence with
            // the same text do not count as duplicates.
            Dictionary<string, CrPlanningObjectUsage> functions = new Dictionary<string, CrPlanningObjectUsage>();
            Dictionary<string, CrPlanningObjectUsage> sequences = new Dictionary<string, CrPlanningObjectUsage>();

            Dictionary<string, CrPlanningObjectUsage> dict = null; 
            foreach (CrPlanningObjectUsage crPOU in this)
            {
                if (crPOU is CrPlanningFunctionUsage)
                    dict = functions;
                else if (crPOU is CrPlanningSequenceUsage)
                    dict = sequences;

                CrPlanningObjectUsage oPOU = null;
                // Texts are compared exactly, including case. Only the first usage seen with a
                // given text is stored.
                dict.TryGetValue(crPOU.GetText(), out oPOU);
                if (oPOU == null)           // Key not existent (yet) in dictionary
                {
                    crPOU.DisplayDescription = crPOU.GetText();
                    dict.Add(crPOU.GetText(), crPOU);       // Add to dictionary
                }
                else                        // Key exists already in dictionary
                {
                    // With three functions all titled "Copy", the first keeps the plain text. The
                    // second finds the first, so both switch to text with key. The third also
                    // finds the first, and sets itself and the first to text with key again.
                    crPOU.DisplayDescription = crPOU.GetTextWithKey();
                    oPOU.DisplayDescription = oPOU.GetTextWithKey();
                }
            }
        }

        protected void OnBeforePlanObjectRemove(CrPlanningObjectUsage planObject)
        {
            EventArgs args = new EventArgs(EventType.BeforePlanObjectRemove, planObject);
            OnModelChangedEvent(args);
        }

        protected void OnPlanObjectAdded(CrPlanningObjectUsage planObject)
        {
            EventArgs args = new EventArgs(EventType.PlanObjectAdded, planObject);
            OnModelChangedEvent(args);
        }

        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            PropertyEventArgs propertyArgs = eventArgs as PropertyEventArgs;
            // && binds tighter than ||. Descriptions are recomputed for a key property change, for
            // any manager event and for any usage event.
            if (propertyArgs != null && propertyArgs.Property.Name == PROPERTY_KEY
                || eventArgs is CrPlanningObjectManager.EventArgs
                || eventArgs is CrPlanningObjectUsage.EventArgs)
                UpdatePlanningObjectDescriptions();
            base.OnModelChangedEvent(eventArgs);
        }

        private void EhPlanObjectChangedEvent(CoEventArgs eventArgs)
        {
            PropertyEventArgs propertyArgs = eventArgs as PropertyEventArgs;
            if (propertyArgs != null && propertyArgs.Property.Name.Equals(PROPERTY_KEY))
            {
                // The usage is looked up under its old key, because the dictionary has not been
                // re-keyed yet.
                CrPlanningObjectUsage planObject = GetPlanObject((string)propertyArgs.OldValue);
                if (planObject != null)
                {
                    // Re-keys the entry so later lookups use the new key. Add throws if another
                    // usage already holds the new key in any letter case.
                    _planObjects.Remove(((string)propertyArgs.OldValue).ToLower());
                    _planObjects.Add(planObject.Key.StringValue.ToLower(), planObject);
                }
            }

            // Forwarding the event lets OnModelChangedEvent recompute descriptions and pass the
            // change on to listeners of the manager.
            OnModelChangedEvent(eventArgs);
        }

        public IEnumerator<CrPlanningObjectUsage> GetEnumerator()
        {
            // Walks the list directly. Adding or removing usages inside a foreach over the manager
            // makes the list enumerator throw InvalidOperationException.
            foreach (CrPlanningObjectUsage pops in _planObjectsSorted)
                yield return pops;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (CrPlanningObjectUsage pops in _planObjectsSorted)
                yield return pops;
        }

        public void Serialize(XmlWriter writer, bool forceCompressBicsStateXml)
        {
            writer.WriteStartElement(XmlPlanningObjects);

            foreach (CrPlanningObjectUsage pops in this)
            {
                // The stored object type decides the cast. Any other type throws while the
                // PlanningObjects element is still open.
                switch (pops.ObjectInfo.PlanningObjectType)
                {
                    case CoePlanningObjectType.Function:
                        ((CrPlanningFunctionUsage)pops).Serialize(writer, forceCompressBicsStateXml);
                        break;
                    case CoePlanningObjectType.Sequence:
                        ((CrPlanningSequenceUsage)pops).Serialize(writer, forceCompressBicsStateXml);
                        break;
                    default:
                        throw new Exception("invalid PlanningObjectType: " + pops.ObjectInfo.PlanningObjectType.ToString());
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// All function usages are read before all sequence usages. After loading, functions
        /// therefore come first in the list, whatever the order in the XML. The result is true only
        /// if every usage loaded successfully.
        /// </summary>
        public bool Deserialize(XmlNode xmlNode)
        {
            bool success = true;

            // iterate all PFUs
            XmlNodeList nodes = CoUtils.XMLSelectNodes(xmlNode, "PlanningFunctionUsage");
            foreach (XmlNode xmlPfu in nodes)
            {
                bool res;
                CrPlanningFunctionUsage pfu = DeserializePlanningFunction(xmlPfu, out res);
                success &= res;
            }

            // iterate all PSUs
            nodes = CoUtils.XMLSelectNodes(xmlNode, "PlanningSequenceUsage");
            foreach (XmlNode xmlPsu in nodes)
            {
                bool res;
                CrPlanningSequenceUsage psu = DeserializePlanningSequence(xmlPsu, out res);
                success &= res;
            }

            return success;
        }

        public CrPlanningFunctionUsage DeserializePlanningFunction(XmlNode xmlPfu, out bool success)
        {
            // The key is read from the child element named by PROPERTY_KEY before the usage is
            // built, so the new usage carries its key from the start.
            string key = CoUtils.XMLSelectSingleNode(xmlPfu, PROPERTY_KEY).InnerText;
            CrPlanningFunctionUsage pfu = new CrPlanningFunctionUsage(this, key);

            success = pfu.Deserialize(xmlPfu);
            // The usage is added even when its own Deserialize returned false. Only the success
            // flag reports the failure.
            AddPlanObject(pfu);

            return pfu;
        }

        public CrPlanningFunctionUsage DeserializePlanningFunction(XmlNode xmlPfu)
        {
            bool success;
            return DeserializePlanningFunction(xmlPfu, out success);
        }

        public CrPlanningSequenceUsage DeserializePlanningSequence(XmlNode xmlPsu, out bool success)
        {
            string key = CoUtils.XMLSelectSingleNode(xmlPsu, PROPERTY_KEY).InnerText;
            CrPlanningSequenceUsage psu = new CrPlanningSequenceUsage(this, key);

            success = psu.Deserialize(xmlPsu);
            AddPlanObject(psu);

            return psu;
        }

        public CrPlanningSequenceUsage DeserializePlanningSequence(XmlNode xmlPsu)
        {
            bool success;
            return DeserializePlanningSequence(xmlPsu, out success);
        }

        /// <summary>
        /// Event arguments for plan object changes
        /// </summary>
        public class EventArgs : CoEventArgs
        {
            /// <summary>
            /// Tells listeners whether the event came before a removal or after an addition.
            /// </summary>
            public EventType Type
            {
                get;
                set;
            }

            public CrPlanningObjectUsage PlanObject
            {
                get;
                set;
            }

            public EventArgs(EventType iType, CrPlanningObjectUsage planObject)
            {
                Type = iType;
                PlanObject = planObject;
            }
        }

        /// <summary>
        /// Kind of plan object change
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// Raised by RemovePlanObject while the usage is still registered.
            /// </summary>
            BeforePlanObjectRemove,
            /// <summary>
            /// Raised by AddPlanObject after the usage is in both collections.
            /// </summary>
            PlanObjectAdded
        }
    }
}
