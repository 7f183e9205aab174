/*
 * Wraps one table-design address so that it can be handed out through the ITdAddressRetriever
 * interface of TableDesignSemanticAddress, and returns it unchanged.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address
{
	[InnerClass(null, 0)]
	[SourceFile("TableDesignSemanticAddress.java")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress$ITdAddressRetriever"
	})]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/address/TableDesignSemanticAddress$ITdAddressRetriever<TT;>;")]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress", "addressWrapper", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.ITdAddress;)Ldramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress$ITdAddressRetriever;")]
	internal sealed class TableDesignSemanticAddressRetriever :
	    Object, TableDesignSemanticAddress.ITdAddressRetriever
	{
		// Set once in the constructor; no method here replaces it.
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private ITdAddress address;

		[LineNumberTable(28)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TableDesignSemanticAddressRetriever(ITdAddress address)
		{
			this.address = address;
		}

		// Returns the same address instance that was passed to the constructor, with no copy or
		// check, so a null address comes back as null.
		[Signature("()TT;")]
		public ITdAddress getAddress()
		{
			return this.address;
		}
	}
}
