/*
 * Holds one interval entry of a variable prompt, with the low and high ends kept as separate
 * component lists and as display strings. The constructor fills both ends from a single-member or
 * interval component. ActiveValue then chooses which end GetValue, GetComponentList,
 * SetComponentList and UpdateValue work on. When a whole interval is applied through
 * SetComponentList, both ends are replaced and a flag makes UpdateValue refresh both strings once.
 * LocalComponent builds a new interval component from the stored ends.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.Logging;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    class VariableSingleInterval : VariableSingleComponent
    {
        /// <summary>
        /// Selects the end being edited: FromTo.FromValue means the low end, and any other value
        /// means the high end.
        /// </summary>
        public FromTo ActiveValue { get; set; }

        /// <summary>
        /// Each list is expected to hold at most one member; GetValidInterval and CheckForInterval
        /// only read a list whose size is exactly one.
        /// </summary>
        protected IComponentList _componentListLow;
        protected IComponentList _componentListHigh;

        /// <summary>
        /// Set when SetComponentList receives a full interval, so the next UpdateValue rewrites
        /// both FromValue and ToValue instead of only the active end.
        /// </summary>
        private bool _completeUpdateRequired;

        public VariableSingleInterval() : base() { }

        /// <summary>
        /// Passes a null single member to the base. A single-member component puts the same member
        /// in both lists, giving an interval of equal ends. An interval component splits into its
        /// low and high members. Any other type is only logged, and both lists stay empty.
        /// </summary>
        public VariableSingleInterval(VariableInterval variable, IComponent component) : base(variable, (ISingleMember)null)
        {
            IComponent iComponent = component;

            IComponentList cLow = Variable.CreateComponentList();
            IComponentList cHigh = Variable.CreateComponentList();
            if (iComponent != null)
            {
                if (iComponent.getType() == Selection.ComponentType.SINGLE_MEMBER)
                {
                    if (iComponent.isSingleMemberSelection())
                    {
                        cLow.addMember(iComponent.getSingleMember());
                        cHigh.addMember(iComponent.getSingleMember());
                    }
                    else
                    {
                        CoLogger.Write("Interval ComponentType: " + iComponent.getType().ToString() + ", however isSingleMemberSelection = false?");
                    }
                }
                else if (iComponent.getType() == Selection.ComponentType.INTERVAL)
                {
                    cLow.addMember(((IInterval)iComponent).getLow());
                    cHigh.addMember(((IInterval)iComponent).getHigh());
                }
                else
                {
                    CoLogger.Write("Interval ComponentType: " + iComponent.getType().ToString() + "not expected");
                }
            }

            // A list is kept only when it yields an input string, so an empty or unrecognised
            // component leaves the fields unassigned here.
            if (cLow.hasInputString())
            {
                FromValue = cLow.getInputString();
                _componentListLow = cLow;
            }

            if (cHigh.hasInputString())
            {
                ToValue = cHigh.getInputString();
                _componentListHigh = cHigh;
            }

            if (MultiComponent)
            {
                ShowRemove = true;
            }
        }

        public IComponentList FromValueComponentList
        {
            get
            {
                return _componentListLow;
            }
            set
            {
                _componentListLow = value;
            }
        }

        public IComponentList ToValueComponentList
        {
            get
            {
                return _componentListHigh;
            }
            set
            {
                _componentListHigh = value;
            }
        }

        private bool _showRemove;
        public bool ShowRemove
        {
            get
            {
                return _showRemove;
            }
            set
            {
                if (value != _showRemove)
                {
                    _showRemove = value;
                    OnPropertyChanged("ShowRemove");
                }
            }
        }

        private bool _showAdd;
        public bool ShowAdd
        {
            get
            {
                return _showAdd;
            }
            set
            {
                if (value != _showAdd)
                {
                    _showAdd = value;
                    OnPropertyChanged("ShowAdd");
                }
            }
        }

        /// <summary>
        /// The setter and FromValue's setter call each other; the inequality checks end the loop.
        /// For example, setting "A" stores it in the base, then sets FromValue to "A", whose call
        /// back to DisplayValue finds "A" already there and does nothing.
        /// </summary>
        public override string DisplayValue
        {
            get
            {
                return base.DisplayValue;
            }
            set
            {
                if (value != base.DisplayValue)
                {
                    base.DisplayValue = value;
                    FromValue = value;
                    OnPropertyChanged("DisplayValue");
                }
            }
        }

        private string _fromValue;
        public string FromValue
        {
            get
            {
                return _fromValue;
            }
            set
            {
                if (value != _fromValue)
                {
                    _fromValue = value;
                    // Keeps the shown display text equal to the low end.
                    DisplayValue = value;
                    OnPropertyChanged("FromValue");
                }
            }
        }

        private string _toValue;
        public string ToValue
        {
            get
            {
                return _toValue;
            }
            set
            {
                if (value != _toValue)
                {
                    _toValue = value;
                    OnPropertyChanged("ToValue");
                }
            }
        }

        public override IComponent LocalComponent
        {
            get
            {
                // Asks the underlying variable's characteristic for a fresh interval component,
                // which GetValidInterval fills from the stored ends.
                IInterval iInterval = (IInterval)((ICharacteristicMemberVariable)Variable.CrVariable.BicsVariable).getCharacteristic().createSelectionComponent(Selection.ComponentType.INTERVAL);

                return GetValidInterval(iInterval);
            }
        }

        /// <summary>
        /// An end counts only if its list holds exactly one ISingleMember. A missing end copies the
        /// other one, so a low of X with no high gives X to X. If both are missing, the interval is
        /// left as it was created. The result is a new component list holding the interval.
        /// </summary>
        protected IComponentList GetValidInterval(IInterval iInterval)
        {
            IInfoObjectMember member1 = _componentListLow != null && _componentListLow.size() == 1 ? (_componentListLow.get(0) as ISingleMember)?.get() : null;
            IInfoObjectMember member2 = _componentListHigh != null && _componentListHigh.size() == 1 ? (_componentListHigh.get(0) as ISingleMember)?.get() : null;

            if (member1 == null)
                member1 = member2;
            if (member2 == null)
                member2 = member1;

            if (member1 != null && member2 != null)
            {
                iInterval.setLow(member1);
                iInterval.setHigh(member2);
            }

            IComponentList cList = Variable.CreateComponentList();
            cList.replaceComponents(iInterval);
            return cList;
        }

        public override string GenerateContextTag()
        {
            return Variable.CrVariable.BicsVariable.getTechnicalName();
        }

        /// <summary>
        /// Always returns false, so this entry opts out of forced strict validation.
        /// </summary>
        protected override bool UseForceStrictValidation()
        {
            return false;
        }

        public override string GetValue()
        {
            // FromTo.FromValue picks the lower end; any other value picks the upper end.
            return ActiveValue == FromTo.FromValue ? FromValue : ToValue;
        }

        /// <summary>
        /// After a full interval was applied, both strings are refreshed and the flag is cleared.
        /// Otherwise only the string of the active end is refreshed from its list.
        /// </summary>
        protected override void UpdateValue()
        {
            if (_completeUpdateRequired)
            {
                FromValue = GetValue(_componentListLow);
                ToValue = GetValue(_componentListHigh);
                _completeUpdateRequired = false;
            }
            else
            {
                if (this.ActiveValue == FromTo.FromValue)
                {
                    FromValue = GetValue(_componentListLow);
                }
                else
                {
                    ToValue = GetValue(_componentListHigh);
                }
            }
        }

        /// <summary>
        /// A null list or a null input string yields an empty string, so the display values never
        /// become null from here.
        /// </summary>
        private string GetValue(IComponentList componentList)
        {
            return (componentList?.getInputString()) ?? String.Empty;
        }

        /// <summary>
        /// Returns the interval only when the list holds exactly one component and that component
        /// reports the INTERVAL type; otherwise it returns null.
        /// </summary>
        protected IInterval CheckForInterval(IComponentList componentList)
        {
            if (componentList != null && componentList.size() == 1)
            {
                if (componentList.get(0) is ISelectionComponent iSelectionComponent && iSelectionComponent.getType().Equals(Selection.ComponentType.INTERVAL))
                {
                    return componentList.get(0) as IInterval;
                }
            }
            return null;
        }

        public override IComponentList GetComponentList()
        {
            return ActiveValue == FromTo.FromValue ? _componentListLow : _componentListHigh;
        }

        /// <summary>
        /// A single interval replaces both ends with new one-member lists and marks both strings
        /// for refresh. Any other list, including null, replaces only the active end's list as
        /// given and clears the flag.
        /// </summary>
        public override void SetComponentList(IComponentList componentList)
        {
            IInterval iInterval = CheckForInterval(componentList);
            if (iInterval != null)
            {
                _completeUpdateRequired = true;
                _componentListLow = Variable.CreateComponentList();
                _componentListLow.addMember(iInterval.getLow());
                _componentListHigh = Variable.CreateComponentList();
                _componentListHigh.addMember(iInterval.getHigh());
                return;
            }

            _completeUpdateRequired = false;
            if (ActiveValue == FromTo.FromValue)
            {
                _componentListLow = componentList;
            }
            else
            {
                _componentListHigh = componentList;
            }
        }

        /// <summary>
        /// The context object is not used; the components go straight to SetComponentList.
        /// </summary>
        public override void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            SetComponentList(iComponents);
        }
    }
}
