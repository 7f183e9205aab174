/*
 * Represents a drill path of a query view as an ordered list of levels, each tying a level number
 * to a characteristic. A path built from a provider object is not changeable: on first access its
 * levels are copied from the provider, and the list is then locked. A path built from a name and
 * text is changeable and starts with an empty list. On a changeable path, adding or removing a
 * level unlocks the list, changes it and relocks it, then registers or unregisters the path on the
 * level's characteristic.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.drillpath
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath" })]
    public class QvDrillPath : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath, dramevel.ip.bi.@base.application.@base.IObject
    {
        // Created lazily by getLevels; the other members call getLevels before reading this field,
        // because it is null until then.
        [SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/drillpath/IQvDrillPathLevel;>;")]
        internal dramevel.ip.bi.@base.application.@base.IModifiableListBase levels = null;
        // Set only by the provider constructor; it stays null for changeable paths, and getLevels
        // then leaves the new list empty.
        internal dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPath providerQvDrillPath = null;
        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private bool isModeled;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private string name;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private string text;

        // Provider-backed path: name and text are read once from the provider here. isModeled is
        // false, so isChangeable returns false and addLevel and removeLevel refuse changes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 3, 232, 38, 231, 70, 231, 85, 103, 103, 108, 108, 103 })]
        public QvDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPath providerQvDrillPath)
            {
            this.queryView = queryView;
            isModeled = false;
            name = providerQvDrillPath.getName();
            text = providerQvDrillPath.getText();
            this.providerQvDrillPath = providerQvDrillPath;
            }

        // Changeable path without a provider; getLevels creates its list empty and does not lock
        // it at that point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 159, 183, 232, 50, 231, 70, 231, 73, 103, 103, 103, 103 })]
        public QvDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, string name, string text)
            {
            this.queryView = queryView;
            isModeled = true;
            this.name = name;
            this.text = text;
            }


        // Builds the list on the first call, using the query view's session anchor. Each provider
        // level is matched by name to the query view's characteristic and wrapped in a new
        // QvDrillPathLevel with the provider's level number. The filled list is then locked, so
        // later changes must unlock it first, as addLevel and removeLevel do.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 18, 107, 118, 107, 108, 120, 119, 110, 238, 61, 232, 69, 172 })]
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/drillpath/IQvDrillPathLevel;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getLevels()
            {
            if (levels == null)
            {
                levels = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(queryView.getSessionAnchor());
                if (providerQvDrillPath != null)
                {
                    java.util.List providerLevels = providerQvDrillPath.getLevels();
                    java.util.Iterator iterator = providerLevels.iterator();
                    while (iterator.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPathLevel providerLevel = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPathLevel)iterator.next();
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = queryView.getCharacteristic(providerLevel.getCharacteristic().getName());
                        QvDrillPathLevel level = new QvDrillPathLevel(providerLevel.getLevelNumber(), characteristic);
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)levels).add((object)level);
                    }

                    levels.setLocked(true);
                }
            }

            return levels;
        }


        // Looks the level up by characteristic name through the list's keyed get; a null
        // characteristic returns null without building the list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 55, 102, 130, 103 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel getLevel(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic)
            {
            if (characteristic == null)
            {
                return null;
            }

            getLevels();
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)levels).get(characteristic.getName());
        }


        // Only paths built from a name and text report true; provider-backed paths report false.
        public virtual bool isChangeable()
            {
            return isModeled;
        }


        public virtual string getName()
            {
            return name;
        }


        // No alternative name is kept, so this and getAlternativeName always report none.
        public virtual bool hasAlternativeName()
            {
            return false;
        }


        public virtual string getAlternativeName()
            {
            return null;
        }


        public virtual string getText()
            {
            return text;
        }


        // Returns the existing level for the characteristic if there is one. Otherwise, on a
        // changeable path, it creates a level numbered with the current list size, e.g. 2 when the
        // path already has two levels, but does not add it; the caller must pass it to addLevel. A
        // non-changeable path with no match returns null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 64, 102, 130, 104, 113, 114, 130 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel createLevel(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic)
            {
            if (characteristic == null)
            {
                return null;
            }

            dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel level = getLevel(characteristic);
            if (isChangeable() && level == null)
            {
                QvDrillPathLevel newLevel = new QvDrillPathLevel(((java.util.List)getLevels()).size(), characteristic);
                return newLevel;
            }

            return level;
        }


        // Adds only on a changeable path and only a level not already in the list. After a
        // successful add, the path registers itself on the level's characteristic. True is
        // returned only when that characteristic exists, so a level without a characteristic is
        // added yet reports false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 77, 113, 103, 113, 108, 109, 108, 102, 108, 102, 104, 226, 69 })]
        public virtual bool addLevel(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel level)
            {
            if (level != null && isChangeable())
            {
                getLevels();
                if (!((java.util.List)levels).contains((object)level))
                {
                    levels.setLocked(false);
                    bool added = ((dramevel.ip.bi.@base.application.@base.IModifiableList)levels).add((object)level);
                    levels.setLocked(true);
                    if (added)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)level.getCharacteristic();
                        if (characteristic != null)
                        {
                            characteristic.addDrillPath(this);
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        // Mirrors addLevel: the lock is lifted only around the remove, and a removed level's
        // characteristic has this path unregistered. Returns false on a non-changeable path or
        // when the level was not in the list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 97, 107, 103, 108, 109, 108, 102, 108, 104, 162 })]
        public virtual bool removeLevel(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel level)
            {
            if (isChangeable())
            {
                getLevels();
                levels.setLocked(false);
                bool removed = ((dramevel.ip.bi.@base.application.@base.IModifiableList)levels).remove((object)level);
                levels.setLocked(true);
                if (removed)
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)level.getCharacteristic();
                    characteristic.removeDrillPath(this);
                    return true;
                }
            }

            return false;
        }
    }
}
