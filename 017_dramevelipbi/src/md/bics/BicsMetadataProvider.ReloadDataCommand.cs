/*
 * Builds the RELOAD_DATA command item, giving it one parameter reference to the target data
 * provider, registers it on the shared provider instance and stores it in COMMAND_RELOAD_DATA.
 */
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.metadata.impl.design;
using dramevel.ip.bi.md.bics;
using dramevel.ip.bi.md.@base;
using dramevel.ip.bi.web.metadata.definition;
using java;
using java.util;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.md.bics
{
public sealed partial class BicsMetadataProvider : AbstractMetadataProvider
{
    [LineNumberTable(new byte[] {
        171, 157, 102, 120, 127, 47
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void createCommandReloadData()
    {
		var listHandlingServices = new ArrayList( );
		// The same 9000 value is passed to addNewItem below.
		listHandlingServices.add( new MdDesignParameterReference( TARGET_DATA_PROVIDER_REF, true, true, 9000 ) );
		// Passing toArray an array of exactly the list's size fills and returns that typed array,
		// so the cast to IMdParameterReference[] holds.
		COMMAND_RELOAD_DATA = addNewItem(instance, "RELOAD_DATA", "",
				"", "RELOAD_DATAc", "RELOAD_DATAd", 9000, true, GroupsMetadataProvider
						.CGR_DP_BASIC,
				MdItemClass.CMD,
				(IMdParameterReference[]) listHandlingServices
						.toArray( new IMdParameterReference[ listHandlingServices
								.size( ) ] ) );
	}
}
}
