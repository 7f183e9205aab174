/*
 * Adds no behaviour of its own to FileNodeBase. The constructor passes the gateway, parent node,
 * node type, name and folder flag straight to the base, and isFolder and getTechnicalName return
 * whatever the base implementation returns. Any change to how these nodes behave therefore belongs
 * in FileNodeBase.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices
{
	// Functionality to access the roots of the "virtual file system" of a
	// BICS_FILE_OS.
	public class FileOsInfoProvider:FileNodeBase
	{
		public FileOsInfoProvider(global::dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileSystemObjectServices providerGateway, FileNodeBase parentNode, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType, string name, bool isFolder)
			: base(providerGateway, parentNode, nodeType, name, isFolder)
		{
		}

		/// <summary>
		/// This forwards unchanged to the base implementation and is hidden from editor browsing,
		/// as is getTechnicalName below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Bridge|IKVM.Attributes.Modifiers.Synthetic)]
		public override bool isFolder()
		{
			return base.isFolder();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Bridge|IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
		public override System.String getTechnicalName()
		{
			return base.getTechnicalName();
		}
	}
}
