/*
 * Translates between parameter lists and query-view objects. Members are resolved from info-object
 * and member-name entries. Data cells are found from a DATA_CELL parameter whose
 * CHARACTERISTIC_MEMBER children each name one member, and the find methods use
 * getInfoObjectMember for each child. buildDataCellElement writes the same DATA_CELL shape from a
 * cell, so the find methods can read its output back. When the query view has no structures, the
 * parameters are ignored and the view's own cells are returned.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command
{
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.@base.parameter;
	using ParameterFactory = dramevel.ip.bi.@base.parameter.ParameterFactory;
	using IParameter = dramevel.ip.bi.@base.parameter.IParameter;
	using IParameterList = dramevel.ip.bi.@base.parameter.IParameterList;
	using SharedMetadataParameter = dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter;
	using IMetadataParameter = dramevel.ip.bi.web.metadata.IMetadataParameter;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;
	using Collections = java.util.Collections;
	using ParameterEnumeration = dramevel.ip.bi.@base.parameter.ParameterEnumeration;
	using Object = java.lang.Object;

	internal sealed class Tools : Object 
	{
	/// <summary>
	/// Passed as the default value, so an absent entry comes back as an empty string and the Length
	/// checks can test it directly.
	/// </summary>
	private static string EMPTY = "";
	/// <summary>
	/// The characteristic name comes from INFO_OBJECT, or from CHARACTERISTIC when that is empty,
	/// and the member is then looked up by MEMBER_NAME. Returns null when the view has no
	/// characteristic of that name. A found characteristic is cast to IInfoObjectMemberAccessor to
	/// reach its members.
	/// </summary>
	internal static IInfoObjectMember getInfoObjectMember(IParameterList parameters, IQueryView queryView)
	{
		string infoObjectName = parameters.getValueWithDefault(SharedMetadataParameter.INFO_OBJECT.getName(), EMPTY);
		if (infoObjectName.Length == 0)
		{
			infoObjectName = parameters.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), EMPTY);
		}

		IQvCharacteristic characteristic = queryView.getCharacteristic(infoObjectName);
		if (characteristic != null)
		{
			string memberName = parameters.getValueWithDefault(SharedMetadataParameter.MEMBER_NAME.getName(), EMPTY);
			return ((IInfoObjectMemberAccessor) characteristic)
				.getMember(memberName);
		}

		return null;
	}
	/// <summary>
	/// With withChildList true, the parameter gets an empty child list, so children can be set on
	/// it straight away, as buildDataCellElement does.
	/// </summary>
	internal static IParameter buildParameterElementWithChildList(IMetadataParameter metadataParameter, bool withChildList)
	{
		IParameter parameter = ParameterFactory.createParameter(metadataParameter.getName());
		if (withChildList)
		{
			parameter.setChildList(ParameterFactory.createParameterList());
		}

		return parameter;
	}
	/// <summary>
	/// With structures present, the CHARACTERISTIC_MEMBER children of DATA_CELL are resolved, with
	/// names compared ignoring case. Only results that are structure members are kept.
	/// </summary>
	internal static IQvDataCell findDataCell(IParameterList parameters, IQueryView queryView)
	{
		if (queryView.countStructures() == 0)
		{
			return queryView.getDataCell();
		}
		else
		{
			if (!parameters.exists(SharedMetadataParameter.DATA_CELL.getName()))
			{
				return null;
			}
			else
			{
				IParameter dataCellParameter = parameters.getParameter(SharedMetadataParameter.DATA_CELL.getName());
				ParameterEnumeration children = dataCellParameter.getChildList().getParameters();
				ArrayList structureMembers = new ArrayList();
				while (children.hasMoreElements())
				{
					IParameter child = children.nextElement();
					if (string.Equals(child.getName(), SharedMetadataParameter.CHARACTERISTIC_MEMBER.getName(), StringComparison.OrdinalIgnoreCase))
					{
						IInfoObjectMember member = getInfoObjectMember(child.getChildList(), queryView);
						if (member is IQvStructureMember)
						{
							structureMembers.add(member);
						}
					}
				}

				// No usable member yields null. One member selects its cell. With two or more,
				// only the first two are used and the rest are ignored.
				if (structureMembers.isEmpty())
				{
					return null;
				}
				else
				{
					if (structureMembers.size() == 1)
					{
						return queryView.getDataCell((IQvStructureMember) structureMembers.get(0));
					}
					else
					{
						return queryView.getDataCell((IQvStructureMember) structureMembers.get(0), (IQvStructureMember) structureMembers.get(1));
					}
				}
			}
		}
	}
	/// <summary>
	/// Without structures every cell of the view is returned. With structures but no DATA_CELL
	/// entry, the result is empty.
	/// </summary>
	internal static Collection findDataCells(IParameterList parameters, IQueryView queryView)
	{
		if (queryView.countStructures() == 0)
		{
			return queryView.getDataCells().unmodifiableList();
		}
		else
		{
			if (!parameters.exists(SharedMetadataParameter.DATA_CELL.getName()))
			{
				return Collections.EMPTY_LIST;
			}
			else
			{
				IParameter dataCellParameter = parameters.getParameter(SharedMetadataParameter.DATA_CELL.getName());
				ParameterEnumeration children = dataCellParameter.getChildList().getParameters();
				ArrayList members = new ArrayList();
				IParameter child;
				while (children.hasMoreElements())
				{
					child = children.nextElement();
					if (string.Equals(child.getName(), SharedMetadataParameter.CHARACTERISTIC_MEMBER.getName(), StringComparison.OrdinalIgnoreCase))
					{
						string memberName = child.getChildList().getValueWithDefault(SharedMetadataParameter.MEMBER_NAME.getName(), EMPTY);
						// An empty member name or an asterisk adds nothing. A request naming only
						// such members therefore falls through to the all-cells result below.
						if ((memberName.Length > 0) && "*" != memberName)
						{
							IInfoObjectMember member = getInfoObjectMember(child.getChildList(), queryView);
							// A member that cannot be resolved, or is not a structure member, is
							// added as null. The loops below skip null entries.
							members.add(member as IQvStructureMember);
						}
					}
				}

				if (members.isEmpty())
				{
					return queryView.getDataCells().unmodifiableList();
				}
				else
				{
					ArrayList resultCells;
					IQvDataCell dataCell;
					// With one structure, a single member selects at most one cell. With two
					// structures it selects every cell of that member. Any other structure count
					// gives an empty list.
					if (members.size() == 1)
					{
						if (queryView.countStructures() == 1)
						{
							resultCells = new ArrayList(1);
							dataCell = queryView.getDataCell((IQvStructureMember) members.get(0));
							if (dataCell != null)
							{
								resultCells.add(dataCell);
							}

							return resultCells;
						}
						else
						{
							if (queryView.countStructures() == 2 && members.get(0) != null)
							{
								return ((IQvStructureMember) members.get(0)).getDataCells().unmodifiableList();
							}
							else
							{
								return Collections.EMPTY_LIST;
							}
						}
					}
					else
					{
						if (members.size() > 1)
						{
							resultCells = new ArrayList(1);
							Iterator memberIterator;
							IQvStructureMember structureMember;
							// With one structure, the result holds one cell per resolvable member,
							// in request order.
							if (queryView.countStructures() == 1)
							{
								memberIterator = members.iterator();
								while (memberIterator.hasNext())
								{
									structureMember = (IQvStructureMember) memberIterator.next();
									if (structureMember != null)
									{
										IQvDataCell memberCell = queryView.getDataCell(structureMember);
										if ((memberCell != null) && (resultCells != null))
										{
											resultCells.add(memberCell);
										}
									}
								}
							}
							else
							{
								// Otherwise the cells of all named members are merged as a union.
								// For A with c1,c2 and B with c2,c3, the result is c1,c2,c3,
								// because the contains check drops the repeated c2.
								Iterator structureIterator = members.iterator();
								while (structureIterator.hasNext())
								{
									structureMember = (IQvStructureMember) structureIterator.next();
									if (structureMember != null)
									{
										Iterator cellIterator = structureMember.getDataCells().unmodifiableList().iterator();
										while (cellIterator.hasNext())
										{
											object cellObject = cellIterator.next();
											IQvDataCellInternal cell = (IQvDataCellInternal) cellObject;
											if ((cell) != null && (resultCells != null) && !resultCells.contains(cell))
											{
												resultCells.add(cell);
											}
										}
									}
								}
							}

							return resultCells;
						}
						else
						{
							resultCells = new ArrayList(1);
							dataCell = queryView.getDataCell((IQvStructureMember) members.get(0), (IQvStructureMember) members.get(1));
							if (dataCell != null)
							{
								resultCells.add(dataCell);
							}

							return resultCells;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Indices 0, 1, and so on are read until getStructureMember returns null. A cell with two
	/// members therefore yields CHARACTERISTIC_MEMBER children at positions 0 and 1, each holding
	/// an info-object name and a member name.
	/// </summary>
	internal static IParameter buildDataCellElement(IQvDataCell dataCell)
	{
		IParameter element = buildParameterElementWithChildList(SharedMetadataParameter.DATA_CELL, true);
		int index = 0;
		while (true)
		{
			IQvStructureMember structureMember = dataCell.getStructureMember(index);
			if (structureMember == null)
			{
				break;
			}
			else
			{
				IParameter memberElement = buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_MEMBER, true);
				memberElement.getChildList().set(SharedMetadataParameter.INFO_OBJECT.getName(), structureMember.getInfoObject().getName());
				memberElement.getChildList().set(SharedMetadataParameter.MEMBER_NAME.getName(), structureMember.getName());
				element.getChildList().set(memberElement, index);
				++index;
			}
		}

		return element;
	}
	}
}
