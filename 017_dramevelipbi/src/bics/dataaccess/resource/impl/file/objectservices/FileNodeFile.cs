/*
 * Models a file node whose technical name becomes a path when the node sits inside a folder;
 * everything else comes from FileNodeBase.
 */
#pragma warning disable 109

#pragma warning restore 109
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	public class FileNodeFile : FileNodeBase
	{
		public FileNodeFile(global::dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileSystemObjectServices providerGateway, FileNodeBase parentNode, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType, string name, bool isFolder)
			: base(providerGateway, parentNode, nodeType, name, isFolder)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 117, 159, 19 })]
		public override string getTechnicalName()
		{
			FileNodeFile _this = this;
			// Only a FOLDER parent adds a prefix; under any other parent the plain name from
			// FileNodeBase is returned.
			if (_this.parentNode.getType() == dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.FOLDER)
			{
				// The parent's technical name is joined to this name with the platform separator.
				// For example, parent "sales" and name "q1.csv" give "sales/q1.csv" where
				// File.separator is "/". A parent that builds its own name the same way makes
				// deeper nesting produce a full path.
				return new java.lang.StringBuilder(java.lang.String.valueOf(_this.parentNode.getTechnicalName())).append(java.io.File.separator).append(base.getTechnicalName()).ToString();
			}
			return base.getTechnicalName();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override bool isFolder()
		{
			return base.isFolder();
		}
	}
}
