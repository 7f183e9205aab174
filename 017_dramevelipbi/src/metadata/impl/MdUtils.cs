/*
 * Checks parameter lists against a metadata model's items and parameters, builds default lists for
 * an item, and merges caller or request parameters into those lists. validateParameters first
 * checks that mandatory parameters are present and then that every supplied name is declared, and
 * adjustMetadata builds on it. mixWithMdDefaults calls getDefaults, which copies the item's stored
 * defaults, reshapes them against the caller's list and fills in metadata default values. It then
 * tags the caller's list through setModificationTypes and applies it with modify followed by
 * complete. Problems are reported as message pairs (a short key and a detailed key) on the message
 * manager, and unmodifiable lists are copied before they are changed.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using ikvm.runtime;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parameter.impl;
namespace dramevel.ip.bi.metadata.impl
{
	/// <summary>
	/// Has no fields and only static methods that work on the lists and metadata passed in, so
	/// calls share no state.
	/// </summary>
	public sealed class MdUtils : Object
	{
		/// <summary>
		/// Checks each top-level reference of the item in turn and stops at the first failure, so
		/// one call adds at most one missing-mandatory message. Top-level references have no choice
		/// parent, so parentIsChoice starts as false. A null list is passed through, so any
		/// mandatory top-level reference fails in that case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool validateMandatoryParametersInternal(IMdItem mdItem, IParameterList parameterList, IMessageManagerBase messageManager)
		{
			IMdParameterReference[] parameterReferences = mdItem.getParameterReferences();
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				bool isMandatory = parameterReference.isMandatory();
				IMdParameter parameter = parameterReference.getParameter();
				if (!MdUtils.validateMandatoryParameterRecursive(parameterList, parameter, false, isMandatory, mdItem, messageManager))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Rejects supplied parameters that the item does not declare. The item's top-level
		/// metadata parameters are gathered into a flat array, and each top-level list entry is
		/// matched against that array by validateParametersRecursive. Command items whose group is
		/// CGR_HIDDEN skip the check and are accepted as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool validateParametersInternal(IMdModel mdModel, IMdItem mdItem, IParameterList parameterList, IMessageManagerBase messageManager)
		{
			IMdParameterReference[] parameterReferences = mdItem.getParameterReferences();
			IMdParameter[] mdParameters = new IMdParameter[parameterReferences.Length];
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				IMdParameter parameter = parameterReference.getParameter();
				mdParameters[i] = parameter;
			}
			MdItemClass itemClass = mdItem.getItemClass();
			if (itemClass == MdItemClass.CMD)
			{
				string name = mdItem.getMdGroup().getName();
				if (String.instancehelper_equals("CGR_HIDDEN", name))
				{
					return true;
				}
			}
			dramevel.ip.bi.@base.parameter.ParameterEnumeration parameters = parameterList.getParameters();
			while (parameters.hasMoreElements())
			{
				IParameter parameter = parameters.nextElement();
				string parameterName = parameter.getName();
				// For command items, the target, command-type and window names below and
				// USE_LAYERED_WINDOWS are accepted without a lookup, so a command may carry them
				// even when its metadata does not declare them.
				if (itemClass == MdItemClass.CMD)
				{
					if (String.instancehelper_equals("BI_COMMAND_TYPE", parameterName) || String.instancehelper_equals("TARGET_DATA_AREA_REF", parameterName) || String.instancehelper_equals("TARGET_DATA_AREA_REF_LIST", parameterName) || String.instancehelper_equals("TARGET_DATA_PROVIDER_REF", parameterName) || String.instancehelper_equals("TARGET_DATA_PROVIDER_REF_LIST", parameterName) || String.instancehelper_equals("TARGET_ITEM_REF", parameterName) || String.instancehelper_equals("TARGET_ITEM_REF_LIST", parameterName) || String.instancehelper_equals("TARGET_DIALOG_REF", parameterName) || String.instancehelper_equals("WINDOW_MODE", parameterName))
					{
						continue;
					}
					if (String.instancehelper_equals("USE_LAYERED_WINDOWS", parameterName))
					{
						continue;
					}
				}
				// The root call gets an empty path, and validationFailedMessage turns it into
				// "/name" when it reports a failure.
				if (!MdUtils.validateParametersRecursive(mdModel, mdItem, mdParameters, parameterList, "", parameter, messageManager))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Matches one list parameter against the candidate metadata parameters of its level and
		/// then descends into its children. It returns true early in these cases: on a command
		/// item, a BI_-prefixed name that the model knows; an unmatched BI_-prefixed name;
		/// internal-category or COMMAND-type matches; and leaf parameters. For example, take list
		/// entry A with child B, where the item declares A with a single child reference C. A
		/// matches, and B is checked against [C] only. B does not match and has no BI_ prefix, so
		/// an error is reported with path "/B" and false is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool validateParametersRecursive(IMdModel mdModel, IMdItem mdItem, IMdParameter[] mdParameters, IParameterList parameterList, string path, IParameter parameter, IMessageManagerBase messageManager)
		{
			string name = parameter.getName();
			MdItemClass itemClass = mdItem.getItemClass();
			if (itemClass == MdItemClass.CMD && String.instancehelper_startsWith(name, "BI_"))
			{
				IMdParameter mdParameter = mdModel.getMdParameter(name);
				if (mdParameter != null)
				{
					return true;
				}
			}
			// The name comparison is exact and case-sensitive. matchingParameter is reset after
			// each miss, so it is non-null after the loop only when a match was found.
			bool found = false;
			IMdParameter matchingParameter = null;
			for (int i = 0; i < mdParameters.Length; i++)
			{
				matchingParameter = mdParameters[i];
				string mdParameterName = matchingParameter.getName();
				if (String.instancehelper_equals(name, mdParameterName))
				{
					found = true;
					break;
				}
				matchingParameter = null;
			}
			if (!found || matchingParameter == null)
			{
				if (String.instancehelper_startsWith(name, "BI_"))
				{
					return true;
				}
				// In models whose version is at most 10000, an undeclared parameter is also
				// accepted when the model defines it in group PGR_LAYOUT.
				if (mdModel.getVersion() <= 10000)
				{
					IMdParameter mdParameter = mdModel.getMdParameter(name);
					if (mdParameter != null && String.instancehelper_equals(mdParameter.getMdGroup().getName(), "PGR_LAYOUT"))
					{
						return true;
					}
				}
				path = new StringBuilder().append("/").append(name).ToString();
				MdUtils.validationFailedMessage(mdItem, parameterList, path, name, messageManager);
				return false;
			}
			// Internal and command-type parameters are not descended into, so their children are
			// never checked.
			MdParameterCategory category = matchingParameter.getCategory();
			if (MdParameterCategory.INTERNAL_PARAMETER == category)
			{
				return true;
			}
			MdParameterType type = matchingParameter.getType();
			if (MdParameterType.COMMAND == type)
			{
				return true;
			}
			if (!parameter.hasChildren())
			{
				return true;
			}
			// Children are checked only against the matched parameter's own references, not
			// against the item's top-level parameters.
			IParameterList childList = parameter.getChildList();
			IMdParameterReference[] parameterReferences = matchingParameter.getParameterReferences();
			IMdParameter[] childMdParameters = new IMdParameter[parameterReferences.Length];
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				IMdParameter childMdParameter = parameterReference.getParameter();
				childMdParameters[i] = childMdParameter;
			}
			dramevel.ip.bi.@base.parameter.ParameterEnumeration parameters = childList.getParameters();
			while (parameters.hasMoreElements())
			{
				IParameter child = parameters.nextElement();
				path = new StringBuilder().append(path).append("/").append(child.getName()).ToString();
				// The first failing child ends the walk, so later siblings are not checked once an
				// error has been reported.
				if (!MdUtils.validateParametersRecursive(mdModel, mdItem, childMdParameters, parameterList, path, child, messageManager))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Adds one ERROR message whose short text (MdUtils_0003) carries the item class, item name
		/// and parameter name, and whose detailed text (MdUtils_0002) also carries the path.
		/// messageManager is cast to IMessageProducer, so a manager that does not implement it
		/// causes an InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void validationFailedMessage(IMdItem mdItem, IParameterList parameterList, string path, string parameterName, IMessageManagerBase messageManager)
		{
			MdItemClass itemClass = mdItem.getItemClass();
			string itemClassName = itemClass.ToString();
			string name = mdItem.getName();
			if (String.instancehelper_length(path) == 0)
			{
				path = new StringBuilder().append("/").append(parameterName).ToString();
			}
			((IMessageProducer)messageManager).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(MdUtils).TypeHandle), "MdUtils_0003", new object[]
			{
				itemClassName,
				name,
				parameterName
			}, Util.getClassFromTypeHandle(typeof(MdUtils).TypeHandle), "MdUtils_0002", new object[]
			{
				itemClassName,
				name,
				parameterName,
				path
			});
		}

		/// <summary>
		/// Walks the metadata tree under mdParameter and checks that each mandatory parameter
		/// appears in the list at its level. Direct children of a CHOICE get parentIsChoice set to
		/// true, so their own presence is not required. Their descendants are checked again,
		/// because each call passes its own choice flag to the next level down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool validateMandatoryParameterRecursive(IParameterList parameterList, IMdParameter mdParameter, bool parentIsChoice, bool isMandatory, IMdItem mdItem, IMessageManagerBase messageManager)
		{
			string name = mdParameter.getName();
			if (isMandatory && !parentIsChoice)
			{
				if (parameterList == null || !parameterList.existsAny(name))
				{
					// The single form and the _LIST form of the three target references satisfy
					// each other. For example, a mandatory TARGET_ITEM_REF_LIST counts as present
					// when TARGET_ITEM_REF exists, and the reverse also holds.
					if (parameterList != null)
					{
						if (String.instancehelper_equals("TARGET_DATA_AREA_REF_LIST", name) && parameterList.exists("TARGET_DATA_AREA_REF"))
						{
							return true;
						}
						if (String.instancehelper_equals("TARGET_DATA_PROVIDER_REF_LIST", name) && parameterList.exists("TARGET_DATA_PROVIDER_REF"))
						{
							return true;
						}
						if (String.instancehelper_equals("TARGET_ITEM_REF_LIST", name) && parameterList.exists("TARGET_ITEM_REF"))
						{
							return true;
						}
						if (String.instancehelper_equals("TARGET_DATA_AREA_REF", name) && parameterList.exists("TARGET_DATA_AREA_REF_LIST"))
						{
							return true;
						}
						if (String.instancehelper_equals("TARGET_DATA_PROVIDER_REF", name) && parameterList.exists("TARGET_DATA_PROVIDER_REF_LIST"))
						{
							return true;
						}
						if (String.instancehelper_equals("TARGET_ITEM_REF", name) && parameterList.exists("TARGET_ITEM_REF_LIST"))
						{
							return true;
						}
					}
					MdItemClass itemClass = mdItem.getItemClass();
					string itemClassName = itemClass.ToString();
					string itemName = mdItem.getName();
					// The details start with a newline and then hold the list's text, or just the
					// newline when the list is null.
					string details = "\n";
					if (parameterList != null)
					{
						details = new StringBuilder().append(details).append(parameterList.ToString()).ToString();
					}
					((IMessageProducer)messageManager).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(MdUtils).TypeHandle), "MdUtils_0006", new object[]
					{
						name
					}, Util.getClassFromTypeHandle(typeof(MdUtils).TypeHandle), "MdUtils_0007", new object[]
					{
						itemClassName,
						itemName,
						name,
						details
					});
					return false;
				}
			}
			bool isChoice = mdParameter.getCategory() == MdParameterCategory.CHOICE;
			IMdParameterReference[] parameterReferences = mdParameter.getParameterReferences();
			// The cast to the concrete ParameterList gives access to index lookup by upper-case
			// name. A list of any other IParameterList implementation causes an
			// InvalidCastException here.
			ParameterList parameterListImpl = null;
			if (parameterList != null)
			{
				parameterListImpl = (ParameterList)parameterList;
			}
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				IMdParameter childParameter = parameterReference.getParameter();
				bool childIsMandatory = parameterReference.isMandatory();
				// This branch is reached only with a null list. Each child is then checked against
				// null as well, so any mandatory child whose parent is not a choice fails.
				if (parameterListImpl == null)
				{
					if (!MdUtils.validateMandatoryParameterRecursive(null, childParameter, isChoice, childIsMandatory, mdItem, messageManager))
					{
						return false;
					}
				}
				else
				{
					// Each occurrence of this parameter has its own child list checked, so a
					// mandatory child missing from any one occurrence fails. If the name is
					// absent, the index array is empty and no children are checked, so an absent
					// optional parameter does not make its mandatory children required.
					int[] indices = parameterListImpl.getIndicesWithoutCopyingWithUpperCaseName(name);
					for (int j = 0; j < indices.Length; j++)
					{
						int index = indices[j];
						IParameter parameter = parameterListImpl.getParameter(name, index);
						IParameterList childList = parameter.getChildList();
						if (!MdUtils.validateMandatoryParameterRecursive(childList, childParameter, isChoice, childIsMandatory, mdItem, messageManager))
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Tests the parameter itself and then, depth-first, every parameter reachable through its
		/// references, and returns on the first one with the requested category.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool hasParameterCategory(IMdParameter mdParameter, MdParameterCategory mdParameterCategory)
		{
			MdParameterCategory category = mdParameter.getCategory();
			if (category == mdParameterCategory)
			{
				return true;
			}
			IMdParameterReference[] parameterReferences = mdParameter.getParameterReferences();
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				IMdParameter parameter = parameterReference.getParameter();
				if (MdUtils.hasParameterCategory(parameter, mdParameterCategory))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Keeps the matching items in their input order and returns a new array, which is empty
		/// when none match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMdItem[] getMdItemsByParameterCategory(IMdItem[] mdItems, MdParameterCategory mdParameterCategory)
		{
			ArrayList items = new ArrayList();
			for (int i = 0; i < mdItems.Length; i++)
			{
				IMdItem mdItem = mdItems[i];
				if (MdUtils.hasParameterCategory(mdItem, mdParameterCategory))
				{
					items.add(mdItem);
				}
			}
			IMdItem[] result = new IMdItem[items.size()];
			result = (IMdItem[])items.toArray(result);
			return result;
		}

		/// <summary>
		/// Items have no category of their own, so only the parameters they reference, and those
		/// parameters' descendants, are tested.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool hasParameterCategory(IMdItem mdItem, MdParameterCategory mdParameterCategory)
		{
			IMdParameterReference[] parameterReferences = mdItem.getParameterReferences();
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				IMdParameter parameter = parameterReference.getParameter();
				if (MdUtils.hasParameterCategory(parameter, mdParameterCategory))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool hasItemClass(IMdItem mdItem, MdItemClass mdItemClass)
		{
			MdItemClass itemClass = mdItem.getItemClass();
			if (itemClass == mdItemClass)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Keeps the items of the given class in input order and returns a new array, which is
		/// empty when none match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMdItem[] getMdItemsByItemClass(IMdItem[] mdItems, MdItemClass mdItemClass)
		{
			ArrayList items = new ArrayList();
			for (int i = 0; i < mdItems.Length; i++)
			{
				IMdItem mdItem = mdItems[i];
				if (MdUtils.hasItemClass(mdItem, mdItemClass))
				{
					items.add(mdItem);
				}
			}
			IMdItem[] result = new IMdItem[items.size()];
			result = (IMdItem[])items.toArray(result);
			return result;
		}

		/// <summary>
		/// Walks the whole list tree and tags parameters for later modify and complete calls. A
		/// CHOICE parameter that is not BOOL gets DELETE_IF_VALUE_NOT_EQUAL. BI_COMMAND gets
		/// DELETE_IF_COMMAND_TYPE_NOT_EQUAL, which replaces the first tag when both apply because
		/// it is set second. A name the model does not know is skipped together with its whole
		/// subtree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setModificationTypesRecursive(IMdModel mdModel, IParameterList parameterList)
		{
			dramevel.ip.bi.@base.parameter.ParameterEnumeration parameters = parameterList.getParameters();
			while (parameters.hasMoreElements())
			{
				IParameter parameter = parameters.nextElement();
				string name = parameter.getName();
				IMdParameter mdParameter = mdModel.getMdParameter(name);
				if (mdParameter == null)
				{
					continue;
				}
				MdParameterCategory category = mdParameter.getCategory();
				MdParameterType type = mdParameter.getType();
				if (category == MdParameterCategory.CHOICE && type != MdParameterType.BOOL)
				{
					parameter.setModificationType(ModificationType.DELETE_IF_VALUE_NOT_EQUAL);
				}
				if (String.instancehelper_equals(mdParameter.getName(), "BI_COMMAND"))
				{
					parameter.setModificationType(ModificationType.DELETE_IF_COMMAND_TYPE_NOT_EQUAL);
				}
				IParameterList childList = parameter.getChildList();
				MdUtils.setModificationTypesRecursive(mdModel, childList);
			}
		}

		/// <summary>
		/// Copies the item's stored defaults so that they are never changed. It first reshapes the
		/// copy against the caller's list (choice values and list expansion), then writes metadata
		/// default values for top-level references that are still absent. This order matters: the
		/// choice values taken from the caller's list are already in place, so metadata defaults
		/// fill only the selected branch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList getDefaults(IMdModel mdModel, IMdItem mdItem, IParameterList parameterList, IMessageManagerBase messageManager, bool validate, bool applyDefaultsCompletely)
		{
			IParameterList defaults = mdItem.getDefaults().copy();
			MdUtils.getDefaultsRecursive(mdModel, mdItem, defaults, parameterList, false, false, defaults, messageManager, validate);
			if (mdItem.hasParameters())
			{
				IMdParameterReference[] parameterReferences = mdItem.getParameterReferences();
				for (int i = 0; i < parameterReferences.Length; i++)
				{
					IMdParameterReference parameterReference = parameterReferences[i];
					IMdParameter parameter = parameterReference.getParameter();
					bool isMandatory = parameterReference.isMandatory();
					MdUtils.getDefaultsFromMdParametersRecursive(parameter, isMandatory, defaults, false, false, applyDefaultsCompletely);
				}
			}
			return defaults;
		}

		/// <summary>
		/// Tags the list in place unless it is unmodifiable, in which case a tagged copy is
		/// returned. Callers must use the returned list, and a modifiable argument is itself
		/// changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList setModificationTypes(IMdModel mdModel, IParameterList parameterList)
		{
			IParameterList result;
			if (parameterList.isUnmodifiable())
			{
				result = parameterList.copy();
			}
			else
			{
				result = parameterList;
			}
			MdUtils.setModificationTypesRecursive(mdModel, result);
			return result;
		}

		/// <summary>
		/// Returns the item's defaults with the caller's list laid over them. When the item is
		/// null, the list is returned unchanged (possibly null), and an INFO message is added only
		/// if validate is set. Here validate does not call validateParameters; it only controls the
		/// unknown-name messages added while the defaults are built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList mixWithMdDefaults(IParameterList parameterList, string mdItemName, IMdItem mdItem, IMdModel mdModel, IMessageManagerBase messageManager, bool validate, bool applyDefaultsCompletely)
		{
			if (mdItem == null)
			{
				if (validate)
				{
					string details = "\n";
					if (parameterList != null)
					{
						details = new StringBuilder().append(details).append(parameterList.ToString()).ToString();
					}
					((IMessageProducer)messageManager).addMessage(Level.INFO, Util.getClassFromTypeHandle(typeof(MdUtils).TypeHandle), "MdUtils_0004", new object[]
					{
						mdItemName
					}, Util.getClassFromTypeHandle(typeof(MdUtils).TypeHandle), "MdUtils_0005", new object[]
					{
						mdItemName,
						details
					});
				}
				return parameterList;
			}
			IParameterList defaults = MdUtils.getDefaults(mdModel, mdItem, parameterList, messageManager, validate, applyDefaultsCompletely);
			if (defaults.isUnmodifiable())
			{
				defaults = defaults.copy();
			}
			if (parameterList != null)
			{
				// setModificationTypes may tag the caller's list in place. modify runs before
				// complete, so existing entries are changed first and missing ones are added
				// afterwards.
				IParameterList modifyingList = MdUtils.setModificationTypes(mdModel, parameterList);
				defaults.modify(modifyingList);
				defaults.complete(modifyingList);
			}
			return defaults;
		}

		/// <summary>
		/// Walks the defaults tree alongside the template tree, pairing entries by name and index.
		/// At an ORDERED_LIST or UNORDERED_LIST level, the index-0 entry of each name acts as a
		/// template. It is removed, and a copy is placed at every index the template list has for
		/// that name. For example, with defaults ROW[0] and template rows at indices 1 and 2,
		/// ROW[0] is removed and copies are set at 1 and 2. A template row at index 0 throws a
		/// BIBaseRuntimeException (MdItem_0003).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void getDefaultsRecursive(IMdModel mdModel, IMdItem mdItem, IParameterList defaults, IParameterList templateList, bool isOrderedList, bool isUnorderedList, IParameterList rootDefaults, IMessageManagerBase messageManager, bool validate)
		{
			if (isOrderedList || isUnorderedList)
			{
				string[] currentNames = defaults.getNames();
				ArrayList firstParameters = new ArrayList();
				for (int i = 0; i < currentNames.Length; i++)
				{
					string name = currentNames[i];
					if (defaults.exists(name, 0))
					{
						IParameter parameter = defaults.getParameter(name, 0);
						firstParameters.add(parameter);
					}
				}
				// Only names that have an entry at index 0 supply a template. Each template is
				// removed before its copies are set, so no template remains at index 0.
				if (!firstParameters.isEmpty())
				{
					IParameter[] templates = new IParameter[firstParameters.size()];
					templates = (IParameter[])firstParameters.toArray(templates);
					ParameterList templateListImpl = null;
					if (templateList != null)
					{
						templateListImpl = (ParameterList)templateList;
					}
					for (int i = 0; i < templates.Length; i++)
					{
						IParameter template = templates[i];
						defaults.remove(template);
						if (templateListImpl != null)
						{
							string templateName = template.getName();
							int[] indices = templateListImpl.getIndicesWithoutCopyingWithUpperCaseName(templateName);
							if (indices.Length > 0 && indices[0] == 0)
							{
								if (isOrderedList)
								{
									string details = new StringBuilder().append("\n").append(templateListImpl.ToString()).ToString();
									throw new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(MdItem).TypeHandle), "MdItem_0003", new object[]
									{
										templateName,
										MdParameterCategory.ORDERED_LIST.ToString(),
										details
									});
								}
								if (isUnorderedList)
								{
									string details = new StringBuilder().append("\n").append(templateListImpl.ToString()).ToString();
									throw new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(MdItem).TypeHandle), "MdItem_0003", new object[]
									{
										templateName,
										MdParameterCategory.UNORDERED_LIST.ToString(),
										details
									});
								}
							}
							// When the template list is null, the template is removed and no
							// copies are added, so this level ends up without those names.
							for (int j = 0; j < indices.Length; j++)
							{
								int index = indices[j];
								IParameter copy = template.copy();
								defaults.set(copy, index);
							}
						}
					}
				}
			}
			// getNames is read again here, after any list expansion, so the copies just placed are
			// validated and descended into as well.
			string[] names = defaults.getNames();
			for (int i = 0; i < names.Length; i++)
			{
				string name = names[i];
				IMdParameter mdParameter = mdModel.getMdParameter(name);
				if (mdParameter == null)
				{
					// An unknown name adds an ERROR message (MdItem_0004) with the full root
					// defaults as details when validate is set. In every case it is left in place
					// and not descended into.
					if (validate)
					{
						string itemClass = mdItem.getItemClass().ToString();
						string itemName = mdItem.getName();
						string details = new StringBuilder().append("\n").append(rootDefaults.ToString()).ToString();
						((IMessageProducer)messageManager).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(MdItem).TypeHandle), "MdItem_0004", new object[]
						{
							itemClass,
							itemName,
							name,
							details
						});
					}
				}
				else
				{
					int[] indices = defaults.getIndices(name);
					for (int j = 0; j < indices.Length; j++)
					{
						int index = indices[j];
						MdParameterCategory category = mdParameter.getCategory();
						IParameter parameter = defaults.getParameter(name, index);
						IParameterList childList = parameter.getChildList();
						IParameterList templateChildList = null;
						// Only indices that exist in both trees take a value from the template.
						// Other indices keep their defaults and are descended into with a null
						// template.
						if (templateList != null && templateList.exists(name, index))
						{
							IParameter templateParameter = templateList.getParameter(name, index);
							if (category == MdParameterCategory.CHOICE)
							{
								string value = parameter.getValue();
								string templateValue = templateParameter.getValue();
								// The choice is rewritten when the values differ. A null default
								// against a non-null template value counts as different, and so
								// does a non-null default against a null template value.
								if ((value == null && templateValue != null) || (value != null && !String.instancehelper_equals(value, templateValue)))
								{
									defaults.remove(parameter);
									// The old parameter is removed and a new one is set at the
									// same index with the template's value, so the defaults'
									// children must be attached again below.
									parameter = defaults.set(name, templateValue, index);
									MdParameterType type = mdParameter.getType();
									// For a BOOL choice, the old children are reattached and
									// descended into only when the template value parses as true.
									// Otherwise continue skips both steps for this index.
									if (MdParameterType.BOOL == type)
									{
										bool isTrue = false;
										if (Parameter.isBoolean(templateValue))
										{
											isTrue = Parameter.stringToBoolean(templateValue);
										}
										if (!isTrue)
										{
											continue;
										}
									}
									else if (templateValue != null)
									{
										// For other choices, only the child named by the new value
										// is kept. If the defaults have no such child, continue
										// leaves the new parameter without the old children and
										// skips descending. A null template value reattaches the
										// whole child list unchanged.
										if (!childList.exists(templateValue))
										{
											continue;
										}
										IParameter selectedChild = childList.getParameter(templateValue);
										childList.removeAll();
										childList.set(selectedChild);
									}
									parameter.setChildList(childList);
								}
							}
							// The template's child list is used for the next level whether or not
							// this parameter is a choice.
							templateChildList = templateParameter.getChildList();
						}
						// The list flags for the next level come from this parameter's category,
						// so list expansion applies to the children of a list parameter.
						bool childIsOrderedList = category == MdParameterCategory.ORDERED_LIST;
						bool childIsUnorderedList = category == MdParameterCategory.UNORDERED_LIST;
						MdUtils.getDefaultsRecursive(mdModel, mdItem, childList, templateChildList, childIsOrderedList, childIsUnorderedList, rootDefaults, messageManager, validate);
					}
				}
			}
		}

		/// <summary>
		/// Writes metadata default values for parameters that are absent and then descends. Inside
		/// an ordered or unordered list no default is written at that level, but the walk still
		/// descends into an existing entry. A value that is already present decides which choice
		/// branch is followed. For example, for a non-BOOL choice MODE with default "A" and
		/// children A and B, MODE=A is set and only A is visited, as mandatory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void getDefaultsFromMdParametersRecursive(IMdParameter mdParameter, bool isMandatory, IParameterList defaults, bool parentIsOrderedList, bool parentIsUnorderedList, bool applyDefaultsCompletely)
		{
			MdParameterCategory category = mdParameter.getCategory();
			bool isOrderedList = category == MdParameterCategory.ORDERED_LIST;
			bool isUnorderedList = category == MdParameterCategory.UNORDERED_LIST;
			string name = mdParameter.getName();
			string currentValue = null;
			IParameterList childList = null;
			if (!parentIsOrderedList && !parentIsUnorderedList)
			{
				string defaultValue = mdParameter.getDefaultValue();
				// An absent name gets its default only when the reference is mandatory, when the
				// default is not the empty literal, or when applyDefaultsCompletely is set and
				// this parameter is not a list.
				if (defaultValue != null && (isMandatory || !object.ReferenceEquals(defaultValue, "") || (applyDefaultsCompletely && !isOrderedList && !isUnorderedList)) && !defaults.exists(name))
				{
					childList = defaults.set(name, defaultValue).getChildList();
					currentValue = defaultValue;
				}
			}
			if (!mdParameter.hasParameters())
			{
				return;
			}
			// If no default was written and the name is absent, the subtree is skipped, so the
			// children of an absent optional parameter get no defaults.
			if (childList == null)
			{
				if (!defaults.exists(name))
				{
					return;
				}
				IParameter parameter = defaults.getParameter(name);
				childList = parameter.getChildList();
				currentValue = parameter.getValue();
			}
			bool isChoice = category == MdParameterCategory.CHOICE;
			MdParameterType type = mdParameter.getType();
			bool isBool = type == MdParameterType.BOOL;
			IMdParameterReference[] parameterReferences = mdParameter.getParameterReferences();
			for (int i = 0; i < parameterReferences.Length; i++)
			{
				IMdParameterReference parameterReference = parameterReferences[i];
				IMdParameter childParameter = parameterReference.getParameter();
				if (isChoice && !isBool)
				{
					string childName = childParameter.getName();
					if (!String.instancehelper_equals(childName, currentValue))
					{
						continue;
					}
				}
				// Children of a choice are treated as mandatory, so the branch that is followed
				// receives its defaults.
				bool childIsMandatory = parameterReference.isMandatory() || isChoice;
				MdUtils.getDefaultsFromMdParametersRecursive(childParameter, childIsMandatory, childList, isOrderedList, isUnorderedList, applyDefaultsCompletely);
			}
		}

		/// <summary>
		/// Returns null when validation fails (the messages are already added), and otherwise
		/// returns the same list instance, possibly with text values removed in place. A null name
		/// or an item the model does not know throws a BIBaseRuntimeException with a generic
		/// message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList adjustMetadata(IMdModel mdModel, string mdItemName, IParameterList parameterList, bool removeLanguageDependentTexts, IMessageManagerBase messageManager)
		{
			if (mdItemName == null)
			{
				throw new BIBaseRuntimeException("Internal error.");
			}
			IMdItem mdItem = mdModel.getMdItem(mdItemName);
			if (mdItem == null)
			{
				throw new BIBaseRuntimeException("Internal error.");
			}
			if (!MdUtils.validateParameters(mdModel, mdItem, parameterList, messageManager))
			{
				return null;
			}
			if (removeLanguageDependentTexts && parameterList != null && !parameterList.isEmpty())
			{
				MdUtils.removeLanguageDependentTextsRecursive(mdModel, parameterList);
			}
			return parameterList;
		}

		/// <summary>
		/// The mandatory check runs even when the list is null, while the undeclared-name check
		/// needs a non-null list. A null item returns false without adding a message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool validateParameters(IMdModel mdModel, IMdItem mdItem, IParameterList parameterList, IMessageManagerBase messageManager)
		{
			if (mdItem == null)
			{
				return false;
			}
			if (!MdUtils.validateMandatoryParametersInternal(mdItem, parameterList, messageManager))
			{
				return false;
			}
			if (parameterList != null && !MdUtils.validateParametersInternal(mdModel, mdItem, parameterList, messageManager))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes leaf parameters that have a non-null value and whose metadata is an ATOMIC
		/// parameter of type TEXT. Parameters that have children are not inspected themselves;
		/// their child lists are searched instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void removeLanguageDependentTextsRecursive(IMdModel mdModel, IParameterList parameterList)
		{
			string[] names = parameterList.getNames();
			for (int i = 0; i < names.Length; i++)
			{
				string name = names[i];
				int[] indices = parameterList.getIndices(name);
				for (int j = 0; j < indices.Length; j++)
				{
					int index = indices[j];
					IParameter parameter = parameterList.getParameter(name, index);
					if (parameter.hasChildren())
					{
						IParameterList childList = parameter.getChildList();
						MdUtils.removeLanguageDependentTextsRecursive(mdModel, childList);
					}
					else
					{
						IMdParameter mdParameter = mdModel.getMdParameter(name);
						if (mdParameter != null)
						{
							MdParameterType type = mdParameter.getType();
							if (MdParameterType.TEXT == type)
							{
								MdParameterCategory category = mdParameter.getCategory();
								if (MdParameterCategory.ATOMIC == category)
								{
									string value = parameter.getValue();
									if (value != null)
									{
										parameterList.remove(parameter);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces list entries with request entries that have the same name and index. At each
		/// level the copies are collected into one modifying list and applied once at the end.
		/// Entries the request does not hold are searched through their children, against the same
		/// top-level request list. For example, with list X[0] holding child Y[0] and a request
		/// holding Y[0] but not X[0], the walk descends into X and Y[0] is replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void mixWithParametersFromRequestRecursive(IParameterList parameterList, IParameterList parametersFromRequest, IMdModel mdModel)
		{
			// The cast to ParameterList requires that concrete type. The result of the final merge
			// is not kept, so the list is expected to be modifiable.
			ParameterList parameterListImpl = (ParameterList)parameterList;
			IParameterList modifyingList = null;
			string[] names = parameterList.getNames();
			for (int i = 0; i < names.Length; i++)
			{
				string name = names[i];
				int[] indices = parameterListImpl.getIndicesWithoutCopyingWithUpperCaseName(name);
				for (int j = 0; j < indices.Length; j++)
				{
					int index = indices[j];
					IParameter parameter;
					if (parametersFromRequest.exists(name, index))
					{
						parameter = parametersFromRequest.getParameter(name, index);
						if (modifyingList == null)
						{
							modifyingList = ParameterFactory.createParameterList();
						}
						modifyingList.set(parameter.copy(), index);
					}
					else
					{
						parameter = parameterList.getParameter(name, index);
						if (parameter.hasChildren())
						{
							MdUtils.mixWithParametersFromRequestRecursive(parameter.getChildList(), parametersFromRequest, mdModel);
						}
					}
				}
			}
			if (modifyingList != null)
			{
				// The modifying list is tagged before it is merged, so choice and command entries
				// follow their modification types.
				MdUtils.modifyAndCompleteTypeAware(parameterList, modifyingList, mdModel);
			}
		}

		/// <summary>
		/// Tags the modifying list, in place or as a copy, then applies modify followed by complete
		/// to the existing list or to its copy when that list is unmodifiable. Callers must use the
		/// returned list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList modifyAndCompleteTypeAware(IParameterList existingParameterList, IParameterList modifyingParameterList, IMdModel mdModel)
		{
			IParameterList modifyingList = MdUtils.setModificationTypes(mdModel, modifyingParameterList);
			IParameterList result;
			if (existingParameterList.isUnmodifiable())
			{
				result = existingParameterList.copy();
			}
			else
			{
				result = existingParameterList;
			}
			result.modify(modifyingList);
			result.complete(modifyingList);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MdUtils()
		{
		}

		/// <summary>
		/// Runs the category filter over every item the model returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMdItem[] getMdItemsByParameterCategory(IMdModel mdModel, MdParameterCategory mdParameterCategory)
		{
			IMdItem[] mdItems = mdModel.getMdItems();
			return MdUtils.getMdItemsByParameterCategory(mdItems, mdParameterCategory);
		}

		/// <summary>
		/// Runs the item-class filter over every item the model returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMdItem[] getMdItemsByItemClass(IMdModel mdModel, MdItemClass mdItemClass)
		{
			IMdItem[] mdItems = mdModel.getMdItems();
			return MdUtils.getMdItemsByItemClass(mdItems, mdItemClass);
		}

		/// <summary>
		/// Same as the full overload, with applyDefaultsCompletely set to false, so optional
		/// parameters whose default is the empty literal stay absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList mixWithMdDefaults(IParameterList parameterList, string mdItemName, IMdItem mdItem, IMdModel mdModel, IMessageManagerBase messageManager, bool validate)
		{
			IParameterList result = MdUtils.mixWithMdDefaults(parameterList, mdItemName, mdItem, mdModel, messageManager, validate, false);
			return result;
		}

		/// <summary>
		/// Same as the full overload, with applyDefaultsCompletely set to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList getDefaults(IMdModel mdModel, IMdItem mdItem, IParameterList parameterList, IMessageManagerBase messageManager, bool validate)
		{
			IParameterList result = MdUtils.getDefaults(mdModel, mdItem, parameterList, messageManager, validate, false);
			return result;
		}

		/// <summary>
		/// Validates only and leaves text values in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList adjustMetadata(IMdModel mdModel, string mdItemName, IParameterList parameterList, IMessageManagerBase messageManager)
		{
			return MdUtils.adjustMetadata(mdModel, mdItemName, parameterList, false, messageManager);
		}

		/// <summary>
		/// Collects the names of all COMMAND-type parameters in the model, sorted with
		/// Collections.sort. The array is empty when there are none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] getCommandParameterNames(IMdModel mdModel)
		{
			ArrayList names = new ArrayList();
			IMdParameter[] mdParameters = mdModel.getMdParameters();
			for (int i = 0; i < mdParameters.Length; i++)
			{
				IMdParameter mdParameter = mdParameters[i];
				MdParameterType type = mdParameter.getType();
				if (MdParameterType.COMMAND == type)
				{
					string name = mdParameter.getName();
					names.add(name);
				}
			}
			Collections.sort(names);
			string[] result = new string[names.size()];
			result = (string[])names.toArray(result);
			return result;
		}

		/// <summary>
		/// A null request returns the same list instance. Otherwise the list, or its copy when it
		/// is unmodifiable, first has its existing entries replaced from the request.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IParameterList mixWithParametersFromRequest(IParameterList parameterList, IMdItem mdItem, IMdModel mdModel, IParameterList parametersFromRequest, string[] parametersFromRequestNames, IMessageManagerBase messageManager)
		{
			if (parametersFromRequest == null)
			{
				return parameterList;
			}
			IParameterList result;
			if (parameterList.isUnmodifiable())
			{
				result = parameterList.copy();
			}
			else
			{
				result = parameterList;
			}
			// result is always modifiable here, which the recursive merge depends on.
			MdUtils.mixWithParametersFromRequestRecursive(result, parametersFromRequest, mdModel);
			if (mdItem != null)
			{
				// Adds each requested name that the model knows, that the item references
				// directly, that is missing at index 0 of the result and that exists at index 0 of
				// the request. parametersFromRequestNames must be non-null whenever mdItem is.
				for (int i = 0; i < parametersFromRequestNames.Length; i++)
				{
					string name = parametersFromRequestNames[i];
					IMdParameter mdParameter = mdModel.getMdParameter(name);
					if (mdParameter == null)
					{
						continue;
					}
					MdParameterType type = mdParameter.getType();
					IMdParameterReference parameterReference = mdItem.getParameterReference(name);
					if (parameterReference == null)
					{
						continue;
					}
					if (result.exists(name, 0))
					{
						continue;
					}
					if (!parametersFromRequest.exists(name, 0))
					{
						continue;
					}
					IParameter parameter = parametersFromRequest.getParameter(name, 0).copy();
					// A parameter with children, unless it is of type HIDDEN, is validated as a
					// one-entry list before it is added. That list also goes through the item's
					// mandatory check, so the entry is skipped whenever that check or the name
					// check fails. Any failure still adds its ERROR message.
					if (parameter.hasChildren() && type != MdParameterType.HIDDEN)
					{
						IParameterList requestList = ParameterFactory.createParameterList();
						requestList.set(parameter);
						if (!MdUtils.validateParameters(mdModel, mdItem, requestList, messageManager))
						{
							continue;
						}
					}
					// The copy is placed at index 0, so later changes to the result do not affect
					// the request list.
					result.set(parameter, 0);
				}
			}
			return result;
		}
	}
}
