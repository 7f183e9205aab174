/*
 * Wraps one backend characteristic member as a node in a selector tree and works out its check
 * state. The state comes from the characteristic's selection component list, from the member's own
 * internal state, and from the states of its cached children. GetMemberList lazily builds the
 * child list from the backend hierarchy node and reuses the selector members already registered in
 * the characteristic's Members dictionary. Setting CheckState pushes the new state down through
 * the children that are already cached when the characteristic propagates selection. Reading
 * CheckState derives the state bottom-up from those same children. Equality and hashing depend
 * only on the wrapped backend object.
 */
using System; 
using System.Collections.Generic; 
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy; 
using dramevel.ip.bi.bics.dataaccess.consumer.selector; 
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members; 
using dramevel.ip.bi.bics.dataaccess.@base.constants; 
using dramevel.ip.bi.bics.dataaccess.consumer.metadata; 
using dramevel.ip.bi.pioneer.core.main; 
using dramevel.ip.bi.pioneer.common; 
using dramevel.ip.bi.pioneer.common.models; 
using dramevel.ip.bi.pioneer.core.models; 
using dramevel.ip.bi.pioneer.common.Logging; 
using dramevel.ip.bi.pioneer.common.commands; 
using dramevel.ip.bi.pioneer.common.messagehandling; 
using dramevel.ip.bi.pioneer.core.commands; 
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.selector
{ 
    /// <summary>
    /// All state fields are NonSerialized, so a deserialized instance holds default values in them:
    /// null references and the enum's default rather than Undetermined, because field initializers
    /// do not run on deserialization.
    /// </summary>
    [Serializable]
    public class CrSelectorMemberLegacy : ICrSelectorMember
    { 
        [NonSerialized]
        protected List< ICrSelectorMember > mCachedChildMembers; 
        
        [NonSerialized]
        protected CrSelectorCheckState mInternalCheckState = CrSelectorCheckState.Undetermined; 
        
        [NonSerialized]
        private ICrSelectorCharacteristic mCharacteristic; 
        
        [NonSerialized]
        private CrCharacteristicMember mMember; 
        
        [NonSerialized]
        private ICrSelectorMember mParentMember;
        
        public CrSelectorMemberLegacy (ICrSelectorCharacteristic iSelectorCharacteristic, ICharacteristicMember iBicsMember)
        { 
            CrCharacteristicMember lCrMember = new CrCharacteristicMember (); 
            // Wraps the raw backend member in a CrCharacteristicMember bound to the
            // characteristic's model, so both constructors end up holding the same kind of member.
            lCrMember.BicsObject = iBicsMember; 
            lCrMember.CrCharacteristic = iSelectorCharacteristic.Characteristic; 
            mCharacteristic = iSelectorCharacteristic; 
            mMember = lCrMember;
        } 
        
        public CrSelectorMemberLegacy (ICrSelectorCharacteristic iCharacteristic, CrCharacteristicMember iMember)
        { 
            mCharacteristic = iCharacteristic; 
            mMember = iMember;
        } 
        
        public CrSelectorMemberLegacy (ICrSelectorCharacteristic iCharacteristic, CrCharacteristicMember iMember, ICrSelectorMember iParentMember)
            : this (iCharacteristic, iMember)
        { 
            mParentMember = iParentMember;
        }
         
        public ICrSelectorCharacteristic Characteristic
        { 
            get
            { 
                return mCharacteristic;
            }
        } 
        
        public CrCharacteristicMember Member
        { 
            get
            { 
                return mMember;
            } 
            
            set
            { 
                mMember = value;
            }
        } 
        
        public ICrSelectorMember ParentMember
        { 
            get
            { 
                return mParentMember;
            } 
            
            set
            { 
                mParentMember = value;
            }
        } 
        
        public bool ChildrenCached
        { 
            get
            { 
                return AreChildrenCached ();
            } 
            
            // Only false has an effect: it drops the cached children so the next GetMemberList
            // rebuilds them from the backend. Assigning true is ignored.
            set
            { 
                if (!value)
                { 
                    mCachedChildMembers?.Clear ();
                    
                    mCachedChildMembers = null;
                }
            }
        } 
        
        public CrSelectorCheckState CheckState
        { 
            get
            { 
                CrSelectorCheckState lCheckState = CrSelectorCheckState.UnChecked;
                
                // Leaves and uncached nodes report their internal state unchanged; only a cached
                // parent derives its state from its children.
                if (HasChildren () && AreChildrenCached ())
                { 
                    List< ICrSelectorMember > lDirectChildList = GetMemberList ();
                    
                    if (lDirectChildList != null)
                    { 
                        // The first child seeds the result. Later children can only downgrade
                        // Checked, or upgrade UnChecked, to SomeSubNodesChecked. For example,
                        // children Checked, Checked and UnChecked give Checked, Checked, then
                        // SomeSubNodesChecked. If the first child is SomeSubNodesChecked or
                        // Undetermined, the result keeps that value.
                        Boolean lIsFirst = true;
                        
                        foreach (ICrSelectorMember lChild in lDirectChildList)
                        { 
                            CrSelectorCheckState lChildCurrentCheckState = lChild.CheckState;
                            
                            if (lIsFirst)
                            { 
                                if (lChildCurrentCheckState == CrSelectorCheckState.Checked)
                                { 
                                    lCheckState = CrSelectorCheckState.Checked;
                                } 
                                else
                                { 
                                    lCheckState = lChildCurrentCheckState;
                                } 
                                
                                lIsFirst = false;
                            } 
                            else if (lCheckState == CrSelectorCheckState.Checked)
                            { 
                                if (lChildCurrentCheckState != CrSelectorCheckState.Checked)
                                { 
                                    lCheckState = CrSelectorCheckState.SomeSubNodesChecked;
                                }
                            } 
                            else if (lCheckState == CrSelectorCheckState.UnChecked)
                            { 
                                if (lChildCurrentCheckState == CrSelectorCheckState.Checked || lChildCurrentCheckState == CrSelectorCheckState.SomeSubNodesChecked)
                                { 
                                    lCheckState = CrSelectorCheckState.SomeSubNodesChecked;
                                }
                            }
                        }
                    }
                    // When selection is not propagated, or selection is explicit, the node's own
                    // state takes precedence. An internal Checked forces Checked, and if the node
                    // itself is not Checked, a full set of checked children only counts as
                    // SomeSubNodesChecked.
                    if (!mCharacteristic.PropagateSelectionInHierarchies || lDirectChildList.Count == 0 || mCharacteristic.ExplicitSelection)
                    { 
                        if (mInternalCheckState == CrSelectorCheckState.Checked)
                        { 
                            lCheckState = CrSelectorCheckState.Checked;
                        } 
                        else if (lCheckState == CrSelectorCheckState.Checked)
                        { 
                            lCheckState = CrSelectorCheckState.SomeSubNodesChecked;
                        }
                    }
                    return lCheckState;
                } 
                else
                { 
                    return mInternalCheckState;
                }
            } 
            
            set
            { 
                // Only Checked and UnChecked can be assigned. The two mixed states are always
                // derived and never stored through this setter, so assigning either one throws an
                // ArgumentException that names the value.
                if (value == CrSelectorCheckState.SomeSubNodesChecked || value == CrSelectorCheckState.Undetermined)
                { 
                    string lEnumType = value.GetType ().Name + "." + Enum.GetName (value.GetType (), value);
                    
                    throw new ArgumentException ("CheckState can not be set to " + lEnumType);
                }
                
                CrSelectorCheckState lCheckState = value;
                
                SetCheckState (this, lCheckState);
            }
        }
        /// <summary>
        /// Builds the path from the hierarchy root down to the member, joining node names with two
        /// backslash characters; a root A with child B gives A, two backslashes, then B. The
        /// argument may be a CrCharacteristicMember, an INode, or null for this instance's own
        /// member. Any other object yields an empty string.
        /// </summary>
        private string GetMemberPath (object iObject)
        { 
            string lPath;
            
            CrCharacteristicMember lMember = null;
            
            INode node = null;
            
            if (iObject is CrCharacteristicMember)
            { 
                lMember = (CrCharacteristicMember )iObject;
                
                if (lMember != null)
                { 
                    node = lMember.CharacteristicMember as INode;
                }
            } 
            else if (iObject is INode)
            { 
                node = iObject as INode;
            }
            
            if (node == null && lMember == null)
            { 
                if (iObject == null)
                { 
                    lMember = mMember;
                } 
                else
                { 
                    return string.Empty;
                }
            }
            
            // Nodes recurse through their backend parents. A member that is not a node uses its
            // name, prefixed by the path of this instance's parent member when that parent holds a
            // backend member.
            if (node != null)
            { 
                if ( ! node.hasParent ())
                { 
                    lPath = node.getNodeName ();
                } 
                else
                { 
                    lPath = GetMemberPath (node.getParent ()) + "\\\\" + node.getNodeName ();
                }
            } 
            else if (mParentMember == null || mParentMember.Member == null || mParentMember.Member.CharacteristicMember == null)
            { 
                lPath = lMember.GetName ();
            } 
            else
            { 
                lPath = GetMemberPath (mParentMember.Member) + "\\\\" + lMember.GetName ();
            }
            return lPath;
        }
        /// <summary>
        /// Asks the backend how this member intersects the characteristic's selection component
        /// list. CONTAINED maps to Checked, PARTIALLY_CONTAINED to SomeSubNodesChecked, and
        /// anything else to UnChecked, so the Undetermined start value is never returned.
        /// </summary>
        public CrSelectorCheckState GetBICSCheckState ()
        { 
            CrSelectorCheckState lCheckState = CrSelectorCheckState.Undetermined;
            
            INode lNode = mMember.CharacteristicMember as INode;
            
            Selection.IntersectionType lIntersectionType = Selection.IntersectionType.NOT_CONTAINED;
            
            try
            { 
                if (lNode != null)
                { 
                    // When selection propagates, the node answers for its whole subtree; otherwise
                    // only the node itself, identified by its path, is tested.
                    if (mCharacteristic.PropagateSelectionInHierarchies)
                    { 
                        lIntersectionType = lNode.descendantsContainedInSelection (mCharacteristic.ComponentList);
                    } 
                    else
                    { 
                        lIntersectionType = lNode.containedInSelection (mCharacteristic.ComponentList, GetMemberPath (lNode));
                    }
                } 
                else
                { 
                    lIntersectionType = mMember.CharacteristicMember.containedInSelection (mCharacteristic.ComponentList, GetMemberPath (null));
                }
            }
            catch (Exception lException)
            { 
                // A backend failure is handed to the session's exception helper for suppression.
                // The intersection then stays NOT_CONTAINED, and the member reports UnChecked.
                int lActivityId = 104001;
                
                CoMessengerConfig lMessengerConfig = new CoMessengerConfig (CoeMessageType.Success, lActivityId);
                
                lMessengerConfig.Exception = lException;
                
                CrSession.Instance.ExceptionHelper.TrySuppressException (lException, lMessengerConfig, CoLogger.Severity.Path, true);
            }
            
            if (lIntersectionType.Equals (Selection.IntersectionType.CONTAINED))
            { 
                lCheckState = CrSelectorCheckState.Checked;
            } 
            else if (lIntersectionType.Equals (Selection.IntersectionType.PARTIALLY_CONTAINED))
            { 
                lCheckState = CrSelectorCheckState.SomeSubNodesChecked;
            } 
            else
            { 
                lCheckState = CrSelectorCheckState.UnChecked;
            }
            
            return lCheckState;
        } 
        
        public bool HasChildren ()
        { 
            // Only a hierarchy node that is not a leaf has children; the cast to INode is reached
            // only after the type check has passed.
            if (mMember.CharacteristicMember.getType () == ICharacteristicMember.TYPE_HIERARCHY_NODE && !((INode )mMember.CharacteristicMember).isLeaf ())
            { 
                return true;
            } 
            else
            { 
                return false;
            }
        } 
        
        private bool AreChildrenCached ()
        { 
            return mCachedChildMembers != null ? true : false;
        } 
        
        public bool HasParent ()
        { 
            return mParentMember != null;
        }  
        /// <summary>
        /// Duplicates are detected with Equals, meaning the same backend object. With iOverwrite
        /// the existing entry is replaced in place so the child order is kept. Each new child is
        /// also registered in the characteristic's Members dictionary unless its backend member is
        /// already a key there.
        /// </summary>
        public void AddChild (ICrSelectorMember iSelectorMember, bool iOverwrite)
        { 
            if (mCachedChildMembers == null)
            { 
                mCachedChildMembers = new List< ICrSelectorMember > ();
            } 
            
            if (mCachedChildMembers.Contains (iSelectorMember))
            { 
                if (iOverwrite)
                { 
                    int lPosition = mCachedChildMembers.IndexOf (iSelectorMember);
                    
                    mCachedChildMembers.RemoveAt (lPosition);
                    
                    mCachedChildMembers.Insert (lPosition, iSelectorMember);
                }
            } 
            else
            { 
                mCachedChildMembers.Add (iSelectorMember);
                
                if (!mCharacteristic.Members.ContainsKey (iSelectorMember.Member.CharacteristicMember))
                { 
                    mCharacteristic.Members.Add (iSelectorMember.Member.CharacteristicMember, iSelectorMember);
                }
            }
        }
        /// <summary>
        /// The wrapped member must be an INode, or the cast throws. Children found in
        /// iExistingChildren are reused and passed with overwrite so they replace equal entries.
        /// Every other child is created through the characteristic and has its state read from the
        /// backend first.
        /// </summary>
        public void CacheChildrenMembers (Dictionary< ICharacteristicMember, ICrSelectorMember> iExistingChildren)
        { 
            IUnmodifiableList lChildren = ((INode)Member.CharacteristicMember).getChildren ();
            
            for (int lIndex = 0; lIndex < lChildren.size (); lIndex++)
            { 
                Boolean lIsAlreadyCached = true;
                ICharacteristicMember lChild = (ICharacteristicMember )lChildren.get (lIndex);
                ICrSelectorMember lSelectorMember = null;
                if (iExistingChildren != null)
                { 
                    iExistingChildren.TryGetValue (lChild, out lSelectorMember);
                }
                
                if (lSelectorMember == null)
                { 
                    lIsAlreadyCached = false;
                    
                    lSelectorMember = mCharacteristic.CreateSelectorMember (lChild);
                    
                    lSelectorMember.InitializeInternalCheckState ();
                } 
                
                AddChild (lSelectorMember, lIsAlreadyCached);
            }
        }
        
        /// <summary>
        /// Builds the child list once and then keeps returning the same list. A member without
        /// children still gets an empty list, which marks its children as cached.
        /// </summary>
        public List< ICrSelectorMember > GetMemberList ()
        { 
            if (mCachedChildMembers == null)
            { 
                mCachedChildMembers = new List< ICrSelectorMember > ();
                
                if ( ! HasChildren ())
                { 
                    return mCachedChildMembers;
                }  
                
                if (mMember.CharacteristicMember.getType () == MemberType.HIERARCHY_NODE)
                { 
                    IUnmodifiableList lChildren = ((INode )mMember.CharacteristicMember).getChildren ();
                    
                    for (int lIndex = 0;lIndex < lChildren.size ();lIndex++)
                    { 
                        ICharacteristicMember lChild = (ICharacteristicMember )lChildren.get (lIndex);
                        
                        CrCharacteristicMember lCrMember = new CrCharacteristicMember ();
                        
                        lCrMember.BicsObject = lChild;
                        
                        lCrMember.CrCharacteristic = mCharacteristic.Characteristic;
                        
                        ICrSelectorMember lExistingMember;
                        
                        // Only existing entries that are CrSelectorMemberLegacy instances are
                        // reused, which keeps child objects and their states shared with the
                        // characteristic's registry.
                        mCharacteristic.Members.TryGetValue (lCrMember.CharacteristicMember, out lExistingMember);
                        
                        ICrSelectorMember lSelectorMember2 = lExistingMember as CrSelectorMemberLegacy;
                        
                        if (lSelectorMember2 == null)
                        { 
                            lSelectorMember2 = mCharacteristic.CreateSelectorMember (lCrMember, (ICrSelectorMember )this);
                            
                            mCharacteristic.Members.Add (lCrMember.CharacteristicMember, lSelectorMember2);
                            
                            lSelectorMember2.InitializeInternalCheckState ();

                            // For a non-structure characteristic with propagation, a new child
                            // inherits the parent's internal Checked or UnChecked state over the
                            // backend result. Other parent states leave the child's
                            // backend-derived state in place.
                            if (!mCharacteristic.Characteristic.Characteristic.isStructure () && mCharacteristic.PropagateSelectionInHierarchies)
                            { 
                                if (mInternalCheckState == CrSelectorCheckState.UnChecked)
                                { 
                                    lSelectorMember2.SetInternalCheckState (CrSelectorCheckState.UnChecked);
                                } 
                                
                                if (mInternalCheckState == CrSelectorCheckState.Checked)
                                { 
                                    lSelectorMember2.SetInternalCheckState (CrSelectorCheckState.Checked);
                                }
                            }
                        }
                        
                        mCachedChildMembers.Add (lSelectorMember2);
                    }
                }
            }
            
            return mCachedChildMembers;
        } 
        
        /// <summary>
        /// The order matters: the backend state is read first, and each later rule can override it.
        /// A user deselect-all without propagation forces UnChecked. An empty selection also forces
        /// UnChecked when propagating or when the component list is empty.
        /// </summary>
        public void InitializeInternalCheckState ()
        { 
            mInternalCheckState = GetBICSCheckState ();
            
            if ( ! mCharacteristic.PropagateSelectionInHierarchies && mCharacteristic.UserDeselectedAll)
            { 
                mInternalCheckState = CrSelectorCheckState.UnChecked;
            }
            
            if (mCharacteristic.EmptySelection)
            { 
                if (mCharacteristic.PropagateSelectionInHierarchies || mCharacteristic.ComponentListEmpty)
                { 
                    mInternalCheckState = CrSelectorCheckState.UnChecked;
                }
            }
        }
        
        /// <summary>
        /// Returns the value in the requested presentation and falls back to the display key when
        /// that value is null or empty. The result is an empty string when the member has no such
        /// attribute.
        /// </summary>
        public string GetAttributeValueForPresentation (CrSelectorAttribute iAttribute, Presentation iPresentation)
        { 
            IAttributeMember lAttribute = mMember.CharacteristicMember.getAttributeMember (iAttribute.Attribute.Attribute);
            
            string lValue = string.Empty;
            
            if (lAttribute != null)
            { 
                if (iPresentation != null)
                { 
                    lValue = lAttribute.getValue (iPresentation);
                }
                
                if (string.IsNullOrEmpty (lValue))
                { 
                    lValue = lAttribute.getValue (Presentation.DISPLAY_KEY);
                }
            }
            return lValue;
        }
        
        public string Name
        { 
            get
            { 
                if (mMember.CharacteristicMember == null)
                { 
                    return string.Empty;
                }
                
                // The key in the member-access presentation, stripped of formatting; Key and
                // ToString are both built from it.
                return CrSelectorTextHelper.RemoveFormatting (mCharacteristic.GetKey (mMember.CharacteristicMember, PresentationType.MEMBER_ACCESS));
            }
        } 
        
        public string Caption
        { 
            get
            { 
                return CrSelectorTextHelper.RemoveFormatting (mCharacteristic.GetText (mMember.CharacteristicMember));
            }
        } 
        
        /// <summary>
        /// For example, key 1000 and caption Berlin give "1000 Berlin" in KeyAndText and "Berlin
        /// 1000" in TextAndKey. Text and the combined modes fall back to the bare key when there is
        /// no caption. A mode outside the switch yields an empty string.
        /// </summary>
        public override string ToString ()
        { 
            string lString = string.Empty;
            
            if (mMember.CharacteristicMember != null)
            { 
                string lKey = Name;
                
                switch (mCharacteristic.TextKeyDisplayMode)
                { 
                    case CrSelectorTextKeyDisplayMode.Text:
                        
                        if (string.IsNullOrEmpty (Caption))
                        { 
                            lString = lKey;
                        } 
                        else
                        { 
                            lString = Caption;
                        }
                        break;
                    case CrSelectorTextKeyDisplayMode.Key:
                        
                        lString = lKey;
                        break;
                    case CrSelectorTextKeyDisplayMode.KeyAndText:
                        if (string.IsNullOrEmpty (Caption))
                        { 
                            lString = lKey;
                        } 
                        else
                        { 
                            lString = lKey + " " + Caption;
                        }
                        break;
                    case CrSelectorTextKeyDisplayMode.TextAndKey:
                        if (string.IsNullOrEmpty (Caption))
                        { 
                            lString = lKey;
                        } 
                        else
                        { 
                            lString = Caption + " " + lKey;
                        }
                        break;
                }
            }
            return lString;
        } 
        
        /// <summary>
        /// Two members are equal when they wrap equal backend objects, or when both wrap none. The
        /// parent, the characteristic and the check state are not compared.
        /// </summary>
        public override bool Equals (object obj)
        { 
            CrSelectorMemberLegacy lOther = obj as CrSelectorMemberLegacy;
            
            if (lOther != null)
            { 
                if (lOther.mMember.BicsObject == null && mMember.BicsObject == null)
                { 
                    return true;
                } 
                
                if (lOther.mMember.BicsObject == null && mMember.BicsObject != null || lOther.mMember.BicsObject != null && mMember.BicsObject == null)
                { 
                    return false;
                }
                
                return lOther.mMember.BicsObject.Equals (mMember.BicsObject);
            }
            
            return false;
        } 
        
        /// <summary>
        /// Hashes the same backend object that Equals compares, so equal members fall into the same
        /// dictionary bucket.
        /// </summary>
        public override int GetHashCode ()
        { 
            return mMember.BicsObject.GetHashCode ();
        } 
        
        /// <summary>
        /// Stores the state on the given member and, when propagating, recurses only into children
        /// that are already cached. Uncached descendants pick the state up later, when
        /// GetMemberList creates them.
        /// </summary>
        private void SetCheckState (CrSelectorMemberLegacy iMember, CrSelectorCheckState iCheckState)
        { 
            iMember.mInternalCheckState = iCheckState;
            
            if (iMember.AreChildrenCached () && mCharacteristic.PropagateSelectionInHierarchies)
            { 
                List< ICrSelectorMember > lDirectChildList = iMember.GetMemberList ();
                
                if (lDirectChildList != null)
                { 
                    foreach (ICrSelectorMember lChild in lDirectChildList)
                    { 
                        SetCheckState (lChild as CrSelectorMemberLegacy, iCheckState);
                    }
                }
            }
        }
        
        /// <summary>
        /// A new property wrapper is built on every read, so it always reflects the current Name.
        /// </summary>
        public CoPropertyString Key
        { 
            get
            {
                return  new CoPropertyString() { Value = Name };
            }
        }
        
        /// <summary>
        /// Every command is allowed for this member.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
            cResult = CoeCommandAllowed.Yes;
        }
        
        public void Delete()
        {
        }
        
        /// <summary>
        /// Returns the backend's selection input string, which is separate from the path built by
        /// GetMemberPath.
        /// </summary>
        public string GetPath()
        {
            return Member.CharacteristicMember.getInputStringForSelection();
        }
        
        /// <summary>
        /// Sets only this member's state: unlike the CheckState setter, it accepts any value and
        /// never touches children.
        /// </summary>
        public void SetInternalCheckState (CrSelectorCheckState iSelectorCheckState)
        { 
            mInternalCheckState = iSelectorCheckState;
        } 
    }
} 
