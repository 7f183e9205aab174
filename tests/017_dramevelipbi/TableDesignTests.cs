/*
 * Table design addresses, operations and formula descriptions are written into XML through a DOM
 * writer and read back by a DOM reader that stands on the root's first child. Round trips are
 * checked by writing the read object again and comparing the two XML strings, and for some types
 * also by Equals. ReadPoint and ReadLine give the deserializer an empty operations map. The tuple
 * test instead passes the map that an earlier operation read has filled. Further tests cover the
 * modification tracker's applied and effective operations on a one-cell grid, the axis map's
 * removal, and the two stages of the formula parser driven by a caller's parser factory.
 */
using System;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.parser;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// Table design addresses and formula descriptions written into a state document the way an
    /// operation writes its ADDRESS node and read back by the address deserializer, and the
    /// formula parser's two stages, which run through the parser factory that the caller of the
    /// formula manager sets.
    /// </summary>
    public class TableDesignTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test touches the class, so activate is
        /// called before any helper asks DomReaderWriterFactory for a reader or writer.
        /// </summary>
        static TableDesignTests()
        {
            new dramevel.ip.bi.bundle.@base.xml.Activator().activate();
        }

        /// <summary>
        /// Runs the content against a fresh writer and returns the serialized bytes decoded as
        /// UTF-8. Tests compare these strings exactly, so two writes of equal objects must give
        /// identical text.
        /// </summary>
        private static string Write(Action<IDomWriter> content)
        {
            IDomWriter writer = DomReaderWriterFactory.createDomWriter("TD");
            content(writer);
            var output = new java.io.ByteArrayOutputStream();
            writer.writeXml(output, 0);
            return output.ToString("UTF-8");
        }

        /// <summary>
        /// Wraps the address in an ADDRESS node, the node that Read leaves the reader on.
        /// </summary>
        private static string WriteAddress(ITdAddress address) => Write(w =>
        {
            w.addNode("ADDRESS");
            address.serializeAddress(w);
            w.nodeCompleted();
        });

        /// <summary>
        /// Same wrapping as WriteAddress, but under the formula description's own tag, which
        /// TdFormulaDescription.deserialize then reads from the reader's position.
        /// </summary>
        private static string WriteFormula(TdFormulaDescription formula) => Write(w =>
        {
            w.addNode(TdFormulaDescription.XML_TAG);
            formula.serialize(w);
            w.nodeCompleted();
        });

        // The reader stands on the first child of the root, where an operation's ADDRESS is read.
        private static IDomReader Read(string xml)
        {
            IDomReader reader = DomReaderWriterFactory.createDomReader(xml, "TD");
            reader.firstChild();
            return reader;
        }

        /// <summary>
        /// The fresh, empty map means no operation can be found by id during this read. The test
        /// that needs an operation calls the deserializer with its own filled map.
        /// </summary>
        private static ITdPointAddress ReadPoint(string xml) => TdAddressDeserializer.getPointAddress(Read(xml), new java.util.HashMap());

        private static ITdLineAddress ReadLine(string xml) => TdAddressDeserializer.getLineAddress(Read(xml), new java.util.HashMap());

        /// <summary>
        /// Returns a mutable map of one entry, so a test can put a second characteristic before
        /// building a cell.
        /// </summary>
        private static java.util.HashMap Elements(ITdCharacteristicNatural characteristic, ITdTupleElementNatural element)
        {
            var elements = new java.util.HashMap();
            elements.put(characteristic, element);
            return elements;
        }

        [Fact]
        public void AStaticCellReadsBackAtItsColumnAndRow()
        {
            // The first argument, 2, is written as the line address number, as the last assertion
            // shows, and writing the read address again must give the same XML.
            string xml = WriteAddress(TdStaticPointAddress.getInstance(2, 5));
            ITdPointAddress read = ReadPoint(xml);
            Assert.IsType<TdStaticPointAddress>(read);
            Assert.Equal(xml, WriteAddress(read));
            Assert.Contains("<LINE_ADDRESS_NUMBER>2</LINE_ADDRESS_NUMBER>", xml);
        }

        // A general point on a static cell's two lines is written as another kind, so a set
        // keeps both.
        [Fact]
        public void AStaticCellAndAGeneralPointOnItsLinesStayTwo()
        {
            TdStaticPointAddress cell = TdStaticPointAddress.getInstance(2, 5);
            // Takes the cell's own two lines, with null passed to both getters, so only the
            // point's kind differs from the cell.
            var point = new TdPointAddress(cell.getPrimaryLine(null), cell.getSecondaryLine(null));
            Assert.NotEqual(WriteAddress(cell), WriteAddress(point));
            var points = new java.util.HashSet();
            points.add(cell);
            points.add(point);
            // Size 2 means the set treats the general point and the static cell as different
            // entries.
            Assert.Equal(2, points.size());
        }

        [Fact]
        public void ADataCellReadsBackEqualToTheOneWritten()
        {
            var month = new TdCharacteristicNatural("0CALMONTH");
            var measures = new TdCharacteristicNaturalStructure("0MEASURES");
            // One entry for the month characteristic and one for the measures structure. Each
            // element is built against the characteristic it is keyed by.
            var elements = Elements(month, AbstractTdTupleElementNatural.getInstance("202401", null, true, month));
            elements.put(measures, AbstractTdTupleElementNatural.getInstance("AMOUNT", "Node", false, measures));
            var cell = new TdDataCellSingle(elements, new java.util.ArrayList());
            string xml = WriteAddress(cell);
            ITdPointAddress read = ReadPoint(xml);
            // Equal with object uses Equals, so the cell read back must equal the written one as
            // an object, not only produce the same XML.
            Assert.Equal<object>(cell, read);
            Assert.Equal(xml, WriteAddress(read));
        }

        // A map entry without its tuple element gives no cell, and the reader is back on the
        // cell's ADDRESS, so the address written after it still reads.
        [Fact]
        public void AnAddressAfterACellWithAnIncompleteMapEntryStillReads()
        {
            // Built by hand: a data cell ADDRESS whose single MAP_ELEMENT holds only the
            // characteristic's ADDRESS and no tuple element. The four nodeCompleted calls close
            // the inner ADDRESS, MAP_ELEMENT, MAP_ELEMENT_LIST and outer ADDRESS in that order,
            // and a static cell follows as a sibling ADDRESS.
            string xml = Write(w =>
            {
                w.addNode("ADDRESS");
                w.addNodeAttribute("super_type", TdPointAddressType.DATA_CELL_POINT_ADDRESS.ToString());
                w.addNode("MAP_ELEMENT_LIST");
                w.addNode("MAP_ELEMENT");
                w.addNode("ADDRESS");
                new TdCharacteristicNatural("0CALMONTH").serializeAddress(w);
                w.nodeCompleted();
                w.nodeCompleted();
                w.nodeCompleted();
                w.nodeCompleted();
                w.addNode("ADDRESS");
                TdStaticPointAddress.getInstance(2, 5).serializeAddress(w);
                w.nodeCompleted();
            });
            IDomReader reader = Read(xml);
            Assert.Null(TdAddressDeserializer.getPointAddress(reader, new java.util.HashMap()));
            // If the failed read had left the reader inside the map nodes, next would not reach
            // the sibling ADDRESS, and the static cell below would not read.
            Assert.True(reader.next());
            Assert.IsType<TdStaticPointAddress>(TdAddressDeserializer.getPointAddress(reader, new java.util.HashMap()));
        }

        [Fact]
        public void APointOfAResultTupleAndAnAnchoredHeaderLineReadsBack()
        {
            var month = new TdCharacteristicNatural("0CALMONTH");
            // The tuple's only element is a result element with default aggregation, and its
            // second argument is null, so it names no added line.
            var tuple = new TdTupleLine(Elements(month, new TdTupleElementResult(month, QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)), null);
            string xml = WriteAddress(new TdPointAddress(tuple, new TdHeaderLine(TdAxis.ROWS)));
            ITdPointAddress read = ReadPoint(xml);
            Assert.IsType<TdPointAddress>(read);
            Assert.Equal(xml, WriteAddress(read));
            // The primary line read back equals the tuple that was written, not just an equivalent
            // XML text.
            Assert.Equal<object>(tuple, read.getPrimaryLine(null));
        }

        [Fact]
        public void ALineRangeReadsBack()
        {
            // The range is checked through its ToString and through writing it again, with no
            // Equals assertion.
            var range = new TdStaticLineRangeAddress(TdSeperatedArea.LAST_AREA, TdAxis.COLUMNS);
            string xml = WriteAddress(range);
            ITdLineAddress read = ReadLine(xml);
            Assert.Equal(range.ToString(), read.ToString());
            Assert.Equal(xml, WriteAddress(read));
        }

        [Fact]
        public void ATupleFindsTheAddedLineItNamesAmongTheOperationsReadBefore()
        {
            var headerLine = new TdOperationAddLineHeaderLine(new TdHeaderLine(TdAxis.COLUMNS));
            var month = new TdCharacteristicNatural("0CALMONTH");
            var tuple = new TdTupleLine(Elements(month, AbstractTdTupleElementNatural.getInstance("202401", null, true, month)), headerLine);
            string xml = Write(w =>
            {
                // The OPERATION comes first and the ADDRESS is its sibling. This is the order the
                // reader needs, because the tuple can only find an operation already read into the
                // map.
                w.addNode("OPERATION");
                headerLine.serializeOperation(w, "line");
                w.nodeCompleted();
                w.addNode("ADDRESS");
                tuple.serializeAddress(w);
                w.nodeCompleted();
            });
            IDomReader reader = Read(xml);
            var operations = new java.util.HashMap();
            // The deserializer fills the operations map that is later handed to getLineAddress.
            TdOperation operation = TdOperation.deserialize(reader, operations, null);
            Assert.Equal(headerLine.getId(), operation.getId());
            Assert.True(reader.next());
            var read = (TdTupleLine)TdAddressDeserializer.getLineAddress(reader, operations);
            // Same, not Equal: the tuple's virtual element is the very operation instance read
            // above, found through the shared map.
            Assert.Same(operation, read.getVirtualElement());
        }

        [Fact]
        public void ARowBeforeItsColumnIsNoStaticCell()
        {
            string xml = Write(w =>
            {
                w.addNode("ADDRESS");
                w.addNodeAttribute("super_type", "STATIC_POINT_ADDRESS");
                // The row line is written before the column line, the reverse of what a static
                // cell's reader accepts, so the point read gives null.
                foreach (ITdLineAddress line in new ITdLineAddress[] { new RowStaticLineAddress(5), new ColumnStaticLineAddress(2) })
                {
                    w.addNode("ADDRESS");
                    line.serializeAddress(w);
                    w.nodeCompleted();
                }
                w.nodeCompleted();
            });
            Assert.Null(ReadPoint(xml));
        }

        [Fact]
        public void ThePointTypeChoosesTheReader()
        {
            // No super_type gives null, and an unknown name also gives null. The known
            // SPAN_FILTERED kind is recognised but has no reader, so it throws instead.
            Assert.Null(ReadPoint(Write(w => { w.addNode("ADDRESS"); w.nodeCompleted(); })));
            Assert.Null(ReadPoint(Write(w => { w.addNode("ADDRESS"); w.addNodeAttribute("super_type", "NO_SUCH_POINT"); w.nodeCompleted(); })));
            Assert.Throws<java.lang.UnsupportedOperationException>(() => ReadPoint(Write(w => { w.addNode("ADDRESS"); w.addNodeAttribute("super_type", "SPAN_FILTERED"); w.nodeCompleted(); })));
        }

        [Fact]
        public void ATupleMemberOnAHeaderLineIsRejected()
        {
            var month = new TdCharacteristicNatural("0CALMONTH");
            var tuple = new TdTupleLine(Elements(month, AbstractTdTupleElementNatural.getInstance("202401", null, true, month)), null);
            // Only the element's type attribute changes, from tuple element to header line.
            // Reading a tuple line with such a member throws.
            string xml = WriteAddress(tuple).Replace("type=\"TUPLE_ELEMENT\"", "type=\"HEADERLINE\"");
            Assert.Throws<java.lang.UnsupportedOperationException>(() => ReadLine(xml));
        }

        // A removal through the map or its entry iterator takes out the axis just returned and
        // leaves the other one to come next.
        [Fact]
        public void AnAxisRemovedFromAnAxisMapIsGoneAndTheOtherAxisStays()
        {
            var map = new AxisMap();
            map.put(TdAxis.ROWS, "rows");
            map.put(TdAxis.COLUMNS, "columns");
            Assert.Equal("rows", map.remove(TdAxis.ROWS));
            Assert.Null(map.get(TdAxis.ROWS));
            Assert.Equal("columns", map.get(TdAxis.COLUMNS));
            map.put(TdAxis.ROWS, "rows");
            // ROWS was put back after COLUMNS, yet after the first entry is removed COLUMNS is
            // what comes next and is all that remains. So the first entry was ROWS: iteration
            // follows axis order here, not insertion order.
            java.util.Iterator entries = map.entrySet().iterator();
            entries.next();
            entries.remove();
            Assert.Same(TdAxis.COLUMNS, ((java.util.MapEntry)entries.next()).getKey());
            Assert.Equal(1, map.size());
            Assert.Equal("columns", map.get(TdAxis.COLUMNS));
        }

        [Fact]
        public void AFormulaDescriptionReadsBackWithItsVariables()
        {
            var variables = new java.util.ArrayList();
            // The cast on null picks the constructor overload that takes a string. The
            // non-expanding variable carries the comment text first, which must survive the round
            // trip.
            variables.add(new TdNonExpandingStaticVariable(TdStaticPointAddress.getInstance(0, 1), "first"));
            variables.add(new TdExpandingStaticVariable(TdStaticPointAddress.getInstance(0, 2), (string)null));
            // Each placeholder holds the index of a variable in the list: the first placeholder
            // refers to the non-expanding variable, the second to the expanding one.
            var formula = new TdFormulaDescription(TdStaticPointAddress.getInstance(3, 1), "|<0>|+|<1>|", new TdVariableState(variables));
            string xml = WriteFormula(formula);
            // Read leaves the reader on the formula node written by WriteFormula, and the empty
            // map means no operations are available.
            TdFormulaDescription read = TdFormulaDescription.deserialize(Read(xml), new java.util.HashMap());
            Assert.Equal("|<0>|+|<1>|", read.getFormulaString());
            Assert.Equal(xml, WriteFormula(read));
            Assert.Equal("first", ((AbstractTdStaticVariable)read.getVariableList().get(0)).getLocationCommenText());
            Assert.IsType<TdExpandingStaticVariable>(read.getVariableList().get(1));
        }

        [Fact]
        public void AFormulaWithAVariableOfAnUnknownKindDoesNotReadBack()
        {
            var variables = new java.util.ArrayList();
            variables.add(new TdNonExpandingStaticVariable(TdStaticPointAddress.getInstance(0, 1), (string)null));
            string xml = WriteFormula(new TdFormulaDescription(TdStaticPointAddress.getInstance(3, 1), "|<0>|", new TdVariableState(variables)));
            // The replace shows that the static variable is written with type STATIC. With an
            // unknown type, the whole description reads as null, rather than coming back without
            // that variable.
            Assert.Null(TdFormulaDescription.deserialize(Read(xml.Replace("type=\"STATIC\"", "type=\"NO_SUCH_VARIABLE\"")), new java.util.HashMap()));
        }

        [Fact]
        public void OnlyAFormulaThatDividesIsLeftUnscaled()
        {
            var variables = new TdVariableState(new java.util.ArrayList());
            // The address may be null here; the answer comes from the formula string, and only the
            // one with a slash reports division.
            Assert.True(new TdFormulaDescription(null, "|<0>|/|<1>|", variables).isDivisionFormula());
            Assert.False(new TdFormulaDescription(null, "|<0>|*|<1>|", variables).isDivisionFormula());
        }

        [Fact]
        public void AFormulaIsNotParsedWithoutAParserFactory()
        {
            // The null factory is rejected in the constructor itself, before any placeholder is
            // replaced, so the exception comes from new.
            var e = Assert.Throws<java.lang.IllegalArgumentException>(() => new TdFormulaParserNonAntlr("|<0>|+1", java.util.Arrays.asList(new object[] { "2" }), null));
            Assert.Equal("Invalid Parser Factory.", e.getMessage());
        }

        /// <summary>
        /// A caller's parser factory: its variable parser puts the values in place of the
        /// placeholders and fails on a placeholder without a value; its formula parser answers
        /// with the formula it was given.
        /// </summary>
        private sealed class CallerParserFactory : java.lang.Object, ITdParserFactory
        {
            /// <summary>
            /// Counts calls to getFormulaParser, so a test can prove the formula stage never ran.
            /// </summary>
            public int FormulasParsed;

            /// <summary>
            /// getFormula and getResult both return the stored result, and isValid is true only
            /// when that result is not null.
            /// </summary>
            private sealed class Parsed : java.lang.Object, ITdParser
            {
                private readonly string result, log;
                public Parsed(string result, string log) { this.result = result; this.log = log; }
                public string getResult() => result;
                public string getErrorLog() => log;
                public string getFormula() => result;
                public bool isValid() => result != null;
            }

            public ITdParser getFormulaParser(string formula)
            {
                FormulasParsed++;
                // The leading equals sign marks this stage's output. A test can then tell the
                // formula stage's result apart from the variable stage's text.
                return new Parsed("=" + formula, "formula");
            }

            public ITdParser getVariableParser(string formula, java.util.List values)
            {
                // Replaces each placeholder with its value by index. For values 2 and 3, the text
                // with placeholders 0 and 1 becomes 2*3. With placeholders 0 and 2, the second is
                // left in place and the parse fails with no value.
                for (int i = 0; i < values.size(); i++)
                {
                    // The cast means every value must be a string; any other value throws
                    // InvalidCastException here.
                    formula = formula.Replace("|<" + i + ">|", (string)values.get(i));
                }
                return formula.Contains("|<") ? new Parsed(null, "no value") : new Parsed(formula, "variables");
            }
        }

        /// <summary>
        /// Passed to the tracker as an ITdMatrixDimension through InterfaceFake. With one column
        /// and one row, the only cell is 0,0.
        /// </summary>
        private sealed class OneCellGrid
        {
            public int getColumnCount() => 1;
            public int getRowCount() => 1;
        }

        // A cell's text set twice: both operations stay applied, only the later one is in effect.
        [Fact]
        public void ACellsEffectiveOperationsLeaveOutThoseReplacedLater()
        {
            var tracker = new TdMxGridMatrixModificationTracker(InterfaceFake<ITdMatrixDimension>.Of(new OneCellGrid()));
            // The Java Class object for TdCellText, taken through IKVM from the .NET type handle,
            // is the key that both text operations share.
            java.lang.Class text = ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCellText).TypeHandle);
            var points = java.util.Collections.singletonList(new TdPoint(0, 0));
            var first = new TdOperationCellObject(TdStaticPointAddress.getInstance(0, 0), text, new TdCellText("a"));
            var second = new TdOperationCellObject(TdStaticPointAddress.getInstance(0, 0), text, new TdCellText("b"));
            tracker.setCellObject(text, first, points);
            // The same class and the same single point are used both times, so the second call
            // replaces the first for that cell.
            tracker.setCellObject(text, second, points);
            TdMxGridCell cell = tracker.getTdCell(0, 0, null);
            // Applied operations keep both, in the order they were set.
            Assert.Equal(new object[] { first, second }, cell.getAppliedOperations().toArray());
            Assert.Equal(new object[] { second }, cell.getEffectiveOperations().toArray());
        }

        // A row's extent set twice: only the later one is in effect.
        [Fact]
        public void ALinesEffectiveOperationsLeaveOutThoseReplacedLater()
        {
            var tracker = new TdMxGridMatrixModificationTracker(InterfaceFake<ITdMatrixDimension>.Of(new OneCellGrid()));
            java.lang.Class extent = ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdLineExtent).TypeHandle);
            var first = new TdOperationLineObject(new TdHeaderLine(TdAxis.ROWS), extent, new TdLineExtent(10));
            var second = new TdOperationLineObject(new TdHeaderLine(TdAxis.ROWS), extent, new TdLineExtent(20));
            // Both extents target row 0 on the ROWS axis through the same range container shape.
            tracker.setLineObject(extent, first, new TdLineRangeContainer(0, TdAxis.ROWS));
            tracker.setLineObject(extent, second, new TdLineRangeContainer(0, TdAxis.ROWS));
            TdMxGridLine line = tracker.getTdLine(TdAxis.ROWS, 0, null);
            Assert.Equal(new object[] { first, second }, line.getAppliedOperations().toArray());
            Assert.Equal(new object[] { second }, line.getEffectiveOperations().toArray());
        }

        [Fact]
        public void AFormulaIsParsedOnceItsVariablesHaveValues()
        {
            var factory = new CallerParserFactory();
            var values = java.util.Arrays.asList(new object[] { "2", "3" });
            // The variable stage runs first and the formula stage takes its output. So getFormula
            // gives the substituted 2*3, getResult the formula stage's =2*3, the error log comes
            // from the formula stage, and getFormulaWithVariables keeps the original placeholder
            // text.
            var parser = new TdFormulaParserNonAntlr("|<0>|*|<1>|", values, factory);
            Assert.True(parser.isValid());
            Assert.Equal("2*3", parser.getFormula());
            Assert.Equal("=2*3", parser.getResult());
            Assert.Equal("formula", parser.getErrorLog());
            Assert.Equal("|<0>|*|<1>|", parser.getFormulaWithVariables());
            // The presentation stops after the variable stage, so its result has no leading equals
            // sign.
            Assert.Equal("2*3", new TdVariablePresentation("|<0>|*|<1>|", values, factory).getResult());
        }

        [Fact]
        public void AFormulaWithAVariableWithoutValueIsNotParsed()
        {
            var factory = new CallerParserFactory();
            // Only two values are given, so the third placeholder has none and the variable stage
            // fails.
            var parser = new TdFormulaParserNonAntlr("|<0>|*|<2>|", java.util.Arrays.asList(new object[] { "2", "3" }), factory);
            Assert.False(parser.isValid());
            Assert.Null(parser.getFormula());
            Assert.Equal("no value", parser.getErrorLog());
            // A count of zero shows that the formula parser is never asked for when variable
            // substitution fails.
            Assert.Equal(0, factory.FormulasParsed);
            // On an invalid parser, getResult throws rather than returning null as getFormula
            // does.
            Assert.Throws<java.lang.IllegalArgumentException>(() => parser.getResult());
        }
    }
}
