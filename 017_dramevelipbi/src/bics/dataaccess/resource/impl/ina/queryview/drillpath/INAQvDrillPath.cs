/*
 * Presents a metadata hierarchy as a drill path of query-view characteristics. getLevels builds
 * the level list on its first call and caches it, so later calls return the same list. Name and
 * text pass straight through from the hierarchy, and no alternative name is offered. The
 * interface's getLevels goes through getLevelsBridge to reach the same cached list.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using System.ComponentModel;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.drillpath
{
    public class INAQvDrillPath : Object, IProviderQvDrillPath, IObject
    {
        private INAMdHierarchy inaMdHierarchy;

        private IModifiableList levels;

        public INAQvDrillPath(INAMdHierarchy inaMdHierarchy)
        {
            this.inaMdHierarchy = inaMdHierarchy;
        }

        public virtual IModifiableList getLevels()
        {
            // A null field means the list has not been built yet; once built, it is never rebuilt.
            if (this.levels == null)
            {
                INAQvHierarchyCharacteristic characteristic = this.inaMdHierarchy.getCharacteristic();
                INAQueryView inaQueryView = characteristic.getQueryView();
                INAQvHierarchy accessHierarchy = this.inaMdHierarchy.getMemberAccessHierarchy();
                // Levels 0 through this number, inclusive, are visited by the loop below.
                int highestDefinedLevel = accessHierarchy.getMaximumLevel().getLevelNumber();
                this.levels = ModifiableList.createModifiableList(inaQueryView.getSessionAnchor());
                bool hasAllLevel = false;
                // Only level-based hierarchies are checked for an ALL level; for other hierarchies
                // the offset stays 0.
                if (this.inaMdHierarchy.isLevelBased())
                {
                    List levels = accessHierarchy.getLevels();
                    Iterator iterator0 = levels.iterator();
                    while (iterator0.hasNext())
                    {
                        INALevel level = (INALevel)iterator0.next();
                        if (level.getLevelType() == INALevelType.ALL)
                        {
                            hasAllLevel = true;
                            break;
                        }
                    }
                }
                // With an ALL level present, drill numbers are shifted down by one: hierarchy
                // level 2 becomes drill level 1, and level 0 becomes -1.
                int aloffset = hasAllLevel ? 1 : 0;
                for (int i = 0; i <= highestDefinedLevel; i++)
                {
                    INALevel inaMdLevel = (INALevel)accessHierarchy.getLevel(i);
                    string characteristicName = inaMdLevel.getName();
                    INAQvCharacteristic characteristic2 = inaQueryView.getCharacteristicByName(characteristicName);
                    // A hierarchy level whose name matches no characteristic in the query view is
                    // skipped. The list can then have fewer entries than levels, while the numbers
                    // still follow the hierarchy index.
                    if (characteristic2 != null)
                    {
                        INAQvDrillPathLevel level = new INAQvDrillPathLevel(i - aloffset, characteristic2);
                        this.levels.add(level);
                    }
                }
            }
            return this.levels;
        }

        public virtual string getName()
        {
            return this.inaMdHierarchy.getName();
        }

        public virtual string getText()
        {
            return this.inaMdHierarchy.getText();
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual List getLevelsBridge()
        {
            return getLevels();
        }

        [HideFromJava]
        List IProviderQvDrillPath.getLevels()
        {
            return getLevelsBridge();
        }
    }
}
