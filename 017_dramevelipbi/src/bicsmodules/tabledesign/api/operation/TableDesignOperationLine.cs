/*
 * Public line operation for table design. It wraps a TdOperationLineObject and the
 * TableDesignManager through the base class. getAddress builds a TableDesignSemanticLine from the
 * manager and the operation's line address, and getValue reads the value of the operation's line
 * object. The interface forms of getAddress all end at that same construction, so each call
 * returns a new address object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using java;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
 [IKVM.Attributes.Signature("<T:Ljava/lang/Object;S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdLineObject<TS;>;:L" +
  "com/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<TT" +
  ";>;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<Lco" +
  "m/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationLineObject<TS" +
  ";>;TT;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITable" +
  "DesignOperationLine<TT;>;")]
 [IKVM.Attributes.Implements(new string[] {
   "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLin" +
   "e"})]
 public class TableDesignOperationLine : TableDesignOperation, ITableDesignOperationLine, ITableDesignOperation, ITdOperation, ITdValue
 {
  // getOperation must yield a TdOperationLineObject whose address is an ITdLineAddress, or the
  // casts throw InvalidCastException. Two calls return distinct, equal-content objects, so
  // reference comparison between them fails.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(18)]
  public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress getAddress()
  {
   return new TableDesignSemanticLine(this.getTableDesignManager(), (ITdLineAddress) ((TdOperationLineObject) this.getOperation()).getAddress());
  }

  // The line operation is handed to the base as ITdOperationInternal, and the base then serves it
  // through getOperation.
  [IKVM.Attributes.LineNumberTable(new byte[] {159, 155, 104})]
  [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationLineObject<TS;>;Lcom/sa" +
   "p/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V")]
  public TableDesignOperationLine(TdOperationLineObject baseOperation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
    : base((ITdOperationInternal) baseOperation, (dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager) tableDesignManager)
  {
  }

  // The operation's object is cast to ITdValue and its value, typed T by the declared signature,
  // is returned as object.
  [IKVM.Attributes.LineNumberTable(23)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  [IKVM.Attributes.Signature("()TT;")]
  public override object getValue()
  {
   return (object) ((ITdValue) (ITdValue) ((TdOperationLineObject) this.getOperation()).getObject()).getValue();
  }

  // Same result as getAddress, typed as ITableDesignSemanticAddress.
  [IKVM.Attributes.LineNumberTable(1)]
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
  [IKVM.Attributes.NameSig("getAddress", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSema" +
   "nticAddress;")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public override ITableDesignSemanticAddress __nf926b1d26caa2a61b21c9c5b()
  {
   return (ITableDesignSemanticAddress) this.getAddress();
  }

  // The cast back to TableDesignSemanticLine holds for the address built by this class's
  // getAddress.
  [IKVM.Attributes.HideFromJava]
  ITableDesignSemanticLine ITableDesignOperationLine.getAddress()
  {
   return (TableDesignSemanticLine)this.getAddress();
  }

  // Routes through __nf926b1d26caa2a61b21c9c5b, so this entry point, the line interface and the
  // public getAddress all build a fresh TableDesignSemanticLine per call.
  [IKVM.Attributes.HideFromJava]
  ITableDesignSemanticAddress ITableDesignOperation.getAddress()
  {
   return __nf926b1d26caa2a61b21c9c5b();
  }
 }
}
