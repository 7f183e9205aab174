/*
 * Describes a tuple as a fixed array of natural tuple elements plus an optional virtual element,
 * which subclasses supply along with the axis and matrix information. Line lookups pass each
 * natural element, and then the virtual one, to the matrix engine and combine the returned
 * containers with subset. Element lookups match characteristics from the opposite axis of the
 * query view by position in the natural array. Equality and hashing cover the natural array and
 * the virtual element, and toTupleLine rebuilds the same content as a map keyed by characteristic.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
		[Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.line.ITdTupleView" })]
		public abstract class TdTupleView : global::java.lang.Object, ITdTupleView
		{
				// Set once by a constructor and never reassigned; getNaturalElements hands out a
				// shallow copy, so callers cannot change it through that path.
				[Modifiers(Modifiers.Private | Modifiers.Final)]
				private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] naturalElements;

				public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getTdAxis();

				public abstract global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation getMatrixInformation();

				[HideFromReflection]
				public abstract global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement getVirtualElement();

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						7, 98, 107, 130, 103, 105, 114, 102,
						130, 244, 58, 232, 72, 108, 107, 120,
						103, 130, 182
				})]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocationUntilIndex(int index)
				{
						// Stays null until the first container is found, so the first container is
						// taken as it is and each later one is passed to subset on the running
						// result.
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer result = null;
						// Without an axis there is no line location, so the method returns null
						// before touching the engine.
						if (this.getTdAxis() == null)
						{
								return null;
						}
						TdTupleView tdTupleView = this;
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] array = tdTupleView.naturalElements;
						// Only the first index natural elements take part, so index must not
						// exceed getNaturalElementCount(); for example, index 2 combines the lines
						// of elements 0 and 1.
						for (int i = 0; i < index; i++)
						{
								global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural element = array[i];
								global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tdLineRangeContainer = tdTupleView.getMatrixInformation().getEngine().getTupleElementLines(element);
								if (tdLineRangeContainer == null)
								{
										// One element with no lines makes the whole location
										// unknown, so null is returned rather than a partial
										// result.
										return null;
								}
								if (result != null)
								{
										result = result.subset(tdLineRangeContainer);
								}
								else
								{
										result = tdLineRangeContainer;
								}
						}
						// The virtual element joins only when the whole natural prefix was used,
						// which is the case for the call from getLineLocation.
						if (index >= tdTupleView.getNaturalElementCount() && tdTupleView.getVirtualElement() != null)
						{
								global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tdLineRangeContainer2 = ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineLocatable)tdTupleView.getVirtualElement()).getLineLocation(tdTupleView.getMatrixInformation().getEngine());
								if (tdLineRangeContainer2 == null)
								{
										return null;
								}
								if (result != null)
								{
										result = result.subset(tdLineRangeContainer2);
								}
								else
								{
										result = tdLineRangeContainer2;
								}
						}
						// Null here can also mean index 0 with no virtual element, since the loop
						// then never runs.
						return result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(53)]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation()
				{
						// Passing the full natural count makes the virtual element, if any, part
						// of the location too.
						return this.getLineLocationUntilIndex(this.getNaturalElementCount());
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						88, 98, 102, 108, 120, 100, 110, 109,
						236, 60, 235, 71, 107, 103, 140, 119,
						108, 151, 108
				})]
				[NameSig("toString", "()Ljava.lang.String;")]
				public override string ToString()
				{
						int written = 0;
						global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
						stringBuilder.append("[");
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] array = this.naturalElements;
						for (int i = 0; i < array.Length; i++)
						{
								global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural iTdTupleElementNatural = array[i];
								// Counting before the separator check lets the last natural
								// element go without a trailing comma.
								written++;
								stringBuilder.append(iTdTupleElementNatural.ToString());
								// The separator is added only between natural elements; written counts
								// those already written.
								if (this.naturalElements.Length > written)
								{
										stringBuilder.append(", ");
								}
						}
						// With two natural elements A and B and a virtual element the result reads
						// "[A, B, position address]"; with no natural elements the comma before
						// the virtual part is left out.
						if (this.getVirtualElement() != null)
						{
								if (written > 0)
								{
										stringBuilder.append(", ");
								}
								stringBuilder.append(this.getVirtualElement().getPosition().ToString());
								stringBuilder.append(" ");
								stringBuilder.append(this.getVirtualElement().getAddress().ToString());
						}
						stringBuilder.append("]");
						return stringBuilder.ToString();
				}

				[LineNumberTable(45)]
				public virtual int getNaturalElementCount()
				{
						// Counts only the elements held by this view, unlike size(), which counts
						// characteristics on the opposite axis.
						return this.naturalElements.Length;
				}

				[LineNumberTable(104)]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getNaturalTupleElement(int index)
				{
						// The index goes straight into the array, so a value outside 0 to count
						// minus 1 throws.
						return this.naturalElements[index];
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
				[LineNumberTable(99)]
				public virtual global::java.util.List getCharacteristics()
				{
						// The characteristics come from the axis opposite to this tuple's axis;
						// their order gives the position used by the characteristic-based lookup.
						return this.getMatrixInformation().getCharacteristicsOnQueryView(this.getTdAxis().opposite());
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						59, 103, 104, 119, 130, 114, 105, 130,
						103, 139
				})]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getNaturalTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural naturalCharacteristic)
				{
						global::java.util.List characteristics = this.getCharacteristics();
						// indexOf gives -1 when the characteristic is not in the list, which the
						// checks below treat as separate cases.
						int index = characteristics.indexOf(naturalCharacteristic);
						// A view with no natural elements, or a characteristic beyond the held
						// elements, gives null so getTupleElement can fall back to the virtual
						// element.
						if (index >= this.getNaturalElementCount() || this.getNaturalElementCount() == 0)
						{
								return null;
						}
						// With no characteristics on the opposite axis, indexOf is always -1, and
						// the first natural element is returned as the match.
						if (index == -1 && characteristics.isEmpty())
						{
								global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural result = this.naturalElements[0];
								return result;
						}
						// A characteristic missing from a non-empty list is treated as an
						// inconsistent state rather than a miss.
						if (index == -1)
						{
								throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException());
						}
						return this.naturalElements[index];
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						159, 161, 104, 102, 139, 103
				})]
				public TdTupleView(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] elementList)
				{
						// The array is stored without copying, so later changes to it by the
						// caller show through this view.
						if (elementList == null)
						{
								throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException());
						}
						this.naturalElements = elementList;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						159, 168, 104, 102, 139, 108, 105
				})]
				public TdTupleView(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural naturalElement)
				{
						if (naturalElement == null)
						{
								throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException());
						}
						// Wraps the single element in a one-element array so every method can work
						// on the array alone.
						this.naturalElements = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[]
						{
								naturalElement
						};
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						159, 176, 104, 108
				})]
				public TdTupleView()
				{
						// An empty array, so loops run zero times and the characteristic lookup
						// returns null.
						this.naturalElements = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[0];
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(39)]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] getNaturalElements()
				{
						// Returns a shallow copy; the elements themselves are shared.
						return (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[])global::java.lang.Object.instancehelper_clone(this.naturalElements);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(49)]
				public virtual int size()
				{
						// Can differ from getNaturalElementCount(), since it counts the
						// characteristics on the opposite axis rather than the elements this view
						// holds.
						return this.getMatrixInformation().getCharacteristicsCount(this.getTdAxis().opposite());
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						35, 102, 118, 48, 168
				})]
				public virtual TdTupleLine toTupleLine()
				{
						// Keys are the elements' characteristics; if two elements share one,
						// HashMap.put keeps the later element.
						global::java.util.HashMap hashMap = new global::java.util.HashMap();
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] array = this.naturalElements;
						for (int i = 0; i < array.Length; i++)
						{
								global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural iTdTupleElementNatural = array[i];
								hashMap.put(iTdTupleElementNatural.getCharacteristic(), iTdTupleElementNatural);
						}
						return new TdTupleLine(hashMap, this.getVirtualElement());
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(94)]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getLastNaturalTupleElement()
				{
						// With no natural elements this asks for index -1 and the array access
						// throws.
						return this.getNaturalTupleElement(this.getNaturalElementCount() - 1);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						76, 104, 102, 130, 107, 137
				})]
				public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement getTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural naturalCharacteristic)
				{
						// Natural elements take priority; the virtual element is the fallback when
						// no natural element matches.
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural naturalTupleElement = this.getNaturalTupleElement(naturalCharacteristic);
						if (naturalTupleElement != null)
						{
								return naturalTupleElement;
						}
						if (this.getVirtualElement() != null)
						{
								return this.getVirtualElement();
						}
						// Reached when neither a natural nor a virtual element answers for the
						// characteristic.
						throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException());
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						113, 98, 127, 3, 127, 3
				})]
				public override int hashCode()
				{
						int hash = 1;
						// Combines the element-wise array hash with the virtual element's hash in
						// the 31-multiplier pattern, using the same two parts that equals
						// compares.
						hash = 31 * hash + ((this.naturalElements != null) ? global::java.util.Arrays.GetHashCode((object[])this.naturalElements) : 0);
						hash = 31 * hash + ((this.getVirtualElement() != null) ? this.getVirtualElement().GetHashCode() : 0);
						return hash;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[LineNumberTable(new byte[]
				{
						121, 103, 130, 102, 130, 107, 130, 103,
						107, 107, 130, 118, 130, 107, 107, 130,
						118, 130
				})]
				public override bool equals(object obj)
				{
						if (this == obj)
						{
								return true;
						}
						if (obj == null)
						{
								return false;
						}
						// Any TdTupleView subclass can compare equal to another, since only the
						// elements are checked, not the concrete type or the axis.
						if (!(obj is TdTupleView))
						{
								return false;
						}
						TdTupleView tdTupleView = (TdTupleView)obj;
						if (this.naturalElements == null)
						{
								if (tdTupleView.naturalElements != null)
								{
										return false;
								}
						}
						else if (!global::java.util.Arrays.Equals((object[])this.naturalElements, (object[])tdTupleView.naturalElements))
						{
								return false;
						}
						if (this.getVirtualElement() == null)
						{
								if (tdTupleView.getVirtualElement() != null)
								{
										return false;
								}
						}
						else if (!this.getVirtualElement().Equals(tdTupleView.getVirtualElement()))
						{
								return false;
						}
						return true;
				}
		}
}
