/*
 * Produces the display string for one member of an axis object during result-set validation,
 * pairing the result set, the axis object and an optional axis tuple. ToString takes one of three
 * paths. A scaling-factor object shows the uniform currency and unit scaling text. An attribute
 * shows its member value, found through the characteristic that contains it. A characteristic
 * shows its member value, preceded at presentation position 0 by hierarchy indentation and a drill
 * marker. Suppressed repeats and missing data end as an empty string, never null.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObjectMember"
	})]
	public class AxisObjectMember : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObjectMember
	{
		// Consulted only for the scaling text, and only when no tuple was given.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet m_resultSet;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation.AxisObject m_axisObject;

		// May be null. Then the scaling text comes from the whole result set, and a characteristic
		// axis object with an info object yields an empty string.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple m_tuple;

		[LineNumberTable(new byte[]
		{
			159, 178, 104, 103, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AxisObjectMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation.AxisObject axisObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple)
		{
			this.m_resultSet = resultSet;
			this.m_axisObject = axisObject;
			this.m_tuple = tuple;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObject getAxisObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObject)this.m_axisObject;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)this.m_tuple;
		}

		[LineNumberTable(new byte[]
		{
			4, 130, 176, 107, 140, 102, 135, 101, 
			140, 102, 107, 166, 167, 122, 113, 108, 
			110, 169, 114, 137, 113, 112, 136, 101, 138, 
			103, 223, 19, 101, 114, 131, 103, 110, 101, 
			107, 207, 103, 169, 114, 137, 103, 113, 112, 
			136, 101, 145, 112, 121, 113, 45, 236, 78, 108, 
			127, 3, 109, 118, 237, 72, 113, 115, 101, 174, 
			131, 119, 185, 103, 118, 232, 73, 102, 166
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			string result = null;
			// Scaling-factor objects ignore infoObject and the presentation position entirely.
			if (this.m_axisObject.scalingFactor)
			{
				// With a tuple, only that tuple's data cell details count. A missing details
				// object leaves the result empty.
				if (this.m_tuple != null)
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails dataCellDetails = this.m_tuple.getDataCellDetails();
					if (dataCellDetails != null)
					{
						result = dataCellDetails.getFormattedUniformCurrencyUnitScaling();
					}
				}
				else
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails dataCellDetails2 = this.m_resultSet.getDataCellDetails();
					if (dataCellDetails2 != null)
					{
						// The result set's details are validated only when isValid reports false,
						// and are formatted afterwards.
						if (!dataCellDetails2.isValid())
						{
							dataCellDetails2.validate();
						}
						result = dataCellDetails2.getFormattedUniformCurrencyUnitScaling();
					}
				}
			}
			else
			{
				// For an attribute, the tuple is searched by the attribute's container
				// characteristic, not by the attribute itself.
				if ((object)this.m_axisObject.infoObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)this.m_axisObject.infoObject;
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic attributeContainer = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)attribute.getAttributeContainer();
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element = this.m_tuple.getElement((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)attributeContainer);
					int index = element.getIndex();
					// When isElementSameAsPrevious reports true for this index, nothing is shown
					// and the result stays empty.
					if (!this.m_tuple.isElementSameAsPrevious(index))
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)element.getCharacteristicMember();
						// RESULT members show their plain text, and only at presentation position
						// 0; other positions stay empty.
						if ((object)characteristicMember.getType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT)
						{
							if (this.m_axisObject.presentationPosition == 0)
							{
								result = characteristicMember.getText();
							}
						}
						else
						{
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember attributeMember = characteristicMember.getAttributeMember((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)attribute);
							if (attributeMember != null)
							{
								// The presentation is picked by position from the attribute's own
								// result-set presentations, not from the container's.
								result = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)attributeMember).getValue((dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((java.util.List)this.m_axisObject.infoObject.getResultSetPresentations()).get(this.m_axisObject.presentationPosition), dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
							}
						}
					}
				}
				else
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic attributeContainer = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)this.m_axisObject.infoObject;
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element = null;
					// Without an info object, the tuple's first element is used.
					if (attributeContainer == null)
					{
						element = this.m_tuple.getElement(0);
					}
					else
					{
						if (this.m_tuple != null)
						{
							element = this.m_tuple.getElement((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)attributeContainer);
						}
					}
					if (element != null)
					{
						int index = element.getIndex();
						// Same suppression rule as the attribute path: an element that matches the
						// previous tuple yields an empty string.
						if (!this.m_tuple.isElementSameAsPrevious(index))
						{
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)element.getCharacteristicMember();
							if (characteristicMember != null)
							{
								// Types that are only display text skip the builder and show their
								// text, again only at position 0.
								if (characteristicMember.getType().isOnlyDisplayText())
								{
									if (this.m_axisObject.presentationPosition == 0)
									{
										result = characteristicMember.getText();
									}
								}
								else
								{
									dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation.AxisObjectMember).TypeHandle));
									// Indentation and drill markers are added only in the first
									// presentation column and never for data-entry-enabled
									// elements. Example: an expanded element at display level 2
									// gets six spaces, then "- ", before its value.
									if (this.m_axisObject.presentationPosition == 0)
									{
										if (!element.isDataEntryEnabled() && element.getDisplayLevel() > 0)
										{
											int indent = 0;
											int displayLevel = element.getDisplayLevel();
											while (indent < displayLevel)
											{
												biStringBuilder.append("   ");
												indent++;
											}
										}
										if (!element.isDataEntryEnabled())
										{
											// Expanded and drilled-down elements get "- " and
											// collapsed ones get "+ ". Any other drill state adds
											// no marker.
											if ((object)element.getDrillState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED || (object)element.getDrillState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN)
											{
												biStringBuilder.append("- ");
											}
											else
											{
												if ((object)element.getDrillState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
												{
													biStringBuilder.append("+ ");
												}
											}
										}
									}
									dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList presentationList;
									// Hierarchy nodes take their presentations from their node
									// type, and other members take them from their info object.
									if (characteristicMember.getType().isNode())
									{
										presentationList = characteristicMember.getNode().getNodeType().getResultSetPresentations();
									}
									else
									{
										presentationList = characteristicMember.getInfoObject().getResultSetPresentations();
									}
									dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = null;
									// A presentation position at or beyond the list length leaves
									// the presentation null and the result empty.
									if (((java.util.List)presentationList).size() > this.m_axisObject.presentationPosition)
									{
										presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((java.util.List)presentationList).get(this.m_axisObject.presentationPosition);
									}
									if (presentation != null)
									{
										biStringBuilder.append(((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)characteristicMember).getValue(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET));
										// The built text, including any indentation and marker,
										// becomes the result only when a presentation was found.
										result = biStringBuilder.resolveAndRelease();
									}
								}
							}
						}
					}
				}
			}

			// Every path that found nothing arrives here, so callers always receive a string.
			if (result == null)
			{
				result = "";
			}
			return result;
		}
	}
}
