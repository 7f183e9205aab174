/*
 * Keeps an XML configuration document in step with typed settings. Each setting has a section
 * element inside configSections that records its name, value type and configuration level, and a
 * value element directly under the root that carries the setting's name and holds either a value
 * attribute or, for complex settings, CDATA. When an ordered settings list is given, a new entry
 * is placed after the nearest earlier setting already in the document, and '### Class ###' header
 * comments and 'default of' comments are kept around it. The two CreateOrUpdate methods change the
 * passed document and return that same instance. SortDocumentAndPersist instead builds a fresh
 * document in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration.Tools
{
	public class ConfigurationDocumentUpdate
	{
		private static ConfigurationDocumentUpdate _instance;

		protected ConfigurationDocumentUpdate()
		{
		}

		/// <summary>
		/// The instance is created on first access and then shared. The class keeps no per-call
		/// state: every call works only on the XDocument it is passed.
		/// </summary>
		public static ConfigurationDocumentUpdate Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ConfigurationDocumentUpdate();
				}
				return _instance;
			}
		}

		#region public methods

		/// <summary>
		/// Reads back what CreateOrUpdateConfigSectionsElementBySetting writes, one entry per child
		/// of each configSections element under the root. An entry that lacks name, type or
		/// configurationLevel, or whose level Enum.Parse cannot convert, makes the call throw. Here
		/// configSections is matched by exact XName, whereas the other lookups compare LocalName.
		/// </summary>
		public List<SettingMetaInfo> CreateSettingMetaInfoFromDocument(XDocument document)
		{
			var result = document.Elements()
								 .SelectMany(elem => elem.Elements(), (elem, singleSection) => new { elem, singleSection })
								 .Where(a => a.singleSection.Name == "configSections")
								 .SelectMany(a => a.singleSection.Elements(), (a, entries) => new { a, entries })
								 .Select(a => new SettingMetaInfo
											  {
												  Name = a.entries.Attribute("name").Value, 
												  SettingTypeName = a.entries.Attribute("type").Value, 
												  ConfigLevel = (ConfigurationLevel)Enum.Parse(typeof(ConfigurationLevel), a.entries.Attribute("configurationLevel").Value)
											  });
			return result.ToList();
		}

		/// <summary>
		/// Looks the value element up case-insensitively, so an existing element is first renamed
		/// to the setting's exact casing. A missing element is created and either appended or
		/// placed by ordering. An existing element has its content rewritten in the form that
		/// IsComplex selects.
		/// </summary>
		public XDocument CreateOrUpdateSettingElementBySetting<T>(ITypedSetting<T> setting, T newValueToPersist, XDocument document, List<ISettingGenericValueIndependentData> orderedSettingGenericValueIndependentDatas)
		{
			var configElem = CreateSettingElementFromDocumentByName(document, setting.Name);

			if (configElem == null)
			{
				XNode elementBefore = null;

				bool hasOrdering = false;

				bool isInSameConfigClass = false;

				if (orderedSettingGenericValueIndependentDatas != null)
				{
					hasOrdering = true;

					elementBefore = FindSingleConfigEntryBefore(setting.Name, document, orderedSettingGenericValueIndependentDatas, out isInSameConfigClass);
				}

				// With no ordering list, the new element goes at the end of the configuration root
				// and gets no comments.
				if (!hasOrdering)
				{
					configElem = CreateAndAddElement(setting);

					var singleConfigElement = GetConfigurationElementFromDocument(document);
					
					singleConfigElement.Add(configElem);

				}
				else
				{
					configElem = RemoveAndAddCommentElementsAndAddNewEntry(ref elementBefore, document, setting, isInSameConfigClass);
				}
			}
			else
			{
				// Attributes returns a sequence and never null. Remove drops every value
				// attribute, so the content lives only in the CDATA node. That node is filled from
				// setting.Value and not from newValueToPersist.
				if (setting.IsComplex)
				{
					var value = configElem.Attributes("value");
					if (value != null)
						value.Remove();

					CreateAndAddCDataElement(setting.Value, configElem);
				}
				else
				{
					var value = configElem.Attributes("value").FirstOrDefault();
					if (value == null)
					{
						configElem.Add(new XAttribute("value", setting.Value));
					}
					else
					{
						// A null value is persisted as an empty string. When the attribute is
						// missing, the setting's current Value is used instead of
						// newValueToPersist. Numbers are written with the invariant culture, as
						// the converters read them.
						value.Value = newValueToPersist == null ? "" : Convert.ToString(newValueToPersist, System.Globalization.CultureInfo.InvariantCulture);
					}
				}
			}

			// useDefault is only updated when it is already present and is never added.
			// bool.ToString writes True or False.
			XAttribute useDefaultAttribute = configElem.Attributes("useDefault").FirstOrDefault();
			if (useDefaultAttribute != null)
				useDefaultAttribute.Value = setting.UseDefault.ToString();

			return document;
		}

		/// <summary>
		/// Inserts a new value element after the anchor node. When configSections exists, it also
		/// refreshes the comments, giving the order: anchor, optional class header, default
		/// comment, element. The ref anchor advances past each inserted comment.
		/// </summary>
		private XElement RemoveAndAddCommentElementsAndAddNewEntry<T>(ref XNode elementBefore, XDocument document, ITypedSetting<T> setting, bool isInSameConfigClass)
		{
			XElement configElem = CreateAndAddElement(setting);

			var singleConfigElement = GetConfigurationElementFromDocument(document);
			var childConfigSectionElem = singleConfigElement.Elements().FirstOrDefault(x => x.Name.LocalName == "configSections");

			bool hasSections = childConfigSectionElem != null;

			// With no earlier setting found, the anchor becomes configSections, so the first entry
			// lands right after it.
			if (elementBefore == null)
			{
				elementBefore = childConfigSectionElem;
			}

			if (hasSections)
			{
				// Only nodes directly under the root are collected, so comments nested inside
				// other elements are never removed.
				var allNodes = document.Elements().First().Nodes().ToList();

				string classNameCommentContent = string.Empty;
				if (setting.ContainingType != null)
					classNameCommentContent = string.Format("### {0} ###", setting.ContainingType.Name);

				string commentDefaultBeginPart = string.Format("default of '{0}': value=", setting.Name);
				// Removes this setting's stale default comment and, when a header will be added,
				// an existing header for the same class, so neither is duplicated when re-inserted
				// next to the new entry.
				RemoveComments(allNodes, isInSameConfigClass, classNameCommentContent, commentDefaultBeginPart);

				if (!isInSameConfigClass)
				{
					var comment = new XComment(classNameCommentContent);
					elementBefore.AddAfterSelf(comment);
					elementBefore = comment;
				}

				var commentForAddValue = CreateDefaultConfigEntryComment(setting);
				elementBefore.AddAfterSelf(commentForAddValue);
				elementBefore = commentForAddValue;
			}

			// Without configSections no comments are written. The element goes after the
			// predecessor found by FindSingleConfigEntryBefore, or at the end of the root.
			if (elementBefore != null)
			{
				elementBefore.AddAfterSelf(configElem);
			}
			else
			{
				singleConfigElement.Add(configElem);
			}

			return configElem;
		}

		private XComment CreateDefaultConfigEntryComment<T>(ITypedSetting<T> setting)
		{
			// For example, a setting Timeout with default 30 gives default of 'Timeout':
			// value="30" followed by a space. RemoveComments recognises it by the prefix up to
			// value=.
			return new XComment(string.Format("default of '{0}': value=\"{1}\" ", setting.Name, setting.DefaultValue == null ? "NULL" : setting.DefaultValue.ToString()));
		}

		private void RemoveComments(IEnumerable<XNode> allNodes, bool isInSameConfigClass, string classNameCommentContent, string commentDefaultBeginPart)
		{
			// The exact type comparison keeps only comment nodes. Elements, text and CDATA are
			// ignored.
			var allComments = allNodes.Where(x => typeof(XComment).Equals(x.GetType())).Cast<XComment>();

			XNode commentForContainingType = null;

			if (!isInSameConfigClass)
			{
				commentForContainingType = allComments.FirstOrDefault(x => x.Value.Equals(classNameCommentContent));
			}

			// The prefix includes the quoted name and ': value=', so a setting whose name only
			// begins the same way is not matched.
			XComment oldDefaultVal = allComments.FirstOrDefault(x => x.Value.StartsWith(commentDefaultBeginPart));

			if (commentForContainingType != null)
				commentForContainingType.Remove();

			if (oldDefaultVal != null)
				oldDefaultVal.Remove();

		}

		private XElement CreateAndAddElement<T>(ITypedSetting<T> setting)
		{
			// Converting the name to XName throws if it is not a valid XML name.
			var configElem = new XElement(setting.Name);

			if (setting.IsComplex)
			{
				CreateAndAddCDataElement(setting.Value, configElem);
			}
			else
			{
				// The XAttribute constructor throws on a null value. The update path instead
				// writes an empty string for null.
				configElem.Add(new XAttribute("value", setting.Value));
			}

			return configElem;
		}

		/// <summary>
		/// Writes the value as CDATA and reuses existing content where it can: an existing CDATA
		/// node is updated in place, else the first text node is replaced, else a new CDATA node is
		/// appended.
		/// </summary>
		private void CreateAndAddCDataElement<T>(T valueFromSetting, XElement element)
		{
			string stringContent;

			if (valueFromSetting == null)
				stringContent = "";
			else
				stringContent = valueFromSetting.ToString();

			// XCData derives from XText, so the text lookup would also find CDATA. Checking CDATA
			// first keeps it updated in place. Both searches go through all descendants, not only
			// direct children.
			var cData = element.DescendantNodes().OfType<XCData>().FirstOrDefault();
			var xml = element.DescendantNodes().OfType<XText>().FirstOrDefault();

			if (cData != null)
			{
				cData.Value = stringContent;
				return;
			}

			cData = new XCData(stringContent);
			
			if (xml != null)
			{
				xml.ReplaceWith(cData);
				return;
			}
			
			element.Add(cData);
		}

		/// <summary>
		/// Finds or creates the section element for the setting and then syncs its type and
		/// configurationLevel. isEntryChangedOrCreated reports whether the document changed. The
		/// method throws when the document has no configSections element.
		/// </summary>
		public XDocument CreateOrUpdateConfigSectionsElementBySetting<T>(ITypedSetting<T> setting, XDocument document, List<ISettingGenericValueIndependentData> orderedSettingGenericValueIndependentDatas, out bool isEntryChangedOrCreated)
		{
			var settingSectionElem = GetConfigSectionsElement(document);
			XNode singleSectionElem = FindSingleSectionElement(settingSectionElem, setting.Name);
			
			bool isCreated = false;

			if (singleSectionElem == null)
			{
				XNode elementBefore = null;

				bool hasOrdering = false;

				bool isInSameConfigClass = false;

				if (orderedSettingGenericValueIndependentDatas != null)
				{
					hasOrdering = true;

					elementBefore = FindSingleSectionBefore(setting.Name, settingSectionElem, orderedSettingGenericValueIndependentDatas, out isInSameConfigClass);
				}

				// These placeholders are filled in below by UpdateSectionAttributeValues, so a new
				// section always also counts as changed.
				singleSectionElem = new XElement("section",
					new XAttribute("name", setting.Name),
					new XAttribute("type", ""),
					new XAttribute("configurationLevel", ""));

				if (!hasOrdering)
				{
					settingSectionElem.Add(singleSectionElem);
				}
				else
				{
					var allNodes = document.Elements().First().Elements().First(x => x.Name.LocalName == "configSections").Nodes();

					string classNameCommentContent = string.Empty;
					if (setting.ContainingType != null)
						classNameCommentContent = string.Format("### {0} ###", setting.ContainingType.Name);

					string commentDefaultBeginPart = string.Format("default of '{0}': value=", setting.Name);
					RemoveComments(allNodes, isInSameConfigClass, classNameCommentContent, commentDefaultBeginPart);

					// With no earlier section found, the new section goes first in configSections,
					// preceded by a class header unless the setting shares its class with its list
					// neighbour.
					if (elementBefore == null)
					{
						if (!isInSameConfigClass)
						{
							XComment newComment = new XComment(classNameCommentContent);
							settingSectionElem.AddFirst(newComment);
							newComment.AddAfterSelf(singleSectionElem);
						}
						else
							settingSectionElem.AddFirst(singleSectionElem);
					}
					else
					{
						// Unlike the value path, no default comment is written into
						// configSections. Only the class header goes between the predecessor and
						// the new section.
						if (!isInSameConfigClass)
						{
							if (!isInSameConfigClass)
							{
								XComment newComment = new XComment(classNameCommentContent);
								elementBefore.AddAfterSelf(newComment);
								newComment.AddAfterSelf(singleSectionElem);
							}
						}
						else
						{
							elementBefore.AddAfterSelf(singleSectionElem);
						}
					}
				}

				isCreated = true;
			}

			bool isSectionChanged = false;
			// The node is always an element here, either found among Elements or created above.
			// The check gives a typed reference.
			if (singleSectionElem is XElement)
			{
				var sectionElement = singleSectionElem as XElement;

				UpdateSectionAttributeValues(setting, sectionElement, out isSectionChanged);
			}

			isEntryChangedOrCreated = isCreated || isSectionChanged;
			return document;
		}

		/// <summary>
		/// Walks backwards through the ordered list until a setting appears as a root element. For
		/// example, given [A1, A2, B1] and adding B1 with A2 missing, the loop checks A2 and then
		/// A1, returns A1, and the flag compares A2 with A1. The flag therefore always describes
		/// the last adjacent pair examined. A setting at index 0, or one not in the list, yields
		/// null and false.
		/// </summary>
		private XNode FindSingleConfigEntryBefore(string settingName, XDocument document, List<ISettingGenericValueIndependentData> settingsByContainingClass, out bool isInSameConfigClass)
		{
			var indexedSetting = GetSettingMetaInfoByIndex(settingName, settingsByContainingClass);

			int index = 0;
			if (indexedSetting != null)
			{
				index = indexedSetting.Index;
			}

			XNode singleConfigEntryBefore = null;
			bool isInSameClass = false;

			do
			{
				string nameOfSettingBefore = null;

				// At index 0 the name stays null. No element matches null, and the loop condition
				// then ends the walk.
				if (index > 0)
				{
					var settingBefore = settingsByContainingClass[index];

					index = index - 1;

					var settingBeforeBefore = settingsByContainingClass[index];

					// Compares containing types by FullName, so two classes with the same short
					// name count as different classes.
					isInSameClass = settingBefore.ContainingType.FullName == settingBeforeBefore.ContainingType.FullName;

					nameOfSettingBefore = settingBeforeBefore.Name;
				}

				singleConfigEntryBefore = FindSingleConfigElement(document, nameOfSettingBefore);
			}
			while (singleConfigEntryBefore == null
				   &&
				   index > 0);

			isInSameConfigClass = isInSameClass;

			return singleConfigEntryBefore;
		}

		/// <summary>
		/// The same backward walk as FindSingleConfigEntryBefore, but it matches section elements
		/// by their name attribute inside configSections.
		/// </summary>
		private XNode FindSingleSectionBefore(string settingName, XElement configSectionsElement, List<ISettingGenericValueIndependentData> settingsByContainingClass, out bool isInSameConfigClass)
		{
			var indexedSetting = GetSettingMetaInfoByIndex(settingName, settingsByContainingClass);

			int index = 0;
			if (indexedSetting != null)
			{
				index = indexedSetting.Index;
			}

			XNode singleConfigEntryBefore = null;
			bool isInSameClass = false;

			do
			{
				string nameOfSettingBefore = null;

				if (index > 0)
				{
					var settingBefore = settingsByContainingClass[index];

					index = index - 1;

					var settingBeforeBefore = settingsByContainingClass[index];

					isInSameClass = settingBefore.ContainingType.FullName == settingBeforeBefore.ContainingType.FullName;

					nameOfSettingBefore = settingBeforeBefore.Name;
				}

				singleConfigEntryBefore = FindSingleSectionElement(configSectionsElement, nameOfSettingBefore);
			}
			while (singleConfigEntryBefore == null
				   &&
				   index > 0);

			isInSameConfigClass = isInSameClass;
			
			return singleConfigEntryBefore;
		}

		/// <summary>
		/// Pairs each entry with its list position and returns the first exact, case-sensitive name
		/// match, or null.
		/// </summary>
		private IndexedMetaInfo GetSettingMetaInfoByIndex(string settingName, List<ISettingGenericValueIndependentData> settingsByContainingClass)
		{
			var indexedSetting = settingsByContainingClass.Select((x, index) => new IndexedMetaInfo
																			{
																				SettingGenericValueIndependentData = x, 
																				Index = index
																			})
															.Where(y => y.SettingGenericValueIndependentData.Name == settingName)
															.FirstOrDefault();

			return indexedSetting;
		}

		private XNode FindSingleConfigElement(XDocument document, string nameOfSettingBefore)
		{
			if (document == null)
				throw new ArgumentNullException("document");

			// Matches any direct child of the root case-insensitively, including configSections
			// itself.
			var result = document.Elements().First().Elements().ToList().Where(configEntry => string.Equals(configEntry.Name.LocalName, nameOfSettingBefore, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

			return result;
		}

		private XNode FindSingleSectionElement(XElement configSectionsElement, string nameOfSettingBefore)
		{
			if (configSectionsElement == null)
				throw new ArgumentNullException("configSectionsElement");

			// Every child element of configSections must carry a name attribute, or this throws.
			// Comment nodes are not elements and are skipped.
			var result = configSectionsElement.Elements().Where(section => string.Equals(section.Attribute("name").Value, nameOfSettingBefore, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

			return result;
		}

		private XElement GetConfigSectionsElement(XDocument document)
		{
			if (document == null)
				throw new ArgumentNullException("document");

			// First throws InvalidOperationException when no configSections element exists under
			// the root.
			var result = document.Elements().SelectMany(elem => elem.Elements(), (elem, singleSection) => new { elem, singleSection })
											.Where(a => a.singleSection.Name.LocalName == "configSections")
											.Select(a => a.singleSection)
											.First();
			return result;
		}

		private void UpdateSectionAttributeValues<T>(ITypedSetting<T> setting, XElement sectionElement, out bool isSectionChanged)
		{
			isSectionChanged = false;

			// Takes the first generic argument of the setting object's runtime class, so that
			// class must be generic. Its short Name is stored: a setting over int gives Int32.
			Type containedTypeOfSetting = setting.GetType().GetGenericArguments()[0];

			XAttribute settingTypeAsAttribute = sectionElement.Attribute("type");
			if (settingTypeAsAttribute == null)
			{
				settingTypeAsAttribute = new XAttribute("type", "");
				sectionElement.Add(settingTypeAsAttribute);
			}

			XAttribute configurationLevelAsAttribute = sectionElement.Attribute("configurationLevel");
			if (configurationLevelAsAttribute == null)
			{
				configurationLevelAsAttribute = new XAttribute("configurationLevel", "");
				sectionElement.Add(configurationLevelAsAttribute);
			}
			// Each attribute is written only when it differs, so calling again with unchanged data
			// leaves isSectionChanged false.
			if (settingTypeAsAttribute.Value != containedTypeOfSetting.Name)
			{
				settingTypeAsAttribute.Value = containedTypeOfSetting.Name;
				isSectionChanged = true;
			}
			if (configurationLevelAsAttribute.Value != setting.ConfigurationLevel.ToString())
			{
				configurationLevelAsAttribute.Value = setting.ConfigurationLevel.ToString();
				isSectionChanged = true;
			}
		}

		private XElement GetConfigurationElementFromDocument(XDocument document)
		{
			// Returns the root only when it is named configuration with no namespace, otherwise
			// null.
			return document.Element("configuration");
		}

		/// <summary>
		/// Returns null for a null document, or when no root child matches the name.
		/// </summary>
		public XElement CreateSettingElementFromDocumentByName(XDocument document, string settingName)
		{
			if (document == null)
				return null;

			var configElem = document.Elements().SelectMany(elem => elem.Elements(), (elem, singleSection) => new { elem, singleSection })
												.Where(a => string.Equals(a.singleSection.Name.LocalName,
																		settingName,
																		StringComparison.InvariantCultureIgnoreCase))
												.Select(a => a.singleSection)
												.FirstOrDefault();
			if (configElem != null)
			{
				// Renaming makes later case-sensitive lookups, such as the dictionary in
				// SortDocumentAndPersist, find the element.
				if (configElem.Name != settingName)
					configElem.Name = settingName;
			}

			return configElem;
		}

		/// <summary>
		/// Builds a new document with a fresh configuration root, containing only sections and
		/// value elements named in the ordered list, in list order. Comments and elements the list
		/// does not name are dropped. Elements that already have a parent are cloned when added, so
		/// the source tree is only read.
		/// </summary>
		public XDocument SortDocumentAndPersist(XDocument document, List<ISettingGenericValueIndependentData> iOrderedSettingGenericValueIndependentDatas)
		{
			XElement mXDocumentConfigElements = GetConfigurationElementFromDocument(document);
			var mXDocumentSectionElements = mXDocumentConfigElements.Elements().FirstOrDefault(x => x.Name.LocalName == "configSections");
			
			XDeclaration declaration = new XDeclaration("1.0", "utf-8", "yes");

			XElement xmlRootContainer = new XElement("configuration");

			XDocument xDocument = new XDocument(declaration, xmlRootContainer);

			//prepare elements
			Dictionary<string, XElement> namedConfigSectionsElements = null;
			List<XNode> configSectionsList = null;

			bool hasSectionElements = mXDocumentSectionElements != null;

			string currentSectionClassName = "";
			if (hasSectionElements)
			{
				// ToDictionary throws if two sections share a name.
				namedConfigSectionsElements = GetConfigSectionsElement(document)
					.Elements().Select(singleSection => singleSection)
					.ToDictionary(x => x.Attribute("name").Value);

				configSectionsList = new List<XNode>();

				foreach (var setting in iOrderedSettingGenericValueIndependentDatas)
				{
					var settingNameOfSetting = setting.Name;
					
					if (namedConfigSectionsElements.ContainsKey(settingNameOfSetting))
					{
						// Headers are emitted when the short class Name changes, whereas the
						// insertion methods compare FullName.
						if (currentSectionClassName != setting.ContainingType.Name)
						{
							currentSectionClassName = setting.ContainingType.Name;
							var classNameComment = CreateClassNameComment(currentSectionClassName);

							configSectionsList.Add(classNameComment);
						}
						if (!setting.ReadInformation.Publish)
							configSectionsList.Add(new XComment(string.Format("'{0}' is private", setting.Name)));

						configSectionsList.Add(namedConfigSectionsElements[settingNameOfSetting]);
					}
				}

				var newlyOrderedSectionsElementChild = new XElement("configSections", configSectionsList.Select(x => x));
				xmlRootContainer.Add(newlyOrderedSectionsElementChild);

				// Resets the tracker so the value elements start again with their own class
				// header.
				currentSectionClassName = "";
			}


			List<XNode> configElementList = new List<XNode>();
			// Keys are XNames. The string setting name converts implicitly, and the lookup is
			// case-sensitive.
			Dictionary<XName, XElement> namedConfigElements = mXDocumentConfigElements.Elements()
				.Where(x => x.Name.LocalName != "configSections")
				.ToDictionary(x => x.Name);
			
			foreach (var setting in iOrderedSettingGenericValueIndependentDatas)
			{
				var settingNameOfSetting = setting.Name;
				if (namedConfigElements.ContainsKey(settingNameOfSetting))
				{
					// Header and default comments are written only when configSections exists,
					// matching RemoveAndAddCommentElementsAndAddNewEntry.
					if (hasSectionElements)
					{
						if (currentSectionClassName != setting.ContainingType.Name)
						{
							currentSectionClassName = setting.ContainingType.Name;
							var classNameComment = CreateClassNameComment(currentSectionClassName);

							configElementList.Add(classNameComment);
						}

						// Uses the same text as CreateDefaultConfigEntryComment, so RemoveComments
						// can still find it by prefix after sorting.
						var defaultValueComment = new XComment(string.Format("default of '{0}': value=\"{1}\" ", setting.Name, setting.DefaultValueUntyped ?? "NULL"));

						configElementList.Add(defaultValueComment);

					}
					configElementList.Add(namedConfigElements[settingNameOfSetting]);
				}
			}
			
			xmlRootContainer.Add(configElementList.Select(x => x));

			return xDocument;
		}

		private XComment CreateClassNameComment(string containingTypeName)
		{
			return new XComment(string.Format("### {0} ###", containingTypeName));
		}

		#endregion

		/// <summary>
		/// Holds a setting together with its position in the ordered list.
		/// FindSingleConfigEntryBefore and FindSingleSectionBefore start their backward walks from
		/// that position.
		/// </summary>
		private class IndexedMetaInfo
		{
			public ISettingGenericValueIndependentData SettingGenericValueIndependentData { get; set; }

			public int Index { get; set; }
		}
	}
}
