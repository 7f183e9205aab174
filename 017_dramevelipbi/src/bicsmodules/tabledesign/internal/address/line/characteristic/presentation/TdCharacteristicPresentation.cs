/*
 * A table-design line address that pairs a characteristic with one presentation. Identity, hashing
 * and text form depend on the characteristic address in the base class plus the presentation's
 * name. The address also builds a one-element table-design context on first request and caches it.
 * It can serialize itself to DOM and resolve its line ranges through the matrix engine.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation
{
	public class TdCharacteristicPresentation : AbstractTdPresentationAddress
	{
		/// <summary>
		/// Built lazily by getContext and reused afterwards.
		/// </summary>
		private TdContext context;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Presentation presentation;

		[LineNumberTable(new byte[]
		{
			159,
			171,
			105,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public TdCharacteristicPresentation(ITdCharacteristicNatural naturalCharacteristic, Presentation presentation) : base(naturalCharacteristic)
		{
			this.presentation = presentation;
		}

		[LineNumberTable((ushort)110), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.CHARACTERISTIC_PRESENTATION;
		}

		public override Presentation getPresentation()
		{
			return this.presentation;
		}

		[LineNumberTable(new byte[]
		{
			159,
			177,
			107,
			127,
			23,
			102,
			104,
			140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			if (this.context == null)
			{
				// Built only on the first call; later calls return the cached context even when a
				// different manager is passed. The single element carries the presentation name,
				// the characteristic resolved against the manager's query view, and the context
				// type of CHARACTERISTIC_PRESENTATION.
				TdContextElement element = new TdContextElement(this.presentation.getName(), this.getCharacteristic().getQvCharacteristic(tableDesignManager.getQueryView()), null, null, null, this.presentation, this.getLineAddressType().getContextType());
				ArrayList list = new ArrayList();
				list.add(element);
				this.context = new TdContext(list);
			}
			return this.context;
		}

		[LineNumberTable((ushort)46), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.CHARACTERISTIC_PRESENTATION;
		}

		[LineNumberTable(new byte[]
		{
			1,
			123,
			107,
			155,
			107,
			107,
			108,
			134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// Writes the type attribute first, then an optional PRESENTATION element holding the
			// name, then the characteristic's own address inside a nested ADDRESS node that
			// nodeCompleted closes.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
			if (this.presentation != null)
			{
				domWriter.addElement(TdAddressDeserializer.TdDomElements.PRESENTATION.ToString(), this.getPresentation().getName());
			}
			if (this.getCharacteristic() != null)
			{
				domWriter.addNode("ADDRESS");
				this.getCharacteristic().serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
		}

		[LineNumberTable((ushort)64), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			return engine.getPresentationLines(this);
		}

		[NameSig("toString", "()Ljava.lang.String;"), LineNumberTable(new byte[]
		{
			19,
			102,
			109,
			108,
			107,
			146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Produces the base text, a slash, then the presentation name; with no presentation
			// the text ends in a bare slash.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append(base.ToString());
			stringBuilder.append("/");
			if (this.presentation != null)
			{
				stringBuilder.append(this.presentation.getName());
			}
			return stringBuilder.ToString();
		}

		[LineNumberTable(new byte[]
		{
			31,
			103,
			127,
			8
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = base.hashCode();
			// A null presentation adds 0, so the result is 31 times the base hash; only the
			// presentation name counts, which matches equals.
			hash = 31 * hash + ((this.presentation != null) ? this.presentation.getName().GetHashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			38,
			103,
			130,
			108,
			130,
			113,
			130,
			103,
			107,
			107,
			130,
			127,
			1,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			bool result;
			if (this == obj)
			{
				result = true;
			}
			else if (!base.equals(obj))
			{
				result = false;
			}
			else if (this.GetType() != obj.GetType())
			{
				result = false;
			}
			else
			{
				TdCharacteristicPresentation tdCharacteristicPresentation = (TdCharacteristicPresentation)obj;
				// Two presentations count as equal when both are null or when their names match;
				// one null and one not gives false.
				if (this.presentation == null)
				{
					if (tdCharacteristicPresentation.presentation != null)
					{
						result = false;
						return result;
					}
				}
				else if (tdCharacteristicPresentation.presentation == null || !this.presentation.getName().Equals(tdCharacteristicPresentation.presentation.getName()))
				{
					result = false;
					return result;
				}
				result = true;
			}
			return result;
		}
	}
}
