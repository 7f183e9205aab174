/*
 * A folder node at the top of the info-area tree whose children are metadata objects fetched from
 * the connection through a data-set node factory and then cached. Search walks those cached
 * children and keeps each one for which an expression in the criteria matches. Only the operator
 * mapped to case 1 (EQUAL) is evaluated, by comparing the node's attribute text with a wildcard
 * pattern. The operator lookup table is built lazily and shared by all instances.
 */
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.generic;
using System.Collections.Generic;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.@base.application;

using Object      = java.lang.Object;
using StringBuilder  = java.lang.StringBuilder;
using List = java.util.List;
using ArrayList = java.util.ArrayList;

using CharSequence  = java.lang.CharSequence;
using String      = java.lang.String;
using Iterator = java.util.Iterator;
using NoSuchFieldError = java.lang.NoSuchFieldError;
using UnsupportedOperationException = java.lang.UnsupportedOperationException;
using dramevel.ip.bi.bics.objectservices.search;

namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

    [Implements(new string[]{@"dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode"})]
	public class MokuInfoAreaNode : OsProviderNode, IOsProviderNode, IOsNode, IOsSearch, IOsProviderSearch
	{
		// Null until the first call to getProviderChildren(), then reused. Nothing shown resets
		// it.
		private IOsProviderNode[] providerNodes;
		private IPolyConnectionBase connection;
		private MokuDataSetNodeFactory factory;
		// Maps each operator's ordinal to the case number used in matches(). Filled by
		// getOperatorSwitchTable().
		private static int[] operatorSwitchTable;

        // The leaf types are ignored, so this always returns the full cached child list.
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes)
        {
            return getProviderChildren();
        }

		public override OsNodeType getType()
		{
            return OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL;
		}

		private IOsProviderNode[] getProviderChildren()
		{
			// Only the first call queries the connection. Later calls return the same array, so
			// objects added on the connection afterwards are not seen.
			if (this.providerNodes == null)
			{
                List list = this.connection.getAvailableMetaDataObjects(this.factory);
                this.providerNodes = (IOsProviderNode[])list.toArray(new IOsProviderNode[list.size()]);
			}
			return this.providerNodes;
		}

		public override OsNodeType getIconType()
		{
			return this.getType();
		}

		public override bool isFolder()
		{
            return true;
		}

		private bool matches(IOsSearchExpression expression, IOsProviderNode providerNode)
		{
			// EQUAL maps to 1. BETWEEN, GREATER, LOWER and NOT_EQUAL map to 2 to 5, and an
			// unmapped operator maps to 0. Every value other than 1 reaches the default case and
			// throws.
			switch (getOperatorSwitchTable()[MokuSearchOperator.of(expression.getOperator()).ordinal()])
			{
				case 1:
					string name = ((Object)providerNode.getAttributeValue(expression.getAttribute())).ToString();
					string match = ((Object)expression.getLowValue()).ToString();
					string matchExpression = this.getMatchExpression(match);
					return MokuSearchMatcher.INSTANCE.areMatching(name, matchExpression);
				default:
				{
					throw new UnsupportedOperationException(expression.getOperator().ToString() + " is not a supported search operator");
				}
			}
		}

		public MokuInfoAreaNode(IApplicationBase application, IPolyConnectionBase connection) : base(application)
		{
			this.providerNodes = null;
			this.connection = connection;
			this.factory = new MokuDataSetNodeFactory(application);
		}

		// The display mode is ignored.
		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			return this.getProviderChildren(leafTypes);
		}

		public override string getName()
		{
            return "InfoArea";
		}

		public override bool isSimpleSearchSupported(OsNodeTypeLeaf leafType)
		{
            return OsNodeTypeLeaf.BOC_MODEL.Equals(leafType);
		}

		public override IOsProviderSearchResult search(IOsSearchCriteria searchCriteria)
		{
            ArrayList list = new ArrayList();
            IEnumerable<IOsProviderNode> topLevelNodes = this.getProviderChildren();
			// The break after the first matching expression adds a node at most once, so the
			// expressions act as alternatives. An empty expression list yields an empty result. An
			// unsupported operator that gets checked throws and ends the whole search.
			foreach (IOsProviderNode providerNode in topLevelNodes)
			{
				Iterator iter = searchCriteria.getExpressionList().iterator();
				while (iter.hasNext())
				{
					IOsSearchExpression exp = (IOsSearchExpression)iter.next();
					if (this.matches(exp, providerNode))
					{
						list.add(providerNode);
                        break;
					}
				}
            }
            OsProviderSearchResult result = new OsProviderSearchResult();
            result.setResult((IOsProviderNode[])list.toArray(new IOsProviderNode[list.size()]));
			return result;
		}

        internal static int[] getOperatorSwitchTable()
		{
			// Once the table is built, it is returned from the static without being rebuilt.
			int[] table = operatorSwitchTable;
			if (table != null)
			{
				return table;
			}
			table = new int[MokuSearchOperator.values().Length];
			try
			{
				table[MokuSearchOperator.BETWEEN.ordinal()] = 5;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				table[MokuSearchOperator.EQUAL.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				table[MokuSearchOperator.GREATER.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				table[MokuSearchOperator.LOWER.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				table[MokuSearchOperator.NOT_EQUAL.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			return operatorSwitchTable = table;
		}

		private string getMatchExpression(string match)
		{
			// An empty pattern becomes the lone wildcard.
			if (String.instancehelper_isEmpty(match))
			{
				return "*";
			}
			CharSequence wildcard = CharSequence.Cast("*");
			// A pattern that already holds "*" is used as it is, for example "Sal*". Otherwise it
			// is wrapped, so "Sales" becomes "*Sales*".
			return String.instancehelper_contains(match, wildcard) ? match : new StringBuilder("*").append(match).append("*").ToString();
		}
	}

}
