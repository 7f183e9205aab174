using java.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy {

	/**
	 * Class to model a hierarchy composed of several levels.
	 * 
	 */
	public class FileProviderLevelHierarchy : FileProviderHierarchy {

		/**
		 * Map storing the correspondence between a set of nodes (node type) and a
		 * level in the hierarchy.
		 */
		private readonly Map nodeTypeLevel;

		/**
		 * Initializes the hierarchy with an associated characteristic.
		 * 
		 * @param characteristic
		 *            The characteristic associated with the root node of this
		 *            hierarchy.
		 * @param name
		 *            The name of the hierarchy.
		 */
		public FileProviderLevelHierarchy(FileProviderCharacteristic characteristic, string name) : base(characteristic, name) {
			this.nodeTypeLevel = new HashMap();
		}

		/**
		 * Add the level associated with a given characteristic.
		 * 
		 * @param levelCharacteristic
		 *            The characteristic associated with the level.
		 */
		public virtual void addLevel(int levelNo, FileProviderCharacteristic levelCharacteristic) {

			FileProviderLevel level = new FileProviderLevel(levelNo, levelCharacteristic.getText());
			FileProviderNodeType nodeType = new FileProviderNodeType(this, levelCharacteristic);
			getNodeTypes().add(nodeType);
			getLevels().add(level);
			nodeTypeLevel.put(nodeType, level);
		}

		/**
		 * Parses a list of records to build the structure of a hierarchy.
		 * 
		 * @param hierarchicalRecords
		 */
		public override void buildStructure(CSVHierarchicalRecords hierarchicalRecords) {

			while (hierarchicalRecords.nextRecord()) {

				FileProviderNode parent = null;

				// Node types are walked in the order they were added, so addLevel must be called
				// from top to bottom level for parents to be resolved before their children.
				Iterator nodeTypes = getNodeTypes().iterator();
				while (nodeTypes.hasNext()) {
					FileProviderNodeType nodeType = (FileProviderNodeType) nodeTypes.next();
					string key;
					// A null key field is stored under the key "#".
					if (hierarchicalRecords.isNullValue(nodeType.getKeyField())) {
						key = "#";
					} else {
						key = hierarchicalRecords.getString(nodeType.getKeyField());
					}

					FileProviderLevel level = (FileProviderLevel) nodeTypeLevel.get(nodeType);
					// The last level (number = level count - 1) yields the leaf: it is written
					// back into the record and does not become a parent. This assumes level
					// numbers run from 0 up to count - 1.
					if (level.getLevelNumber() == getLevels().size() - 1) {
						FileProviderHierarchyMember currentLeaf = level.getMember(
								parent, key, true, nodeType, hierarchicalRecords);
						hierarchicalRecords.set(nodeType.getKeyField(), currentLeaf);
						continue;
					}
					FileProviderHierarchyMember currentMember = level.getMember(parent, key, false, nodeType,
							hierarchicalRecords);
					// Each non-leaf member becomes the parent of the next level's member in the
					// same record.
					parent = (FileProviderNode) currentMember;
				}
			}
		}
	}
}
