/*
 * Writes the state of selectors, query views and their parts into a tree through an IDomWriter.
 * Each addNode opens a node that stays current until its matching nodeCompleted, and
 * addNodeAttribute and addElement calls land inside whatever node is open, so the order of calls
 * decides the shape of the output. The long mode value is read as a bit set: the 4 bit adds
 * descriptive extras such as texts, creator and updater data, the structure flag and GIS data; the
 * 4096 bit adds transient hierarchies; a set 512 bit suppresses the VARIABLES block; a set 8192
 * bit suppresses the service description. serializeSelector is the top-level path and hands
 * characteristics, selections, sorters, drill paths, variables and custom parameters to other
 * methods of this class, all of which share the one writer.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.io;
using java.lang;
using ikvm.runtime;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {

  /// <summary>
  /// Serializer for selectors.
  /// </summary>
  public partial class StateDomSerializer : java.lang.Object, IStateDomSerializer {
    /// <summary>
    /// </summary>
    /// <param name="characteristic"> </param>
    /// <param name="domWriter"> </param>
    /// <param name="mode"> </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void serializeCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
      // The structure flag is written only in detailed mode, that is, when the 4 bit of mode is
      // set. For example, mode 4100 has both the 4 and 4096 bits set, so it writes this flag and
      // the transient hierarchies below.
      if ((mode & 4L) > 0L) {
        domWriter.addElement("IS_STRUCTURE", characteristic.isStructure());
      }
      // The info object attributes are written before any hierarchy node is opened, so they sit
      // directly inside the caller's node rather than inside HIERARCHY.
      serializeInfoObjectAttributeContainer(characteristic, domWriter, mode);
      if ((mode & 4096L) > 0L && characteristic.supportsTransientHierarchies()) {
        // The wrapper flag lets TRANSIENT_HIERARCHIES be opened lazily, on the first entry that is
        // actually transient. With no transient entries, no empty wrapper is written. The check
        // further down closes the wrapper only if it was opened, which keeps addNode and
        // nodeCompleted balanced.
        int lv_thsFollow = 0;
        java.util.Iterator it_9 = characteristic.getTransientHierarchies(false).iterator();
        while (it_9.hasNext()) {
          dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy) it_9.next();
          // Entries that report isTransient false are skipped, even though they come from the
          // transient hierarchy list.
          if (mdHierarchy.isTransient()) {
            if (lv_thsFollow == 0) {
              lv_thsFollow = 1;
              domWriter.addNode("TRANSIENT_HIERARCHIES");
            }
            domWriter.addNode("TRANSIENT_HIERARCHY");
            // A hierarchy that already implements ITransientHierarchy is written as it is. Any
            // other transient hierarchy is rebuilt first: a new transient hierarchy with the same
            // name and text is created on the characteristic, a REGULAR definition is filled from
            // the characteristic's hierarchy of that hierarchy name, and the rebuilt object is
            // serialized. This lets both kinds share one output format.
            if (mdHierarchy is dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy) {
              serializeTransientHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy) mdHierarchy, domWriter, mode);
            }
             else {
              dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy lv_th = characteristic.createTransientHierarchy(mdHierarchy.getName(), mdHierarchy.getText());
              // The cast relies on the REGULAR definition type producing a
              // RegularTransientHierarchyDefinition, because extractDefinitionFromHierarchy is
              // called on that concrete type.
              dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyDefinition thDef = (dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyDefinition) lv_th.createTransientHierarchyDefinition(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR);
              thDef.extractDefinitionFromHierarchy(characteristic, mdHierarchy.getHierarchyName());
              serializeTransientHierarchy(lv_th, domWriter, mode);
            }
            // Closes the TRANSIENT_HIERARCHY node for this entry, so every transient entry gets
            // its own node.
            domWriter.nodeCompleted();
          }
        }
        if (lv_thsFollow != 0) {
          domWriter.nodeCompleted();
        }
      }
      // HIERARCHY is always written. Its value is an empty string when no hierarchy is assigned.
      // The node stays open until the nodeCompleted after the hierarchy details, so the attributes
      // and child nodes that follow belong to it.
      domWriter.addNode("HIERARCHY", !characteristic.isHierarchyAssigned() ? "" : characteristic.getHierarchy().getHierarchyName());
      if (characteristic.getHierarchyDueDate() == null) {
        // A missing due date is written as a fixed all-zero day string rather than left out, so
        // the dueDate attribute is always present.
        domWriter.addNodeAttribute("dueDate", "00000000");
      }
       else {
        domWriter.addNodeAttributeCalendarDay("dueDate", characteristic.getHierarchyDueDate());
      }
      // The explicit null check guards this branch separately from isHierarchyAssigned. The adhoc
      // flag is set by type: a current hierarchy that implements ITransientHierarchy gets adhoc
      // false, and any other transient hierarchy gets adhoc true.
      if (characteristic.getHierarchy() != null && characteristic.getHierarchy().isTransient()) {
        // add characteristic information for transient hierarchy
        domWriter.addNodeAttribute("characteristic", characteristic.getHierarchy().getMdCharacteristic().getName());
        if (characteristic.getHierarchy() is dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy) {
          domWriter.addNodeAttribute("adhoc", false);
        }
         else {
          domWriter.addNodeAttribute("adhoc", true);
        }
      }
      if (characteristic.isHierarchyAssigned()) {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy = characteristic.getHierarchy();
        // The version attribute is written only when it is non-null and non-empty.
        if (hierarchy.getVersion() != null && hierarchy.getVersion().Length > 0) {
          domWriter.addNodeAttribute("version", hierarchy.getVersion());
        }
        // Query view hierarchies go to serializeQvHierarchy. Every other hierarchy goes to the
        // general serializeHierarchy, and either one writes into the still-open HIERARCHY node.
        if (hierarchy is dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy) {
          serializeQvHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy) hierarchy, domWriter, mode);
        }
         else {
          serializeHierarchy(hierarchy, domWriter, mode);
        }
      }
     
      // Closes HIERARCHY. This must come after the attribute and hierarchy detail calls, or they
      // would attach to the caller's node instead.
      domWriter.nodeCompleted();
      // serialize GIS information
      if ((mode & 4L) > 0L) {
        // GIS data is written only in detailed mode and only when a GIS type exists. The type is
        // written as a long value. The ATTRIBUTE child, carrying the attribute text, is added only
        // when a GIS attribute is set.
        dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType gisType = characteristic.getGisType();
        if (gisType != null) {
          domWriter.addNode("GIS");
          domWriter.addNodeAttribute("type", (long) gisType.getValue());
          dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute mdAttribute = characteristic.getGisAttribute();
          if (mdAttribute != null) {
            domWriter.addNode("ATTRIBUTE");
            domWriter.addNodeAttribute("text", mdAttribute.getText());
            domWriter.nodeCompleted();
          }
          domWriter.nodeCompleted();
        }
      }
    }

    /// <summary>
    /// </summary>
    /// <param name="selector">                the serialiizable object </param>
    /// <param name="domWriter">               the job's serialization writer </param>
    /// <param name="mode">                    the serialization depth level </param>
    /// <param name="restrictions">            axis selection restrication (drill) </param>
    /// @throws Exception 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void serializeSelector(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, java.util.Map restrictions) {
      // The service description is written unless the 8192 bit is set. For example, mode 8196
      // skips it but still writes the detailed extras.
      if ((mode & 8192L) == 0L) {
        serializeServiceDescription(selector, domWriter, mode);
      }
      // MODULES appears only for query views whose module manager reports modules. The manager
      // writes its own content between the open and close calls.
      if (selector is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) selector;
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModuleManagerBase moduleManager = queryView.getModuleManager();
        if (moduleManager.hasModules()) {
          domWriter.addNode("MODULES");
          moduleManager.serialize(domWriter);
          domWriter.nodeCompleted();
        }
      }
      // An uninitialized selector writes only the service description, modules, variables and
      // custom parameters. It writes no provider, query, drill path, selection or characteristic
      // nodes.
      if (selector.isStateInitialized()) {
        dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoProvider mdInfoProvider = selector.getInfoProvider();
        domWriter.addNode("INFO_PROVIDER", mdInfoProvider.getName());
        // serialize extended attributes
        if ((mode & 4L) > 0L) {
          domWriter.addNodeAttribute("text", mdInfoProvider.getText());
          // Null or empty creator and updater names are left out, while dates are left out only
          // when null. The createdOn variable is reused to hold the updated date.
          string createdBy = mdInfoProvider.getCreatedBy();
          if (createdBy != null && createdBy.Length > 0) {
            domWriter.addElement("CREATED_BY", createdBy);
          }
          java.util.Date createdOn = mdInfoProvider.getCreatedOn();
          if (createdOn != null) {
            domWriter.addElementCalendarDay("CREATED_ON", createdOn);
          } 
          string updatedBy = mdInfoProvider.getUpdatedBy();
          if (updatedBy != null && updatedBy.Length > 0) {
            domWriter.addElement("UPDATED_BY", updatedBy);
          }
          createdOn = mdInfoProvider.getUpdatedOn();
          if (createdOn != null) {
            domWriter.addElementCalendarDay("UPDATED_ON", createdOn);
          }
        }
        // Closes INFO_PROVIDER before the query node opens, so the two are siblings.
        domWriter.nodeCompleted();

        // The blended type is tested before IQueryView, so a selector matching both is written as
        // BLENDED_QUERY. A selector that is neither is written as SELECTION_OBJECT.
        if (selector is IBlendedQueryView) {
          domWriter.addNode("BLENDED_QUERY", selector.getName());
        }
        else if (selector is IQueryView) {        
          domWriter.addNode("QUERY", selector.getName());
        }
         else {
          domWriter.addNode("SELECTION_OBJECT", selector.getName());
        }
        if ((mode & 4L) > 0L) {
          domWriter.addNodeAttribute("text", selector.getText());
        } 
        // The due date is written whatever the mode. Only the texts and audit data depend on the 4
        // bit.
        java.util.Date dueDate = selector.getDueDate();
        if (dueDate != null) {
          domWriter.addElementCalendarDay("DUE_DATE", dueDate);
        } 
        if ((mode & 4L) > 0L) {
          string createdBy = selector.getCreatedBy();
          if (createdBy != null && createdBy.Length > 0) {
            domWriter.addElement("CREATED_BY", createdBy);
          }
          java.util.Date createdOn = selector.getCreatedOn();
          if (createdOn != null) {
            domWriter.addElementCalendarDay("CREATED_ON", createdOn);
          }
          string updatedBy = selector.getUpdatedBy();
          if (updatedBy != null && updatedBy.Length > 0) {
            domWriter.addElement("UPDATED_BY", updatedBy);
          }
          createdOn = selector.getUpdatedOn();
          if (createdOn != null) {
            domWriter.addElementCalendarDay("UPDATED_ON", createdOn);
          }
        }
        // Query service relations are written while the query node is still open, so they become
        // its children.
        parseQueryServiceRelations(selector, domWriter);
        domWriter.nodeCompleted();
      }

      // VARIABLES is written unless the 512 bit is set.
      if ((mode & 512L) == 0L) {
        domWriter.addNode("VARIABLES");
        // The flat-mode attribute is copied only when the service description's property equals
        // the text of Boolean.TRUE, compared case-insensitively. It is written before the variable
        // processor output, so it lands on the VARIABLES node itself.
        if (selector.getVariableProcessor() != null && selector.getVariableProcessor().getServiceDescription().getPropertiesExt().get("VARIABLE_HNV_FLAT_MODE") != null && ((string) selector.getVariableProcessor().getServiceDescription().getPropertiesExt().get("VARIABLE_HNV_FLAT_MODE")).Equals(java.lang.Boolean.TRUE.ToString(), StringComparison.OrdinalIgnoreCase)) {
          domWriter.addNodeAttribute("VARIABLE_HNV_FLAT_MODE", java.lang.Boolean.TRUE.ToString());
        }
        dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor variableProcessor = selector.getVariableProcessor();
        // A processor that is not an IVariableProcessorBase leaves VARIABLES empty. The variables
        // list passed along is always the empty list.
        if (variableProcessor != null && variableProcessor is dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessorBase) {
          java.util.List variables = java.util.Collections.emptyList();
          serializeVariableProcessor((dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessorBase) variableProcessor, domWriter, mode, variables);
        }
        domWriter.nodeCompleted();
      }

      if (selector.isStateInitialized()) {
        if (selector is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) {
          dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) selector;
          java.util.List drillPaths = queryView.getDrillPaths();
          // QUERY_VIEW_DRILL_PATHS is written for every initialized query view, even when no drill
          // path is changeable, in which case the node is empty.
          domWriter.addNode("QUERY_VIEW_DRILL_PATHS");
          java.util.Iterator it_1 = drillPaths.iterator();
          while (it_1.hasNext()) {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPath = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath) it_1.next();
            // Only changeable drill paths are serialized
            if (drillPath.isChangeable()) {
              serializeDrillPath(drillPath, domWriter, mode);
            }
          }
          domWriter.nodeCompleted();
        }

        domWriter.addNode("SELECTION_SPACE_SORTING");
        // Each sorter is written just before the selection it belongs to.
        serializeObjectSorter(selector.getSelectionSpaceSorting(), domWriter, mode);
        domWriter.nodeCompleted();
        if ((mode & 4L) > 0L) {
          // The selection space is written only in detailed mode, and it gets no restrictions.
          // Only the selection state receives the caller's drill restrictions.
          domWriter.addNode("SELECTION_SPACE");
          serializeSelection(selector.getSelectionSpace(), domWriter, mode, null);
          domWriter.nodeCompleted();
        }

        domWriter.addNode("SELECTION_STATE_SORTING");
        serializeObjectSorter(selector.getSelectionStateSorting(), domWriter, mode);
        domWriter.nodeCompleted();
        domWriter.addNode("SELECTION_STATE");
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection = selector.getSelectionState();
        serializeSelection(selection, domWriter, mode, restrictions);
        domWriter.nodeCompleted();
        domWriter.addNode("CHARACTERISTICS");
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList chars = selector.getCharacteristicsExt();
        // A null characteristic list still produces an empty CHARACTERISTICS node. Each
        // characteristic gets its own named node, filled by serializeCharacteristicBase.
        if (chars != null) {
          java.util.Iterator it_8 = chars.iterator();
          while (it_8.hasNext()) {
            dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic) it_8.next();
            domWriter.addNode("CHARACTERISTIC", characteristic.getName());
            serializeCharacteristicBase(characteristic, domWriter, mode);
            domWriter.nodeCompleted();
          }
        }
        domWriter.nodeCompleted();
      }

      // serialize custom parameter container
      domWriter.addNode("CUSTOM_PARAMETERS");
      // CUSTOM_PARAMETERS is always written, even for uninitialized selectors. It is filled only
      // when the selector is a custom parameter container with a non-null container.
      if (selector is dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase) {
        dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase for1_c = (dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase) selector;
        if (for1_c.getCustomParameterContainer() != null) {
          serializeCustomParameterContainer(for1_c, domWriter, mode);
        }
      }
      domWriter.nodeCompleted(); // CUSTOM_PARAMETERS
      // This call comes after CUSTOM_PARAMETERS has been completed, so the version attribute does
      // not belong to that node. It belongs to whichever node is open around this method's output.
      domWriter.addNodeAttribute("version", DocumentVersion.INSTANCE.ToString());
    }

    /// <summary>
    /// Serializes the given <c>IQueryViewAxis</c>.
    /// </summary>
    /// <param name="axis">                the axis </param>
    /// <param name="domWriter">           the job's serialization writer </param>
    /// <param name="mode">                choose the appropriate level of serialization detail </param>
    /// <param name="restrictions">        axis selection restrication (drill) </param>
    /// <exception cref="SerializationException">              </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void serializeQvAxis(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis axis, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, java.util.Map restrictions) {
      // The axis HIERARCHY node carries the axis text, which is null when the axis has none,
      // together with the active flag and the drill level. It is closed before the axis-level
      // elements follow.
      domWriter.addNode("HIERARCHY");
      string axisText = !axis.hasAxisText() ? null : axis.getAxisText();
      domWriter.addNodeAttribute("text", axisText);
      domWriter.addElement("ACTIVE", axis.isHierarchyActive());
      domWriter.addElement("DRILL_LEVEL", (long) axis.getHierarchyDrillLevel());
      domWriter.nodeCompleted();
      domWriter.addElement("SYMMETRIC_DRILL_MODE", axis.hasSymmetricDrillMode());

      // RESULT_POSITION is written only when an alignment is set. ZERO_SUPPRESSION_TARGET is
      // written only when targets are supported, and it falls back to an empty string when no
      // target is set.
      if (axis.getResultAlignment() != null) {
        domWriter.addElement("RESULT_POSITION", axis.getResultAlignment().getName());
      }
      domWriter.addElement("ZERO_SUPPRESSION_MODE", axis.getZeroTupleSuppressionMode().getName());
      domWriter.addElement("ZERO_SUPPRESSION_ON_DATA_ENTRY_ENABLED_DATA_CELLS", axis.hasApplyZeroTupleSuppressionOnDataEntryEnabledDataCells());
      if (axis.supportsZeroSuppressionTargets()) {
        domWriter.addElement("ZERO_SUPPRESSION_TARGET", axis.getZeroTupleSuppressionTarget() != null ? axis.getZeroTupleSuppressionTarget().getName() : "");
      }
      domWriter.addNode("CHARACTERISTICS");
      // Check for drilled axis - ignore characteristics
      if (restrictions == null) {
        writeListObjectReferences(domWriter, "CHARACTERISTIC", axis.getCharacteristics());
      }
       else {
        // The list is copied so that removing or adding entries never changes the axis's own
        // characteristic list.
        java.util.ArrayList listWithoutDrilledChars = new java.util.ArrayList(axis.getCharacteristics());
        java.util.Iterator it_5 = restrictions.keySet().iterator();
        while (it_5.hasNext()) {
          dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic ch = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) it_5.next();
          dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic itCH = ch;
          // Example with axis characteristics [A, B] and restriction keys {B, C}. On a drill axis,
          // every restricted one is removed, giving [A]. On a result axis, only missing ones are
          // added, giving [A, B, C], with no duplicates because of the contains check.
          if (axis.getAxisName().isDrillAxis()) // axis is a drill axis => remove all chars with restrictions from filterList
          {
            listWithoutDrilledChars.remove(itCH);
          }
           else // axis is a result axis => add missing drilled char to filterList
          if (!listWithoutDrilledChars.contains(itCH)) {
            listWithoutDrilledChars.add(itCH);
          }
        }
        writeListObjectReferences(domWriter, "CHARACTERISTIC", listWithoutDrilledChars);
      }
     
      domWriter.nodeCompleted();
      // CUSTOM_PARAMETERS is always written for the axis. It is filled only when the axis is a
      // custom parameter container with a non-null container.
      domWriter.addNode("CUSTOM_PARAMETERS");
      if (axis is dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase) {
        dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase for2_c = (dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase) axis;
        if (for2_c.getCustomParameterContainer() != null) {
          serializeCustomParameterContainer(for2_c, domWriter, mode);
        }
      }
      domWriter.nodeCompleted(); // CUSTOM_PARAMETERS
    }

    /// <summary>
    /// Serializes the given <c>IQueryViewDataCell</c> without CURRENCY_UNIT element.
    /// </summary>
    /// <param name="dataCell">                the data cell </param>
    /// <param name="domWriter">           the job's serialization writer </param>
    /// <param name="mode">                choose the appropriate level of serialization detail </param>
    /// <exception cref="SerializationException">              </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
      private void serializeQvDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
      // The cell's member reference is written first, inside its own MEMBERS node.
      domWriter.addNode("MEMBERS");
      serializeCellReference(dataCell, domWriter);
      domWriter.nodeCompleted();
      // The value type and the currency and unit awareness are written only in detailed mode, and
      // each only when the cell supports it. The value type is also left out when it is null.
      if ((mode & 4L) > 0L) {
        if (dataCell.supportsBaseValueType()) {
          dramevel.ip.bi.@base.application.@base.ValueType valueType = dataCell.getBaseValueType();
          if (valueType != null) {
            domWriter.addElement("VALUE_TYPE", dataCell.getBaseValueType().getName());
          }
        }
        if (dataCell.supportsBaseValueCurrencyUnitAwareness()) {
          domWriter.addElement("CURRENCY_AWARE", dataCell.isBaseValueCurrencyAware());
          domWriter.addElement("UNIT_AWARE", dataCell.isBaseValueUnitAware());
        }
      }
      // DECIMALS is written as a string, while SCALING_FACTOR and DISAGGR_MODE are written as long
      // values.
      domWriter.addElement("DECIMALS", java.lang.String.valueOf(dataCell.getDecimalPlaces()));
      domWriter.addElement("SCALING_FACTOR", (long) dataCell.getScalingFactor());
      domWriter.addElement("EMPHASIZED", dataCell.isEmphasized());
      domWriter.addElement("SIGN_REVERSAL", dataCell.hasSignReversal());
      domWriter.addElement("DETAIL_CALCULATION", dataCell.getDetailCalculation().getName());
      domWriter.addElement("DETAIL_CALCULATION_DIRECTION", dataCell.getDetailCalculationDirection().getName());
      domWriter.addElement("CUMULATION", dataCell.isCumulated());
      domWriter.addElement("APPLY_DETAIL_CALCULATION_TO_RESULTS", dataCell.applyDetailCalculationToResults());
      domWriter.addElement("APPLY_FORMER_DETAIL_CALCULATION_TO_RESULTS", dataCell.isResultCalculationBasedOnCalculatedValues());
      domWriter.addElement("RESULT_CALCULATION", dataCell.getResultCalculation().getName());
      domWriter.addElement("DISAGGR_MODE", (long) dataCell.getDisaggregationMode());
      // When no disaggregation kid member exists, DISAGGR_KID is written as -1 instead of an
      // internal id, so the element is always present.
      if (dataCell.getDisaggregationKidMember() != null) {
        domWriter.addElement("DISAGGR_KID", (long) dataCell.getDisaggregationKidMember().getInternalId());
      } 
      else {
        domWriter.addElement("DISAGGR_KID", -1L);
      }
      // CUSTOM_PARAMETERS is always written for the cell, and it comes before any exception
      // aggregation block.
      domWriter.addNode("CUSTOM_PARAMETERS");
      if (dataCell is dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase) {
        dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase for3_c = (dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase) dataCell;
        if (for3_c.getCustomParameterContainer() != null) {
          serializeCustomParameterContainer(for3_c, domWriter, mode);
        }
      }
      domWriter.nodeCompleted(); // CUSTOM_PARAMETERS
      // The exception aggregation block needs both support and a non-null characteristic list. The
      // mode attribute becomes an empty string when no mode is set. The two closing calls end
      // CHARACTERISTICS first and then EXCEPTION_AGGREGATION.
      if (dataCell.supportsExceptionAggregation() && dataCell.getExceptionAggregationCharacteristics() != null) {
        // Serialize exception aggregation info
        domWriter.addNode("EXCEPTION_AGGREGATION");
        if (dataCell.getExceptionAggregationMode() != null) {
          domWriter.addNodeAttribute("mode", dataCell.getExceptionAggregationMode().getName());
        }
         else {
          domWriter.addNodeAttribute("mode", "");
        }
        domWriter.addNode("CHARACTERISTICS");
        java.util.Iterator it_2 = dataCell.getExceptionAggregationCharacteristics().iterator();
        while (it_2.hasNext()) {
          dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqvCharacteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) it_2.next();
          domWriter.addElement("CHARACTERISTIC", iqvCharacteristic.getName());
        }
        domWriter.nodeCompleted();
        domWriter.nodeCompleted();
      }
    }

    /// <summary>
    /// Serialize all currency translation settings of the given <c>IQueryViewCurrencyTranslationSetting</c>.
    /// </summary>
    /// <param name="translationSetting">              the currency translation settings </param>
    /// <param name="domWriter">                       write to </param>
    /// <param name="mode">                            the serialization depth level </param>
    /// <exception cref="lang.exceptions.SerializationException">                        if the serialization fails </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
      private void serializeQvCurrencyTranslationSetting(dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting translationSetting, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
      // These attributes go onto the node the caller has open. With no translation, only an empty
      // mode attribute is written. The mode text appears only in detailed mode, while the target
      // currency text is always written.
      if (translationSetting.getTranslation() != null) {
        domWriter.addNodeAttribute("mode", translationSetting.getTranslation().getMode().getName());
        if ((mode & 4L) > 0L) {
          domWriter.addNodeAttribute("text", translationSetting.getTranslation().getMode().getText());
        }
        domWriter.addNode("TARGET_CURRENCY", translationSetting.getTranslation().getTargetCurrency().getName());
        domWriter.addNodeAttribute("text", translationSetting.getTranslation().getTargetCurrency().getText());
        domWriter.nodeCompleted(); // TARGET_CURRENCY
      }
       else {
        domWriter.addNodeAttribute("mode", "");
      }
     
      // The default translation flag depends only on support, not on whether a translation exists.
      if (translationSetting.supportsDefaultTranslation()) {
        domWriter.addElement("APPLY_DEFAULT_TRANSLATION", translationSetting.getApplyDefaultTranslation());
      }
    }

    /// <summary>
    /// </summary>
    /// <param name="qvDrillOperation"> </param>
    /// <param name="domWriter"> </param>
    /// <param name="mode"> </param>
    /// @throws SerializationException 
    [MethodImpl(MethodImplOptions.NoInlining)]
      private void serializeQvDrillOperation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation qvDrillOperation, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
      // The drill state is always written. DRILL_LEVEL is added only for EXPANDED with a level
      // above zero, so an expanded level of 0 and a collapsed level of 3 both omit it.
      domWriter.addElement("DRILL_STATE", qvDrillOperation.getDrillState().getName());
      if (qvDrillOperation.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED && qvDrillOperation.getDrillLevel() > 0) {
        domWriter.addElement("DRILL_LEVEL", (long) qvDrillOperation.getDrillLevel());
      }
       
      domWriter.addNode("PATH");
      int drillPathCount = qvDrillOperation.getDrillPathCount();
      // Path elements are read by index up to the reported count. Null elements are skipped, so
      // PATH can hold fewer MEMBER nodes than the count.
      for (int i = 0; i < drillPathCount; i++) {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillPathElement drillPathElement = qvDrillOperation.getDrillPathElement(i);
        if (drillPathElement != null) {
          domWriter.addNode("MEMBER", drillPathElement.getCharacteristicMemberName());
          domWriter.addNodeAttribute("type", drillPathElement.getCharacteristicMemberType().getName());
          domWriter.addNodeAttribute("characteristic", drillPathElement.getCharacteristic().getName());
          // NODE_TYPE is written only for members whose type is a node. Each MEMBER carries its
          // type and characteristic as attributes.
          if (drillPathElement.getCharacteristicMemberType().isNode()) {
            domWriter.addElement("NODE_TYPE", drillPathElement.getNodeTypeName());
          }
          domWriter.nodeCompleted();
        }
      }
      domWriter.nodeCompleted();
    }
  }
}
