/*
 * Builds the upgrade items for one query of an old workbook by walking the defined names on its
 * repository sheet. Each name that contains the query prefix and resolves to a range is routed by
 * the letter after the prefix to a grid, text-element, navigation-block or exception/condition
 * branch. Grid items are created at once, and text and navigation items are too unless merging is
 * on. The other names only update running state: the top-most anchor ranges, collected segments
 * and corner addresses. After the scan that state becomes exception, condition and merged items,
 * so these always follow the per-name items, and CompareCellAddress supplies the column-then-row
 * ordering used for the corners.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.conversion_utils;
using dramevel.bi.et.analyzer.api;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace dramevel.bi.et.analyzer.addin
{
    public partial class BExUpgradeService
    {
        /// <summary>
        /// Each item gets lItemList.Count + 1 as its 1-based position when it is created, so a
        /// dropped item leaves no gap. A failure in one item is traced and reported as a warning,
        /// and the method still returns whatever it collected.
        /// </summary>
        private static BExDeSer_Item[] CreateItemsForDataProvider(object iWorkbook, string iPrefix, string iDPName)
        {
			System.Diagnostics.Trace.WriteLine("");
			System.Diagnostics.Trace.WriteLine("Create items for Query : " + iPrefix + " : Begin...");
			ArrayList lItemList = new ArrayList();
			//query sheet
			dynamic lRepSheet = ((dynamic)iWorkbook).Sheets[psOldRepositorysheet];
			//filters/conditions sheet
			dynamic lFilterSheet = null;
			// A missing filter sheet is not an error here: lFilterSheet stays null, "c" names are
			// then skipped, and so no exception or condition item is built.
			try {
				lFilterSheet = ((dynamic)iWorkbook).Sheets[psOldfiltersheet];
			}
			catch (COMException lE){
			}

			// Only the length of this prefix is used below, to cut it off the front of each name.
			const string AXISPREFIX = "SAPBEXqueries!";
			
			//variables for exceptions
			bool lNewGridItemNeeded = false;
			string lExceptionArea = "";
			// Row offset from row 4 while scanning the filter sheet for an area name.
			int lNumEx = 0; 
			bool lItemFound = false;
			// Holds the range of the most recently resolved name; after the loop its Parent gives
			// the worksheet on which the exception and condition ranges are built.
			dynamic lRefersToRange = null;
			
			// Smallest top-left and largest bottom-right corner addresses found so far over all
			// exception (type "2") areas.
			string lLastRowCol = string.Empty;
			string lLastRowRow = string.Empty;

			// The same pair of corners for condition (type "1") areas.
			string lLastColRow = string.Empty;
			string lLastColCol = string.Empty;

			//variables for text elements
			ArrayList lTextElementList = new System.Collections.ArrayList();
			// Top-most range among the merged text names; it anchors the merged text item.
			dynamic lLastTextElementRange = null;
			//Variables for nav panes
			ArrayList lNavPaneItemList = new ArrayList();
			// Anchor range for the merged navigation block, chosen by row, or by row then column
			// when ordering is on.
			dynamic lLastNavPaneRange = null;
            // Pairs of a "row-col" key and a segment, filled only when ordering is on; repeated
            // segments are kept here.
            List<KeyValuePair<string,string>> lNavPaneItemList2 = new List<KeyValuePair<string,string>>();
			
			try {
				// InStr with Text comparison matches the prefix anywhere in the name, ignoring
				// case. A name whose RefersTo is not a range throws a COMException on
				// RefersToRange, which clears lItemFound so the name is skipped.
				foreach (dynamic lRange in lRepSheet.names) {
					//Evaluate only names belonging to the requested query and having as a result a Range
					if ((Strings.InStr(1, lRange.name, iPrefix, Microsoft.VisualBasic.CompareMethod.Text) != 0)) {
						try {
							lRefersToRange = lRange.RefersToRange;
							lItemFound = true;
						}
						catch (COMException lErr) {
						    lItemFound = false;
						}
						if ((lItemFound)) {
                            //for the grid Items we take only those which have "SAPBEXqueries" as a prefix 
                            //so if it is a navpane item we check only if there is the item called just as the prefix
                            if (string.CompareOrdinal(lRange.name.Substring(AXISPREFIX.Length), iPrefix) == 0)
                            {
								// ****************************************
								//                 
								//        GRID ITEMS 
								//        
								//*****************************************
								try {
								    // The tail after the axis prefix equals iPrefix only for the
								    // result area; e.g. iPrefix "Q1" and name "SAPBEXqueries!Q1"
								    // give the tail "Q1".
								    BExDeSer_Item lGridItem = CreateGridItem(lRepSheet, iPrefix, iDPName, lItemList.Count + 1, lRange.RefersToRange);
									lItemList.Add(lGridItem);
								}
								catch (Exception ex) {
									System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
									System.Diagnostics.Trace.WriteLine("Errors Occurred when creating the Grid Item");
									System.Diagnostics.Trace.WriteLine( ex.Message );
									System.Diagnostics.Trace.WriteLine( ex.StackTrace );					
									System.Diagnostics.Trace.WriteLine("=================================================================");
									pExcelApplication.Messages.AddRenderMessage("Problems while upgrading the result area for Query : " + iPrefix, BExMessage.MessageType.Warning, "BExUpgradeService : CreateItemsForDataProvider", "106", "RSR_EXCEL_RUNTIME", true, iPrefix, "", "", "");
								}
								// Runs after a failure as well, so a grid item that failed is
								// dropped and the type dispatch below is never reached for this
								// name.
								continue;
							}
							
							else
							{
								// The single letter after the prefix picks the branch; e.g.
								// "SAPBEXqueries!Q1fA?B" with iPrefix "Q1" gives "f".
								string lType = lRange.name.Substring(AXISPREFIX.Length + iPrefix.Length, 1);
								if (lType == "t") {
									// ****************************************
									//                 
									//        TEXT-ELEMENT ITEMS 
									//        
									//*****************************************
									try {
                                        if (pMergeTextElementsOnUpgrade) {
                                            // The segment is what follows the prefix and the type
                                            // letter; e.g. "SAPBEXqueries!Q1tTITLE" gives "TITLE".
                                            var sNameSegment = Convert.ToString(lRange.name, null).Substring((AXISPREFIX + iPrefix).Length + 1);
                                            // The REPTXTLG element gets its own item even when
                                            // text elements are merged.
                                            if (sNameSegment == "REPTXTLG") {
                                                BExDeSer_Item lTextElementItem = CreateTextElementItem(lRepSheet, lRange.name, iDPName, lItemList.Count + 1, lRange.RefersToRange);
                                                // An item whose Properties came back null is dropped
                                                // without a warning, and the next item reuses its
                                                // position number.
                                                if (lTextElementItem.Properties != null)
                                                    lItemList.Add(lTextElementItem);
                                            } else {
                                                // Keeps the range with the smallest row; on a tie
                                                // the earlier name stays the anchor.
                                                if (lLastTextElementRange == null)
                                                    lLastTextElementRange = lRange.RefersToRange;
                                                else {
                                                    if (lRange.RefersToRange.Row < lLastTextElementRange.Row)
                                                        lLastTextElementRange = lRange.RefersToRange;
                                                }
                                                //if not already in the list - add the name segment
                                                if (!lTextElementList.Contains(sNameSegment))
                                                    lTextElementList.Add(sNameSegment);
                                            }
                                        } else {
                                            // Without merging, every text name becomes its own
                                            // item, anchored at its own range.
                                            BExDeSer_Item lTextElementItem = CreateTextElementItem(lRepSheet, lRange.name, iDPName, lItemList.Count + 1, lRange.RefersToRange);
                                            if (lTextElementItem.Properties != null)
                                                lItemList.Add(lTextElementItem);
                                        }
                                        continue;
									}
									catch (Exception ex) {
										System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
										System.Diagnostics.Trace.WriteLine("Errors Occurred when creating the Text Element Item");
										System.Diagnostics.Trace.WriteLine( ex.Message );
										System.Diagnostics.Trace.WriteLine( ex.StackTrace );					
										System.Diagnostics.Trace.WriteLine("=================================================================");
										pExcelApplication.Messages.AddRenderMessage("Problems while upgarding the text elements for Query : " + iPrefix, BExMessage.MessageType.Warning, "BExUpgradeService : CreateItemsForDataProvider", "107", "RSR_EXCEL_RUNTIME", true, iPrefix, "", "", "");
									}
								}
                                else if (lType == "f") {
									// ****************************************
									//                 
									//        NAVPANE ITEMS 
									//        
									//*****************************************
									try {
										if (pMergeNavPanesOnUpgrade) {
										    // '?' in the name becomes '/'; e.g.
										    // "SAPBEXqueries!Q1fA?B" yields the segment "A/B"
										    // after the cut below.
										    string lNavPaneAddress = (Strings.Replace(Convert.ToString(lRange.name, null), "?", "/", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                            //remove the prefix to get the actual segment
                                            lNavPaneAddress = lNavPaneAddress.Substring((AXISPREFIX + iPrefix).Length + 1);
                                            if (lLastNavPaneRange == null)
                                                lLastNavPaneRange = lRange.RefersToRange;
                                            else {
                                                // With ordering on, the anchor is the top-most range
                                                // and, on equal rows, the left-most one. Otherwise
                                                // only the row counts and ties keep the first range
                                                // seen.
                                                if (pOrderNavPaneItemsOnUpgrade) {
                                                    //keep the top-most range, and of those the left-most one
                                                    if (lRange.RefersToRange.Row < lLastNavPaneRange.Row || 
                                                        ( (lRange.RefersToRange.Row == lLastNavPaneRange.Row) && (lRange.RefersToRange.Column < lLastNavPaneRange.Column) ))
                                                        lLastNavPaneRange = lRange.RefersToRange;
                                                } else {
                                                    if (lRange.RefersToRange.Row < lLastNavPaneRange.Row)
                                                        lLastNavPaneRange = lRange.RefersToRange;
                                                }

                                            }
                                            if (pOrderNavPaneItemsOnUpgrade) {
                                                // Row 5, column 3 gives the key "5-3". The pairs are
                                                // sorted by BExExcelRangeComparer after the loop.
                                                string lKey = (lRange.RefersToRange.Row + "-" + lRange.RefersToRange.Column);
                                                lNavPaneItemList2.Add(new KeyValuePair<string,string>(lKey, lNavPaneAddress));
                                            }
                                            else //keep natural order
                                            {
                                                 // Natural order drops repeated segments and keeps
                                                 // first-seen order.
                                                 if (!lNavPaneItemList.Contains(lNavPaneAddress))
                                                    lNavPaneItemList.Add(lNavPaneAddress);
                                            }
                                            
                                        }
                                        else {
                                            // Without merging, each navigation name becomes its
                                            // own block, anchored at its own range, with the same
                                            // '?'-to-'/' segment.
                                            BExDeSer_Item lNavItem = CreateNavblockItem(lRepSheet, iPrefix, iDPName, lItemList.Count + 1, lRange.RefersToRange, ((Strings.Replace(Convert.ToString(lRange.name, null), "?", "/", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))).Substring((AXISPREFIX + iPrefix).Length + 1));
                                            lItemList.Add(lNavItem);
                                        }
                                        continue;
									}
									catch (Exception ex) {
										System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
										System.Diagnostics.Trace.WriteLine("Errors Occurred when creating the Navigation Block Item");
										System.Diagnostics.Trace.WriteLine( ex.Message );
										System.Diagnostics.Trace.WriteLine( ex.StackTrace );					
										System.Diagnostics.Trace.WriteLine("=================================================================");
										pExcelApplication.Messages.AddRenderMessage("Problems while upgrading the navigation block for Query : " + iPrefix, BExMessage.MessageType.Warning, "BExUpgradeService : CreateItemsForDataProvider", "108", "RSR_EXCEL_RUNTIME", true, iPrefix, "", "", "");
									}
								}
								else if (lType == "c") {
									// ****************************************
									//                 
									//        EXCEPTION / CONDITION AREAS
									//        
									//*****************************************
									lExceptionArea = Convert.ToString(lRange.name, null).Substring((AXISPREFIX + iPrefix).Length + 1);
									if (lFilterSheet != null) {
										// Scans the filter sheet from row 4 down to the first
										// empty cell in the psConOffset column. lNumEx is reset
										// for each "c" name, so every scan starts at row 4.
										lNumEx = 0;
										// Column psConOffset holds area names. An empty cell's
										// null value converts to "", which ends the scan, so a gap
										// in that column hides any rows below it.
										while (Convert.ToString((object)lFilterSheet.cells[4 + lNumEx, psConOffset].value) != "") {
											if (Convert.ToString((object)lFilterSheet.cells[4 + lNumEx, psConOffset].value) == lExceptionArea) {
												// Column 160 of the matching row tells the area
												// type: "2" for an exception area and "1" for a
												// condition area. Any other value records nothing.
												string lAreaType = Convert.ToString((object)lFilterSheet.cells[4 + lNumEx, 160].value);
												if (lAreaType == "2") {
													//exception area: remember the first and the last cell
													string lFirstAddress = lRefersToRange.Cells[1, 1].Address;
													// Cell addresses are compared by column and then
													// by row number, not as text.
													if (lLastRowCol == string.Empty || CompareCellAddress(lFirstAddress, lLastRowCol) < 0)
														lLastRowCol = lFirstAddress;
													// The bottom-right cell of the area; e.g. $C$7:$E$9
													// has 3 rows and 3 columns, so Cells[3, 3] gives
													// "$E$9".
													string lLastAddress = lRefersToRange.Cells[lRefersToRange.Rows.Count, lRefersToRange.Columns.Count].Address;
													if (lLastRowRow == string.Empty || CompareCellAddress(lLastAddress, lLastRowRow) > 0)
														lLastRowRow = lLastAddress;
												}
												else if (lAreaType == "1" && !lNewGridItemNeeded) {
													//condition area: remember the first and the last cell
													string lFirstAddress = lRefersToRange.Cells[1, 1].Address;
													// lNewGridItemNeeded is set only after the loop, so
													// during the scan every type "1" row reaches this
													// branch.
													if (lLastColRow == string.Empty || CompareCellAddress(lFirstAddress, lLastColRow) < 0)
														lLastColRow = lFirstAddress;
													string lLastAddress = lRefersToRange.Cells[lRefersToRange.Rows.Count, lRefersToRange.Columns.Count].Address;
													if (lLastColCol == string.Empty || CompareCellAddress(lLastAddress, lLastColCol) > 0)
														lLastColCol = lLastAddress;
												}
												// Only the first matching row on the filter sheet
												// counts for each name.
												break;
											}
											// Moves to the next filter-sheet row when this row's
											// name does not match.
											lNumEx++;
										}
									}
									continue;
								}
								else {
									//is not a relevant item and can be ignored
									continue;
								}
							}
						}
					}
				}
				//see if there is an exception area and extract the address to determine where it starts and where it ends
				if (Operators.CompareString(lLastRowCol, string.Empty, false) != 0 & Operators.CompareString(lLastRowRow, string.Empty, false) != 0) {
					try {
						// Both corners are set together, so reaching here means at least one type
						// "2" area matched. The item's range spans the two corners on the
						// worksheet of the last resolved name.
						BExDeSer_Item lExceptionListItem = CreateExceptionListItem(lFilterSheet, iPrefix, iDPName, lItemList.Count + 1, lRefersToRange.Parent.Range[lLastRowCol, lLastRowRow]);
						lItemList.Add(lExceptionListItem);
					}
					catch (Exception ex) {
						System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
						System.Diagnostics.Trace.WriteLine("Errors Occurred when creating the Exception List Item");
						System.Diagnostics.Trace.WriteLine( ex.Message );
						System.Diagnostics.Trace.WriteLine( ex.StackTrace );					
						System.Diagnostics.Trace.WriteLine("=================================================================");
						pExcelApplication.Messages.AddRenderMessage("Problems while upgrading query exceptions area for Query : " + iPrefix, BExMessage.MessageType.Warning, "BExUpgradeService : CreateItemsForDataProvider", "109", "RSR_EXCEL_RUNTIME", true, iPrefix, "", "", "");
					}
				}
				//see if there is a condition area and extract the address to determine where it starts and where it ends
				if (Operators.CompareString(lLastColRow, string.Empty, false) != 0 & Operators.CompareString(lLastColCol, string.Empty, false) != 0) {
					try {
						// As with exceptions, the condition range spans the smallest first corner
						// and the largest last corner collected during the scan.
						BExDeSer_Item lConditionListItem = CreateConditionListItem(lFilterSheet, iPrefix, iDPName, lItemList.Count + 1, lRefersToRange.Parent.Range[lLastColRow, lLastColCol]);
						lItemList.Add(lConditionListItem);
						lNewGridItemNeeded = true;
					}
					catch (Exception ex) {
						System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
						System.Diagnostics.Trace.WriteLine("Errors Occurred when creating the Condition List Item");
						System.Diagnostics.Trace.WriteLine( ex.Message );
						System.Diagnostics.Trace.WriteLine( ex.StackTrace );					
						System.Diagnostics.Trace.WriteLine("=================================================================");
						pExcelApplication.Messages.AddRenderMessage("Problems while upgrading query conditions area for Query : " + iPrefix, BExMessage.MessageType.Warning, "BExUpgradeService : CreateItemsForDataProvider", "110", "RSR_EXCEL_RUNTIME", true, iPrefix, "", "", "");
					}
				}
			}
			catch (Exception ex) {
				// An error that escapes the per-item handlers ends the scan of the remaining
				// names. The merged items below are still built from what was collected, and the
				// array is still returned.
				System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
				System.Diagnostics.Trace.WriteLine("Errors Occurred while upgrading Query : " + iPrefix);
				System.Diagnostics.Trace.WriteLine( ex.Message );
				System.Diagnostics.Trace.WriteLine( ex.StackTrace );					
				System.Diagnostics.Trace.WriteLine("=================================================================");
				pExcelApplication.Messages.AddRenderMessage("Problems while upgrading the Query : " + iPrefix, BExMessage.MessageType.Warning, "", "111", "RSR_EXCEL_RUNTIME", true, iPrefix, "", "", "");
			}
			//once all the name have been read - create the last items : merged text elements
			if (pMergeTextElementsOnUpgrade && (lTextElementList.Count > 0)) {
				// lLastTextElementRange is set in the same branch that fills lTextElementList, so
				// it is not null here. This overload receives the prefix and all segments in place
				// of a single name.
				BExDeSer_Item lTextElementItem = CreateTextElementItem(lRepSheet, iPrefix, (String[])lTextElementList.ToArray(typeof(String)), iDPName, lItemList.Count + 1, lLastTextElementRange);
                lItemList.Add(lTextElementItem);
			}
			//and merged nav pane
			if (pMergeNavPanesOnUpgrade && (lNavPaneItemList.Count > 0 || lNavPaneItemList2.Count > 0)) {
                if (pOrderNavPaneItemsOnUpgrade) {
                    // The sorted segments are appended to lNavPaneItemList, which gets nothing
                    // during the scan while ordering is on.
                    lNavPaneItemList2.Sort(new BExExcelRangeComparer());
                    foreach (KeyValuePair<string, string> lNavPaneEntry in lNavPaneItemList2) {
                        lNavPaneItemList.Add(lNavPaneEntry.Value);
                    }   
                }
                // One navigation block carries every collected segment and is anchored at the
                // chosen top-most range.
                BExDeSer_Item lNavItem = CreateNavblockItem(lRepSheet, iPrefix, iDPName, lItemList.Count + 1, lLastNavPaneRange, (String[])lNavPaneItemList.ToArray(typeof(String)));
                lItemList.Add(lNavItem);
			}
			System.Diagnostics.Trace.WriteLine("Create items for Query : " + iPrefix + " : Finished");
			// Items come out in creation order: per-name items in name order, then the exception,
			// condition, merged text and merged navigation items.
			return (BExDeSer_Item[])lItemList.ToArray(typeof(BExDeSer_Item));
		}

		// Compares two absolute cell addresses such as "$C$7" by column and then by row number.
		private static int CompareCellAddress(string iLeft, string iRight)
		{
			// Expects absolute addresses: "$C$7" splits into "", "C" and "7", so index 1 is the
			// column letters and index 2 the row.
			string[] lLeft = iLeft.Split('$');
			string[] lRight = iRight.Split('$');
			// Comparing the length first puts "Z" before "AA"; e.g. "$Z$1" against "$AA$1"
			// compares 1 with 2 and returns a negative value.
			int lResult = lLeft[1].Length.CompareTo(lRight[1].Length);
			if (lResult == 0)
				lResult = string.CompareOrdinal(lLeft[1], lRight[1]);
			if (lResult == 0)
				lResult = int.Parse(lLeft[2]).CompareTo(int.Parse(lRight[2]));
			return lResult;
		}
    }
}
