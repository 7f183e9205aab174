/*
 * Wraps an NCo function as an RfcFunction. On first access it splits the function's parameters by
 * direction into three Nco3Structures: importing, exporting and tables. executeRfc copies import
 * values and tables into the NCo function and runs it through the owning Nco3Proxy. It then copies
 * exports and tables back and turns RFC errors into an error string. ToString and getStateXml
 * render the call state and all three structures, building them first if needed.
 */
using System;
using System.Text;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
using dramevel.ip.bi.@base.application.service.validator;
using dramevel.ip.bi.@base.service.session;
using SAP.Middleware.Connector;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

public class Nco3Function : 
  RfcFunction,
  IRfcFunction,
  IServerCallProxy,
  IServerCallInformationProvider,
  IServerCallStateSerializer,
  ISessionBoundObject
{
  /// <summary>
  /// Compared with RFC error messages in executeRfc; a matching message is stored without the
  /// system-failure prefix.
  /// </summary>
  private const string INVALID_HIEARCHY = "INVALID_HIERARCHY";
  private readonly SAP.Middleware.Connector.IRfcFunction ncoFunction;
  private Nco3Structure importing;
  private Nco3Structure exporting;
  private Nco3Structure tables;
  /// <summary>
  /// Set in the finally block of executeRfc, so it becomes true even when the call throws; ToString
  /// and getStateXml report it.
  /// </summary>
  private bool executed;
  /// <summary>
  /// Guards setAllParameter so the three structures are built once. Every accessor and executeRfc
  /// checks it first.
  /// </summary>
  private bool setdone;
  /// <summary>
  /// Holds the error text from the last failed execution or from setException. A successful
  /// execution does not reset it.
  /// </summary>
  private string exception;
  /// <summary>
  /// Copied from the proxy after each execution, successful or not; getExecutionStatisticString
  /// returns it, with "" in place of null.
  /// </summary>
  private string throughtPutString;

  public Nco3Function(Nco3Proxy iRfcProxy, SAP.Middleware.Connector.IRfcFunction ncoFunction)
    : base((IRfcProxy) iRfcProxy)
  {
    this.ncoFunction = ncoFunction;
  }

  public override IRfcStructure getImportingParameters()
  {
    if (!this.setdone)
      this.setAllParameter();
    return (IRfcStructure) this.importing;
  }

  /// <summary>
  /// Builds one metadata per direction from the NCo parameter list. A CHANGING parameter throws
  /// NotSupportedException before setdone is set, so every later accessor call repeats the attempt
  /// and throws again. importing stays null when there are no import parameters. exporting and
  /// tables are always created, possibly with no fields, which is why callers null-check only
  /// importing.
  /// </summary>
  private void setAllParameter()
  {
    RfcStructureMetadata importingMetadata = new RfcStructureMetadata("IMPORTING");
    RfcStructureMetadata exportingMetadata = new RfcStructureMetadata("EXPORTING");
    RfcStructureMetadata tablesMetadata = new RfcStructureMetadata("TABLES");
    for (int index = 0; index < this.ncoFunction.Metadata.ParameterCount; ++index)
    {
      switch (this.ncoFunction.Metadata[index].Direction)
      {
        case RfcDirection.IMPORT:
          importingMetadata.AddField(this.getFieldMetadata(this.ncoFunction.Metadata[index]));
          continue;
        case RfcDirection.EXPORT:
          exportingMetadata.AddField(this.getFieldMetadata(this.ncoFunction.Metadata[index]));
          continue;
        case RfcDirection.CHANGING:
          throw new NotSupportedException();
        case RfcDirection.TABLES:
          tablesMetadata.AddField(this.getFieldMetadata(this.ncoFunction.Metadata[index]));
          continue;
        default:
          continue;
      }
    }
    if (importingMetadata.FieldCount > 0)
    {
      SAP.Middleware.Connector.IRfcStructure iRfcStructure = importingMetadata.CreateStructure();
      // Sets the total length from the structure's own non-Unicode and Unicode lengths before
      // wrapping it.
      iRfcStructure.Metadata.SetTotalLength(iRfcStructure.Metadata.NucLength, iRfcStructure.Metadata.UcLength);
      this.importing = new Nco3Structure(iRfcStructure, (Nco3Proxy) this.rfcProxy);
    }
    if (exportingMetadata.FieldCount > 0)
    {
      SAP.Middleware.Connector.IRfcStructure iRfcStructure = exportingMetadata.CreateStructure();
      exportingMetadata.SetTotalLength(exportingMetadata.NucLength, exportingMetadata.UcLength);
      this.exporting = new Nco3Structure(iRfcStructure, (Nco3Proxy) this.rfcProxy);
    }
    else
    {
      SAP.Middleware.Connector.IRfcStructure iRfcStructure = exportingMetadata.CreateStructure();
      this.exporting = new Nco3Structure(iRfcStructure, (Nco3Proxy) this.rfcProxy);
    }
    if (tablesMetadata.FieldCount > 0)
    {
      SAP.Middleware.Connector.IRfcStructure iRfcStructure = tablesMetadata.CreateStructure();
      iRfcStructure.Metadata.SetTotalLength(iRfcStructure.Metadata.NucLength, iRfcStructure.Metadata.UcLength);
      this.tables = new Nco3Structure(iRfcStructure, (Nco3Proxy) this.rfcProxy);
    }
    else
    {
      SAP.Middleware.Connector.IRfcStructure iRfcStructure = tablesMetadata.CreateStructure();
      this.tables = new Nco3Structure(iRfcStructure, (Nco3Proxy) this.rfcProxy);
    }
    this.setdone = true;
  }

  /// <summary>
  /// Structured parameters (ABAP object, structure, table) become fields carrying their value
  /// metadata with zero lengths. Elementary ones keep the parameter's data type and its non-Unicode
  /// and Unicode lengths, with zero offsets.
  /// </summary>
  private RfcFieldMetadata getFieldMetadata(RfcParameterMetadata rfcm)
  {
    if (rfcm.DataType == RfcDataType.ABAPOBJECT)
      return new RfcFieldMetadata(rfcm.Name, rfcm.ValueMetadataAsAbapObjectMetadata, 0, 0);
    if (rfcm.DataType == RfcDataType.STRUCTURE)
      return new RfcFieldMetadata(rfcm.Name, rfcm.ValueMetadataAsStructureMetadata, 0, 0);
    return rfcm.DataType == RfcDataType.TABLE ? new RfcFieldMetadata(rfcm.Name, rfcm.ValueMetadataAsTableMetadata, 0, 0) : new RfcFieldMetadata(rfcm.Name, rfcm.DataType, rfcm.NucLength, 0, rfcm.UcLength, 0);
  }

  public override IRfcStructure getExportingParameters()
  {
    if (!this.setdone)
      this.setAllParameter();
    return (IRfcStructure) this.exporting;
  }

  public override IRfcStructure getTablesParameters()
  {
    if (!this.setdone)
      this.setAllParameter();
    return (IRfcStructure) this.tables;
  }

  /// <summary>
  /// Returns null on success, or the stored error string when NCo raises an RfcBaseException. The
  /// order is: build structures, pass imports, pass tables, invoke, read exports, read tables back.
  /// Other exceptions propagate after the finally block runs.
  /// </summary>
  protected override string executeRfc()
  {
    if (!this.setdone)
      this.setAllParameter();
    try
    {
      if (this.importing != null)
      {
        for (int index = 0; index < this.ncoFunction.Metadata.ParameterCount; ++index)
        {
          if (this.ncoFunction[index].Metadata.Direction == RfcDirection.IMPORT)
          {
            Nco3Structure.IsDefault defaultMode;
            // For this one parameter the default flag decides, not null. A value that was
            // explicitly set is sent, and an untouched default deactivates the parameter. Every
            // other import is sent when getObject returns non-null and deactivated otherwise.
            if ("BICS_PROV_GET_RESULT_SET" == this.ncoFunction.Metadata.Name && "I_REFRESH_DATA" == this.ncoFunction[index].Metadata.Name)
            {
              object value = this.importing.getValue(this.ncoFunction[index].Metadata.Name, out defaultMode);
              if (defaultMode != Nco3Structure.IsDefault.TRUE)
                this.ncoFunction.SetValue(this.ncoFunction[index].Metadata.Name, value);
              else
                this.ncoFunction.SetParameterActive(this.ncoFunction[index].Metadata.Name, false);
            }
            else if (this.importing.getObject(this.ncoFunction[index].Metadata.Name, out defaultMode) != null)
              this.ncoFunction.SetValue(this.ncoFunction[index].Metadata.Name, this.importing.getObject(this.ncoFunction[index].Metadata.Name, out defaultMode));
            else
              this.ncoFunction.SetParameterActive(this.ncoFunction[index].Metadata.Name, false);
          }
        }
      }
      if (this.tables != null)
      {
        // Each tables field is passed to NCo by the name at the same position in getFields,
        // together with the NCo table held in that field.
        for (int index = 0; index < this.tables.ncoRecord.Metadata.FieldCount; ++index)
          this.ncoFunction.SetValue(this.tables.getFields().GetValue(index).ToString(), this.tables.ncoRecord[index].GetTable());
      }
      ((Nco3Proxy) this.rfcProxy).executeFunction(this.ncoFunction);
      if (this.exporting != null)
      {
        for (int index = 0; index < this.ncoFunction.Metadata.ParameterCount; ++index)
        {
          if (this.ncoFunction[index].Metadata.Direction == RfcDirection.EXPORT)
          {
            if (this.ncoFunction[index].Metadata.DataType == RfcDataType.STRUCTURE)
            {
              // Structure exports are rewrapped as Nco3Structure with their total length set. ABAP
              // object exports throw NotSupportedException, which escapes this method. Tables are
              // stored as NCo tables, and every other type as its string form.
              SAP.Middleware.Connector.IRfcStructure structure = this.ncoFunction[index].GetStructure(false);
              structure.Metadata.SetTotalLength(structure.Metadata.NucLength, structure.Metadata.UcLength);
              this.exporting.set(this.ncoFunction[index].Metadata.Name, (IRfcStructure) new Nco3Structure(structure, (Nco3Proxy) this.rfcProxy));
            }
            else if (this.ncoFunction[index].Metadata.DataType == RfcDataType.ABAPOBJECT)
              throw new NotSupportedException();
            else if (this.ncoFunction[index].Metadata.DataType == RfcDataType.TABLE)
              this.exporting.setNCoTable(this.ncoFunction[index].Metadata.Name, this.ncoFunction[index].GetTable());
            else
              this.exporting.set(this.ncoFunction[index].Metadata.Name, this.ncoFunction[index].GetString());
          }
        }
      }
      if (this.tables != null)
      {
        // Table parameters are read back after the call and stored into the tables structure under
        // their parameter names.
        for (int index = 0; index < this.ncoFunction.Metadata.ParameterCount; ++index)
        {
          if (this.ncoFunction[index].Metadata.Direction == RfcDirection.TABLES)
            this.tables.setNCoTable(this.ncoFunction[index].Metadata.Name, this.ncoFunction[index].GetTable());
        }
      }
      return null;
    }
    catch (RfcBaseException ex)
    {
      // The four known codes are kept as-is. Any other message gets a system-failure prefix, plus
      // the key for ABAP classic exceptions. For example, message "M" with key "K" becomes
      // "RFC_ERROR_SYSTEM_FAILURE: M - K".
      string message = ex.Message;
      if ("INVALID_DATA_PROVIDER_HANDLE".Equals(message) || "INVALID_CHARACTERISTIC".Equals(message) || "INVALID_INPUT".Equals(message) || INVALID_HIEARCHY.Equals(message))
      {
        this.exception = ex.Message;
      }
      else
      {
        this.exception = "RFC_ERROR_SYSTEM_FAILURE: " + ex.Message;
        if (ex is RfcAbapClassicException rfcAbapClassicException)
          this.exception = this.exception + " - " + rfcAbapClassicException.Key;
      }
      return this.exception;
    }
    finally
    {
      // Runs for every outcome, including a cancel or a NotSupportedException, so the state and
      // throughput string always reflect the attempt.
      this.executed = true;
      this.throughtPutString = ((Nco3Proxy) this.rfcProxy).getLastThroughputString();
    }
  }

  public override string getName() => this.ncoFunction.Metadata.Name;

  public override string getException() => this.exception;

  public override void setException(string exception) => this.exception = exception;

  /// <summary>
  /// A null proxy is reported as a server-side call. Calling this builds the parameter structures,
  /// so it throws for functions with CHANGING parameters.
  /// </summary>
  public override string ToString()
  {
    StringBuilder stringBuilder = new StringBuilder($"Function module: {this.getName()}\n");
    if (this.rfcProxy == null)
      stringBuilder.Append("Server rfc function call!\n");
    else if (this.executed)
    {
      if (this.exception == null)
        stringBuilder.Append("Executed!\n");
      else
        stringBuilder.Append($"Executed with exception: {this.exception}\n");
    }
    else
      stringBuilder.Append("Not yet executed!\n");
    Nco3Structure importingParameters = (Nco3Structure) this.getImportingParameters();
    // importing may be null, while exporting and tables always exist after setAllParameter.
    if (importingParameters != null && importingParameters.getFields().Length != 0)
    {
      stringBuilder.Append("\nImporting:\n");
      importingParameters.ToString("  ", stringBuilder);
    }
    Nco3Structure exportingParameters = (Nco3Structure) this.getExportingParameters();
    if (exportingParameters.getFields().Length != 0)
    {
      stringBuilder.Append("\nExporting:\n");
      exportingParameters.ToString("  ", stringBuilder);
    }
    Nco3Structure tablesParameters = (Nco3Structure) this.getTablesParameters();
    if (tablesParameters.getFields().Length != 0)
    {
      stringBuilder.Append("\nTables:\n");
      tablesParameters.ToString("  ", stringBuilder);
    }
    return stringBuilder.ToString();
  }

  public override string getExecutionStatisticString()
  {
    return this.throughtPutString != null ? this.throughtPutString : "";
  }

  /// <summary>
  /// Mirrors ToString as XML. EXECUTED and EXCEPTION elements appear only when a proxy is set, and
  /// sections appear only for structures with fields. The function name and exception text are
  /// inserted as given.
  /// </summary>
  public override string getStateXml(long mode)
  {
    java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
    stringBuffer.append("<FUNCTION name=\"" + this.getName() + "\">\n");
    if (this.rfcProxy != null)
    {
      if (this.executed)
      {
        stringBuffer.append("<EXECUTED>true</EXECUTED>\n");
        if (this.exception != null)
          stringBuffer.append("<EXCEPTION>" + this.exception + "</EXCEPTION>\n");
      }
      else
        stringBuffer.append("<EXECUTED>false</EXECUTED>\n");
    }
    Nco3Structure importingParameters = (Nco3Structure) this.getImportingParameters();
    if (importingParameters != null && importingParameters.getFields().Length != 0)
    {
      stringBuffer.append("<IMPORTING>\n");
      stringBuffer.append(importingParameters.getStateXml(mode));
      stringBuffer.append("</IMPORTING>\n");
    }
    Nco3Structure exportingParameters = (Nco3Structure) this.getExportingParameters();
    if (exportingParameters.getFields().Length != 0)
    {
      stringBuffer.append("<EXPORTING>\n");
      stringBuffer.append(exportingParameters.getStateXml(mode));
      stringBuffer.append("</EXPORTING>\n");
    }
    Nco3Structure tablesParameters = (Nco3Structure) this.getTablesParameters();
    if (tablesParameters.getFields().Length != 0)
    {
      stringBuffer.append("<TABLES>\n");
      stringBuffer.append(tablesParameters.getStateXml(mode));
      stringBuffer.append("</TABLES>\n");
    }
    stringBuffer.append("</FUNCTION>");
    return ((object) stringBuffer).ToString();
  }

  public override IRfcTable getImportTableParameter(string rfcTableName)
  {
    // Looks in importing first, then in tables; returns null when neither has the field.
    if (this.getImportingParameters() != null && this.getImportingParameters().hasField(rfcTableName))
      return this.getImportingParameters().getTable(rfcTableName);
    return this.getTablesParameters().hasField(rfcTableName) ? this.getTablesParameters().getTable(rfcTableName) : (IRfcTable) null;
  }

  public override IRfcTable getExportTableParameter(string rfcTableName)
  {
    // Looks in exporting first, then in tables; returns null when neither has the field.
    if (this.getExportingParameters().hasField(rfcTableName))
      return this.getExportingParameters().getTable(rfcTableName);
    return this.getTablesParameters().hasField(rfcTableName) ? this.getTablesParameters().getTable(rfcTableName) : (IRfcTable) null;
  }

  /// <summary>
  /// Stores into importing when it has the field, otherwise into tables when it has it; with
  /// neither, the table is silently dropped.
  /// </summary>
  public override void setImportTableParameter(string rfcTableName, IRfcTable rfcTable)
  {
    if (this.getImportingParameters() != null && this.getImportingParameters().hasField(rfcTableName))
      this.importing.set(rfcTableName, rfcTable);
    else
    {
      if (!this.getTablesParameters().hasField(rfcTableName))
        return;
      this.tables.set(rfcTableName, rfcTable);
    }
  }
}
