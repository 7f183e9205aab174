/*
 * Builds a hierarchy from a semicolon-separated file by reading one CSV reader in two stages. The
 * constructor reads the leading metadata block, which defines levels and node types. The first
 * buildStructure call reads the remaining rows as text nodes and leaves, then closes the reader.
 * Every call then matches incoming records to the stored leaves and hangs unknown keys under a '#'
 * node. Because the reader is shared state, metadata has to be consumed first, and the tree and
 * leaf map built by that first call are reused by every later call.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy
{
	public class FileProviderCustomHierarchy : FileProviderHierarchy
	{
		public FileProviderCustomHierarchy(FileProviderCharacteristic characteristic, string name, dramevel.ip.bi.@base.application.service.connection.file.IResource resource)
			: base(characteristic, name)
		{
			initialized = false;
			// The node type for the hierarchy's own characteristic is added before any node types
			// from the file; getNodeType with the characteristic's name later resolves leaves to
			// it.
			getNodeTypes().add(new FileProviderNodeType(this, characteristic));
			this.resource = resource;
			java.io.BufferedReader contentReader = this.resource.getContentReader();
			importer = new dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter(contentReader, ';', false);
			// Reading stops right after the metadata block closes, which leaves the reader
			// positioned at the first hierarchy row for buildStructure.
			readMetaData();
		}

		private void readMetaData()
		{
			FileProviderCharacteristic fileProviderCharacteristic = null;
			dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType sectionType = dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE;
			while (true)
			{
				string[] array = importer.readLineSplitted();
				if (array == null)
				{
					break;
				}
				// Outside any section only a metadata start is accepted, so a file that does not
				// open with the metadata section fails on its first line.
				if (sectionType == dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE)
				{
					if (dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.METADATA.isSectionStart(importer))
					{
						sectionType = dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.METADATA;
						continue;
					}
					throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException("MetadataSectionExpected"));
				}
				// Closing a nested section returns to its parent; closing the metadata section
				// itself reaches NONE and ends metadata reading.
				if (sectionType.isSectionEnd(importer))
				{
					sectionType = sectionType.getParentSection();
					if (sectionType == dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE)
					{
						break;
					}
					continue;
				}
				if (sectionType == dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.METADATA)
				{
					// Lines directly inside the metadata section but outside any nested section
					// are skipped until either the metadata end or some section start is found.
					dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType sectionType2 = null;
					do
					{
						if (sectionType.isSectionEnd(importer))
						{
							sectionType2 = sectionType.getParentSection();
							break;
						}
						// Every section type is tried against the current line, and the first one
						// whose start matches becomes the new section.
						dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType[] array2 = dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.values();
						int count = array2.Length;
						for (int i = 0; i < count; i++)
						{
							dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType sectionType3 = array2[i];
							if (sectionType3.isSectionStart(importer))
							{
								sectionType2 = sectionType3;
								break;
							}
						}
						if (sectionType2 != null)
						{
							break;
						}
						// Reaching the end of the file inside this scan leaves sectionType2 null
						// and leads to the exception below.
						array = importer.readLineSplitted();
					}
					while (array != null);
					if (sectionType2 != null)
					{
						sectionType = sectionType2;
						if (sectionType == dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE)
						{
							break;
						}
						continue;
					}
					throw java.lang.Throwable.__unmap(new java.lang.RuntimeException("End of metadata or new section expected"));
				}
				if (sectionType == dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.LEVELS)
				{
					// A row whose first column is not an integer is skipped, for example a header
					// row, so only numbered rows define levels.
					try
					{
						java.lang.Integer.parseInt(array[0]);
					}
					catch (java.lang.NumberFormatException)
					{
						continue;
					}
					// The level number comes from column 0 and the level name from column 1.
					FileProviderLevel fileProviderLevel = new FileProviderLevel(java.lang.Integer.parseInt(array[0]), array[1]);
					getLevels().add(fileProviderLevel);
				}
				else
				{
					if (sectionType != dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NODE_TYPES)
					{
						continue;
					}
					// Node-type rows are taken only when column 2 parses as an integer; other rows
					// are skipped.
					try
					{
						java.lang.Integer.parseInt(array[2]);
					}
					catch (java.lang.NumberFormatException)
					{
						continue;
					}
					// Consecutive rows with the same name in column 0 share one characteristic. A
					// new name creates a characteristic whose text is column 1, registers a node
					// type for it and gives it a string KEY field.
					if (fileProviderCharacteristic == null || !java.lang.String.instancehelper_equals(fileProviderCharacteristic.getName(), array[0]))
					{
						fileProviderCharacteristic = new FileProviderCharacteristic((string)null, array[0], array[1]);
						getNodeTypes().add(new FileProviderNodeType(this, fileProviderCharacteristic));
						FileProviderField fileProviderField = new FileProviderField(fileProviderCharacteristic.getName(), fileProviderCharacteristic.getText(), dramevel.ip.bi.@base.application.@base.ValueType.STRING);
						fileProviderCharacteristic.addField(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, fileProviderField);
					}
					// Each accepted row also adds a field whose presentation comes from column 3
					// and whose value type comes from column 4.
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation @this = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(array[3]);
					FileProviderField fileProviderField2 = new FileProviderField(array[0], array[1], dramevel.ip.bi.@base.application.@base.ValueType.get(array[4]));
					fileProviderCharacteristic.addField(@this, fileProviderField2);
				}
			}
			// The not-assigned node type is always added last, after all node types read from the
			// file.
			getNodeTypes().add(FileProviderNodeType.createNotAssignedNodeType(this, characteristic));
			// sectionType is still set here when the file ends inside a section, so the error
			// reports which section was left open.
			if (sectionType != dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.SectionType.NONE)
			{
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException("SectionClosedWrongly", sectionType.name()));
			}
		}

		public override void buildStructure(dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVHierarchicalRecords hierarchicalRecords)
		{
			// Hierarchy rows are parsed only on the first call, since the reader is closed
			// afterwards.
			if (!initialized)
			{
				leavesMap = new java.util.HashMap();
				FileProviderNode fileProviderNode = null;
				// lastLevel is the level of the current text node, with -1 meaning there is none
				// yet.
				int lastLevel = -1;
				while (true)
				{
					string[] array = importer.readLineSplitted();
					if (array == null)
					{
						break;
					}
					try
					{
						// Column 0 picks the level object, so a row at level 2 is created through
						// the third entry of the level list.
						int level = java.lang.Integer.parseInt(array[0]);
						FileProviderLevel fileProviderLevel = (FileProviderLevel)getLevels().get(level);
						// A row's level is the first column; the current text node is left one
						// parent per step until it lies above that level. For example, a row at
						// level 1 after a node at level 3 climbs three parents, to the level-0 node.
						while (level <= lastLevel && fileProviderNode != null)
						{
							fileProviderNode = ((FileProviderHierarchyMember)fileProviderNode).getParent();
							lastLevel--;
						}
						string nodeTypeName = array[1];
						string name = array[2];
						// An empty node-type column marks a leaf of the hierarchy's own
						// characteristic. Leaves are indexed by name and do not become the parent
						// of later rows.
						if (nodeTypeName == null || java.lang.String.instancehelper_isEmpty(nodeTypeName))
						{
							FileProviderNodeType nodeType = getNodeType(this.characteristic.getName());
							FileProviderHierarchyMember fileProviderHierarchyMember = fileProviderLevel.getMember(fileProviderNode, name, true, nodeType, null);
							leavesMap.put(name, fileProviderHierarchyMember);
						}
						else
						{
							// A row with a node type is a text node. It becomes the parent for the
							// following rows, and its text comes from column 3.
							FileProviderNodeType nodeType2 = getNodeType(nodeTypeName);
							FileProviderHierarchyMember fileProviderHierarchyMember2 = fileProviderLevel.getMember(fileProviderNode, name, false, nodeType2, null);
							fileProviderNode = (FileProviderNode)fileProviderHierarchyMember2;
							lastLevel = level;
							fileProviderHierarchyMember2.setText(array[3]);
						}
					}
					catch (java.lang.NumberFormatException)
					{
						// Rows whose level column is not an integer are skipped without changing
						// the current parent.
						continue;
					}
				}
				initialized = true;
				importer.close();
			}
			// The '#' parent is created at most once per call and only when some key is unmatched.
			FileProviderNode fileProviderNode2 = null;
			FileProviderNodeType nodeType3 = getNodeType(this.characteristic.getName());
			while (hierarchicalRecords.nextRecord())
			{
				string key;
				// A null key is treated as the key '#', so it can still match a leaf with that
				// name.
				if (hierarchicalRecords.isNullValue(this.characteristic.getKeyField()))
				{
					key = "#";
				}
				else
				{
					key = hierarchicalRecords.getString(this.characteristic.getKeyField());
				}
				// Known keys are replaced by their leaf, and the leaf is given this record's
				// details.
				if (leavesMap.containsKey(key))
				{
					hierarchicalRecords.set(this.characteristic.getKeyField(), (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember)leavesMap.get(key));
					((FileProviderHierarchyMember)leavesMap.get(key)).setRecordDetails(hierarchicalRecords);
				}
				else
				{
					if (fileProviderNode2 == null)
					{
						// Unmatched keys are grouped under a level-0 node named '#' with node type
						// '1HIER_REST'.
						fileProviderNode2 = (FileProviderNode)((FileProviderLevel)getLevels().get(0)).getMember(null, "#", false, getNodeType("1HIER_REST"), null);
					}
					// Each unmatched key becomes a level-1 leaf under that '#' node, built with
					// the current record.
					hierarchicalRecords.set(this.characteristic.getKeyField(), ((FileProviderLevel)getLevels().get(1)).getMember(fileProviderNode2, key, true, nodeType3, hierarchicalRecords));
				}
			}
		}

		private bool initialized;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.@base.application.service.connection.file.IResource resource;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVFileImporter importer;

		/// <summary>
		/// Maps a leaf's name from the file to its hierarchy member; it is filled once, on the
		/// first buildStructure call.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderHierarchyMember;>;")]
		private java.util.Map leavesMap;
	}
}
