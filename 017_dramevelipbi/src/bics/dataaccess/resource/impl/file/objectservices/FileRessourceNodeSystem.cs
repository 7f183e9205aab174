/*
 * Serves as the top-level system node of a CSV file resource tree, built on a
 * FileSystemObjectServices gateway and a resource connection. Its only child is one
 * FileRessourceNodeInfoArea, created from that same gateway and connection on first request and
 * then cached. Search first reads NAME expressions from the criteria and turns each into an
 * uppercase regular expression. It then asks the base class for INFOPROVIDER children, descends
 * into the first node returned, and keeps each grandchild whose uppercased name fully matches a
 * pattern. Other node queries either pass straight to the base class or return fixed answers.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem"})]
	public class FileRessourceNodeSystem : global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileNodeGeneric, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode, global::dramevel.ip.bi.bics.objectservices.generic.IOsNode, global::dramevel.ip.bi.bics.objectservices.search.IOsSearch, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearch
	{
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 183, 121, 103})]
		public FileRessourceNodeSystem(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileSystemObjectServices providerGateway, global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection connection)
			: base(providerGateway, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEM, "CSV", "CSV", true)
		{
			this.connection = connection;
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			6, 107, 159, 1})]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
		{
			// The child is built once and later calls reuse it, so the info-area node stays the
			// same object for the life of this node. leafTypes is not consulted, so every caller
			// gets the same single child.
			if (this.children == null)
			{
				this.children = new global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] {
					new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileRessourceNodeInfoArea(this.getProviderGateway(), this.connection)
				};
			}
			// Returns a shallow copy of the cached array: callers may overwrite slots in what they
			// get without altering the cache, but they share the node inside it.
			return (global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[])global::java.lang.Object.instancehelper_clone(this.children);
		}

		[global::IKVM.Attributes.HideFromReflectionAttribute()]
		public new global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileSystemObjectServices getProviderGateway()
		{
			// Narrows the gateway held by the base class to FileSystemObjectServices; the cast
			// throws InvalidCastException if the base holds any other gateway type.
			return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices.FileSystemObjectServices)base.getProviderGateway();
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(51)]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			// The display mode is ignored, so the result is the same cached child that the
			// one-argument overload returns.
			return this.getProviderChildren(leafTypes);
		}

		public virtual global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode createViewFolder(string key, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType)
		{
			// This node creates no view folders: every key and node type yields null.
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			26, 108})]
		public virtual global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] getSupportedTypes()
		{
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] supportedTypes = this.getProviderGateway().getSupportedTypes();
			// The gateway's list is passed through OsNodeType.getLeafTypesArray to get the
			// OsNodeTypeLeaf array this method returns.
			return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType.getLeafTypesArray(supportedTypes);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(82)]
		public override bool isSimpleSearchSupported(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
		{
			// Only the INFOPROVIDER leaf type, compared by reference, supports simple search;
			// every other leaf type, and null, gets false.
			if (leafType == global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.INFOPROVIDER)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			37, 102, 135, 102, 121, 137, 108, 159, 2, 105, 108, 133, 105, 120, 133, 105, 
			127, 28, 127, 4, 147, 127, 4, 147, 110, 233, 41, 235, 89, 103, 118, 107, 
			119, 115, 123, 110, 15, 9, 236, 72, 108, 108, 101, 158})]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearchResult search(global::dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria searchCriteria)
		{
			global::dramevel.ip.bi.bics.objectservices.provider.OsProviderSearchResult result = new global::dramevel.ip.bi.bics.objectservices.provider.OsProviderSearchResult();
			global::java.util.List expressions = searchCriteria.getExpressionList();
			global::java.util.ArrayList patterns = new global::java.util.ArrayList();
			global::java.util.Iterator expressionIterator = expressions.iterator();
			while (expressionIterator.hasNext())
			{
				global::dramevel.ip.bi.bics.objectservices.search.IOsSearchExpression expression = (global::dramevel.ip.bi.bics.objectservices.search.IOsSearchExpression)expressionIterator.next();
				global::dramevel.ip.bi.bics.objectservices.search.IOsSearchExpression.Operator searchOperator = expression.getOperator();
				// The operator check runs before the attribute check, so a non-EQUAL operator
				// throws IllegalArgumentException even on an expression that would otherwise be
				// skipped.
				if (searchOperator != global::dramevel.ip.bi.bics.objectservices.search.IOsSearchExpression.Operator.EQUAL)
				{
					throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder("Illegal search operator ").append(searchOperator).ToString()));
				}
				global::dramevel.ip.bi.bics.objectservices.generic.OsAttributeType attribute = expression.getAttribute();
				// Expressions on attributes other than NAME add no pattern and are passed over.
				if (attribute != global::dramevel.ip.bi.bics.objectservices.generic.OsAttributeType.NAME)
				{
					continue;
				}
				object lowValue = expression.getLowValue();
				// A null or empty NAME value ends the loop at once: no later expression is read,
				// so its operator is not checked and it adds no pattern.
				if (lowValue == null)
				{
					break;
				}
				if (global::java.lang.String.instancehelper_isEmpty(((global::java.lang.Object)lowValue).ToString()))
				{
					break;
				}
				string pattern = ((global::java.lang.Object)lowValue).ToString();
				global::java.lang.CharSequence target = default(global::java.lang.CharSequence);
				// Backslashes are doubled first so that a literal backslash in the name matches
				// itself once the text is used as a regex; doing this after the steps below would
				// also double the escapes they add. Example: A\B becomes A\\B.
				target.__ref = "\\";
				global::java.lang.CharSequence replacement = default(global::java.lang.CharSequence);
				replacement.__ref = "\\\\";
				pattern = global::java.lang.String.instancehelper_replace(pattern, target, replacement);
				global::java.lang.CharSequence dot = default(global::java.lang.CharSequence);
				dot.__ref = ".";
				if (global::java.lang.String.instancehelper_contains(pattern, dot))
				{
					// Each dot is escaped so it matches a literal dot rather than any character:
					// SALES.Q1 becomes SALES\.Q1.
					pattern = global::java.lang.String.instancehelper_replaceAll(pattern, "\\.", "\\\\.");
				}
				global::java.lang.CharSequence star = default(global::java.lang.CharSequence);
				star.__ref = "*";
				if (global::java.lang.String.instancehelper_contains(pattern, star))
				{
					// A star becomes the regex .* so it stands for any run of characters: SALES*
					// becomes SALES.*. Other characters go into the regex as they are.
					pattern = global::java.lang.String.instancehelper_replaceAll(pattern, "\\*", ".\\*");
				}
				// Names are uppercased the same way below, so the comparison ignores case; the
				// escapes are not disturbed because backslash, dot and star have no case form.
				pattern = global::java.lang.String.instancehelper_toUpperCase(pattern, global::java.util.Locale.ENGLISH);
				((global::java.util.List)patterns).add(pattern);
			}

			global::java.util.ArrayList matches = new global::java.util.ArrayList();
			// Asks the base class for children limited to INFOPROVIDER leaves, then takes the
			// children of the first node returned; at least one node must come back, or indexing
			// element 0 throws.
			global::dramevel.ip.bi.bics.objectservices.generic.IOsNode[] nodes = ((global::dramevel.ip.bi.bics.objectservices.provider.OsProviderNode)this).getChildren(new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] {
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.INFOPROVIDER});
			nodes = nodes[0].getChildren();
			{
				global::dramevel.ip.bi.bics.objectservices.generic.IOsNode[] providerNodes;
				int count = (providerNodes = nodes).Length;
				// String.matches anchors at both ends, so each name must match a pattern in full:
				// with pattern SALES.*, SALES_Q1 matches but OLD_SALES does not. With no patterns,
				// nothing matches.
				for (int index = 0; index < count; index++)
				{
					global::dramevel.ip.bi.bics.objectservices.generic.IOsNode node = providerNodes[index];
					string name = global::java.lang.String.instancehelper_toUpperCase(node.getName(), global::java.util.Locale.ENGLISH);
					global::java.util.Iterator patternIterator = ((global::java.util.List)patterns).iterator();
					while (patternIterator.hasNext())
					{
						string namePattern = (string)patternIterator.next();
						// A node is added once per pattern it matches, so two matching patterns
						// put it in the list twice.
						if (global::java.lang.String.instancehelper_matches(name, namePattern))
						{
							((global::java.util.List)matches).add((global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode)node);
						}
					}
				}
			}
			// With no match the result is an empty array rather than null; otherwise the list is
			// copied into an array of exactly its size.
			if (((global::java.util.List)matches).isEmpty())
			{
				((global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearchResult)result).setResult(new global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[0]);
			}
			else
			{
				((global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearchResult)result).setResult((global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[])(object[])((global::java.util.List)matches).toArray((object[])new global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[((global::java.util.List)matches).size()]));
			}
			return (global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearchResult)result;
		}

		public override string getNativePath()
		{
			// No native path is reported for this system node.
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override bool isFolder()
		{
			// isFolder, getTechnicalName, getText, getType and getIconType all return the base
			// class's answer unchanged.
			return base.isFolder();
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public override string getTechnicalName()
		{
			return base.getTechnicalName();
		}

		[global::IKVM.Attributes.HideFromReflectionAttribute()]
		public override string getText()
		{
			return base.getText();
		}

		[global::IKVM.Attributes.HideFromReflectionAttribute()]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
		{
			return base.getType();
		}

		[global::IKVM.Attributes.HideFromReflectionAttribute()]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getIconType()
		{
			return base.getIconType();
		}

		[global::IKVM.Attributes.HideFromReflectionAttribute()]
		protected internal new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType m_nodeType
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			get
			{
				// Gives read-only access to the node type inherited from the base class.
				return base.m_nodeType;
			}
		}

		[global::IKVM.Attributes.HideFromReflectionAttribute()]
		protected internal bool c_
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			get
			{
				// Exposes the inherited bdu value unchanged and read-only.
				return bdu;
			}
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection connection;
		// Null until the first getProviderChildren call; after that it holds the single-element
		// child array that later calls clone.
		private global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] children;
	}
}
