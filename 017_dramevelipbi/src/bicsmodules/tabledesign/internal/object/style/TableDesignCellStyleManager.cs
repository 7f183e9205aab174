/*
 * Holds the cell styles of a table design in a map keyed by style id and answers lookups by name
 * or by id. Lookups by name always build a CUSTOM id, while lookups by id fall back to predefined
 * defaults when a PREDEFINED id is not stored. Adding or removing a style raises CELL_STYLE_CHANGE
 * on the table design manager only when some operation of that manager has the style as its value.
 * Serialization writes all stored styles under one STYLE_LIST node, and deserialization feeds
 * style nodes back through addStyle, so loading can raise those events too.
 */
using System.Runtime.CompilerServices;
using java;
using java.awt;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.@base.service.xml;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style
{

    public class TableDesignCellStyleManager : Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignStyleManager
    {
        public const string XML_TAG = "STYLE_LIST";

        /// <summary>
        /// Keyed by TdStyleId, so a second style with an equal id replaces the first.
        /// </summary>
        private Map styles = new HashMap();
        private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;

        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyleDefinition styleDefinition;

        /// <summary>
        /// Stores before raising, so any lookup made while handling the event finds the new style;
        /// if no operation uses it, no event is raised.
        /// </summary>
        internal virtual void addStyle(dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStyle style)
        {
            this.styles.put(style.getStyleId(), style);

            if (this.isStyleInUse(style))
            {
                this.tableDesignManager.raiseEvent(TableDesignEventTypes.CELL_STYLE_CHANGE);
            }
        }

        /// <summary>
        /// True only for a stored CUSTOM style under this name; predefined styles are not seen
        /// here.
        /// </summary>
        public virtual bool hasStyle(string name)
        {
            if (this.getStyle(name) == null)
            {
                return false;
            }
            return true;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle getStyle(string name)
        {
            TdStyleId styleId = new TdStyleId(name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType.CUSTOM);
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle)this.styles.get(styleId);
        }

        /// <summary>
        /// Linear scan over all operations that stops at the first operation whose value equals the
        /// given style by the value's Equals; an empty collection gives false.
        /// </summary>
        internal virtual bool isStyleInUse(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable style)
        {
            TdNamedOperationCollection operations = this.tableDesignManager.getOperations();

            Iterator operationIterator = ((Collection)operations).iterator();
            while (operationIterator.hasNext())
            {
                TableDesignOperation operation = (TableDesignOperation)operationIterator.next();
                if (operation.getValue().Equals(style))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The style writes its own content inside a node named by the persistable tag, and
        /// nodeCompleted must follow to close that node.
        /// </summary>
        private void serializeStyle(IDomWriter domWriter, TdCellStyle style)
        {
            domWriter.addNode(TdCellStylePersistable.XML_TAG);
            style.serialize(domWriter);
            domWriter.nodeCompleted();
        }

        public virtual void setStyleDefinition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyleDefinition styleDefinition)
        {
            this.styleDefinition = styleDefinition;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyleDefinition getStyleDefinition()
        {
            return this.styleDefinition;
        }

        public TableDesignCellStyleManager(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager manager) : base()
        {
            this.tableDesignManager = manager;
        }

        /// <summary>
        /// Resolution order: a predefined style matching the design-studio name wins, then a stored
        /// custom style, and otherwise a new empty custom style is built. That new style is not put
        /// into the map, so repeated calls build a fresh one each time.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle getDesignStudioStyle(string name)
        {
            TdCellStylePredefined predefinedStyle = TdCellStylePredefined.getStyleByDesignStudioName(name);
            if (predefinedStyle == null)
            {
                if (hasStyle(name))
                {
                    return getStyle(name);
                }
                TdStyleId styleId = new TdStyleId(name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType.CUSTOM);
                TdCellStyle.TdCellStyleEmpty emptyStyle = new TdCellStyle.TdCellStyleEmpty(tableDesignManager, styleId);
                return emptyStyle.build();
            }
            return predefinedStyle.getDefaultStyle(tableDesignManager);
        }

        /// <summary>
        /// Returns a builder for a CUSTOM id; nothing is stored here.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder getStyleBuilder(string name, Color cellColor, Color fontColor, bool isBold)
        {
            int isBoldInt = isBold ? 1 : 0;
            TdStyleId styleId = new TdStyleId(name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType.CUSTOM);
            return new TdCellStyle.TdCellStyleBuilder(tableDesignManager, styleId, cellColor, fontColor, isBoldInt != 0);
        }

        /// <summary>
        /// Keeps the given style's own id and type instead of forcing CUSTOM.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder getStyleBuilder(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable identifiableStyle, Color cellColor, Color fontColor, bool isBold)
        {
            int isBoldInt = isBold ? 1 : 0;
            return new TdCellStyle.TdCellStyleBuilder(tableDesignManager, identifiableStyle.getStyleId(), cellColor, fontColor, isBoldInt != 0);
        }

        /// <summary>
        /// Returns the map's live values view, whose iteration order follows the HashMap, not
        /// insertion.
        /// </summary>
        public virtual Collection getStyles()
        {
            return this.styles.values();
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle getStyle(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable identifiableStyle)
        {
            TdStyleId styleId = identifiableStyle.getStyleId();
            TdCellStyle style = (TdCellStyle)this.styles.get(styleId);
            // A stored entry wins even for a PREDEFINED id. A missing CUSTOM id yields null, and a
            // missing PREDEFINED id yields the default looked up by the id's name.
            if (style == null && styleId.getStyleType().Equals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType.PREDEFINED))
            {
                return TdCellStylePredefined.valueOf(styleId.getName()).getDefaultStyle(tableDesignManager);
            }
            else
            {
                return style;
            }
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle removeStyle(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable identifiableStyle)
        {
            TdStyleId styleId = identifiableStyle.getStyleId();
            if (styleId.getStyleType().Equals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType.CUSTOM))
            {
                throw new IllegalArgumentException("Remove only supported for Predefined styles");
            }
            // The entry is removed before the event is raised, so listeners no longer find the style.
            // Returns null when nothing was stored under the id.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle removed = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle)this.styles.remove(styleId);
            if (isStyleInUse(identifiableStyle))
            {
                this.tableDesignManager.raiseEvent(TableDesignEventTypes.CELL_STYLE_CHANGE);
            }
            return removed;
        }


        /// <summary>
        /// Walks the children from the first sibling onward, skipping nodes with any other name and
        /// styles that deserialize to null. childrenCompleted is called only when children existed.
        /// </summary>
        public virtual void deserialize(IDomReader domReader)
        {
            if (domReader.hasChildren())
            {
                domReader.firstChild();
                do
                {
                    if (String.instancehelper_equals(domReader.getName(), TdCellStylePersistable.XML_TAG))
                    {
                        TdCellStyle style = TdCellStylePersistable.deserialize(domReader);
                        if (style != null)
                        {
                            addStyle(style);
                        }
                    }
                } while (domReader.next());
                domReader.childrenCompleted();
            }
        }

        /// <summary>
        /// Each stored style becomes one child node in map order, so the output order can differ
        /// from the order the styles were added.
        /// </summary>
        public virtual void serialize(IDomWriter domWriter)
        {
            domWriter.addNode(XML_TAG);
            Iterator styleIterator = this.styles.values().iterator();
            while (styleIterator.hasNext())
            {
                TdCellStyle style = (TdCellStyle)styleIterator.next();
                serializeStyle(domWriter, style);
            }
            domWriter.nodeCompleted();
        }
    }
}
