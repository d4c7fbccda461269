/*
 * Checks, through xUnit facts, the rules the GPIB editor's proxy sets apply when a value is
 * written through a proxy and stored on an operation. The rules covered are address clamping and
 * stepping, timeout parsing, one-character quoted delimiters, padding of write parameters,
 * terminator choices, and which pane opens for each operation. Each fact builds a fresh operation,
 * wraps it in a proxy set, writes through a proxy, then reads the operation's stored text or enum
 * back, so both directions of the mapping are pinned.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.GpibInterface.Operation;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Xunit;

namespace GpibIOSetup.Tests
{
    /// <summary>
    /// The rules that the panes rest on, through the proxy sets that the editor builds.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Shared statement, passed only to the proxy sets whose constructors take one; the facts
        /// only read it.
        /// </summary>
        private static readonly GpibStatement Statement =
            new GpibStatement(new[] { "n1" }, new[] { "s1" }, new[] { "v1" }, new string[0], new TriggerOperation());

        /// <summary>
        /// Every numeric write in these facts goes through this full-scale wrapper, so the proxies
        /// see a plain qualified double.
        /// </summary>
        private static IQualifiedDouble Number(double value)
        {
            return new FullScaleQualifiedDouble(value);
        }

        [Fact]
        public void AddressIsClampedToTheBusRangeWhenTypedOrStepped()
        {
            TriggerOperation op = new TriggerOperation();
            ExtendedNumericProxy address = (ExtendedNumericProxy)new GpibControlProxySet(op).Address;

            // Typed values are clamped to 0..30 and fractions are cut toward zero, so 45 stores
            // "30", -3 stores "0" and 7.9 stores "7", always as text.
            address.Value = Number(45);
            Assert.Equal("30", op.InterfaceInfo.Address);
            address.Value = Number(-3);
            Assert.Equal("0", op.InterfaceInfo.Address);
            address.Value = Number(7.9);
            Assert.Equal("7", op.InterfaceInfo.Address);

            // Stepping clamps the same way: 29 plus 5 stops at 30, and 2 minus 5 stops at 0. The
            // returned value and the stored text must agree.
            address.Value = Number(29);
            Assert.Equal(30, address.Increment(5).Value);
            Assert.Equal("30", op.InterfaceInfo.Address);
            address.Value = Number(2);
            Assert.Equal(0, address.Decrement(5).Value);
            Assert.Equal("0", op.InterfaceInfo.Address);
        }

        [Fact]
        public void AVariableAddressIsKeptAsTextAndCannotBeStepped()
        {
            TriggerOperation op = new TriggerOperation();
            ExtendedNumericProxy address = (ExtendedNumericProxy)new GpibControlProxySet(op).Address;

            // A script that is not a number is stored verbatim as the address, and Value then
            // reads 0. Stepping throws rather than turning the text into a number, and the address
            // is left untouched.
            address.Script = "n1";
            Assert.Equal("n1", op.InterfaceInfo.Address);
            Assert.Equal("n1", address.Script);
            Assert.Equal(0, address.Value.Value);
            Assert.Throws<InvalidOperationException>(() => address.Increment(1));
            Assert.Equal("n1", op.InterfaceInfo.Address);
        }

        [Fact]
        public void TimeoutNoneMillisecondsVariablesAndOverflow()
        {
            TriggerOperation op = new TriggerOperation();
            INumericProxy timeout = new GpibControlProxySet(op).Timeout;

            // The timeout is shown in seconds and stored as whole milliseconds. 1.2345 s stores
            // "1234", truncated rather than rounded, and shows back as "1.234" with no script. A
            // negative value stores "0".
            timeout.Value = Number(1.2345);
            Assert.Equal("1234", op.InterfaceInfo.Timeout);
            Assert.Null(timeout.Script);
            Assert.Equal("1.234", timeout.Value.ToString());
            timeout.Value = Number(-1);
            Assert.Equal("0", op.InterfaceInfo.Timeout);

            // Setting "2000" first shows that "none" replaces an earlier value: it stores 0 and
            // displays NONE.
            timeout.Script = "2000";
            timeout.Script = "none";
            Assert.Equal("0", op.InterfaceInfo.Timeout);
            Assert.Equal("NONE", timeout.Value.ToString());

            // A variable name is kept as the script while Value keeps showing NONE.
            timeout.Script = "n1";
            Assert.Equal("n1", timeout.Script);
            Assert.Equal("NONE", timeout.Value.ToString());

            // A stored timeout too large to parse reads back with a null script, and after that
            // read the stored text is "0".
            op.InterfaceInfo.Timeout = "99999999999";
            Assert.Null(timeout.Script);
            Assert.Equal("0", op.InterfaceInfo.Timeout);
        }

        [Fact]
        public void DelimiterIsOneCharacterKeptInQuotes()
        {
            ReadOperation op = new ReadOperation();
            IStringProxy delimiter = new ReadListProxySet(op, Statement).Delimiter;

            // The delimiter is stored wrapped in double quotes, and only the first character is
            // kept, so "ab" stores "a" in quotes. Empty input stores a bare pair of quotes and
            // reads back empty.
            delimiter.Value = ";";
            Assert.Equal("\";\"", op.Delimiter);
            Assert.Equal(";", delimiter.Value);
            delimiter.Value = "ab";
            Assert.Equal("\"a\"", op.Delimiter);
            delimiter.Value = "";
            Assert.Equal("\"\"", op.Delimiter);
            Assert.Equal("", delimiter.Value);
            // Stored text that is not one quoted character reads back as empty rather than
            // throwing.
            op.Delimiter = "\",,";
            Assert.Equal("", delimiter.Value);
        }

        [Fact]
        public void WriteParametersArePaddedToFourAndLongerListsKept()
        {
            // Building the set pads the operation's own WriteParameters list to four entries with
            // empty strings. A list already holding five entries stays at five.
            WriteOperation write = new WriteOperation();
            write.WriteParameters.Add("1.5");
            new WriteValueProxySet(write);
            Assert.Equal(new[] { "1.5", "", "", "" }, write.WriteParameters);

            QueryOperation query = new QueryOperation();
            new QueryValueProxySet(query, Statement);
            Assert.Equal(new[] { "", "", "", "" }, query.WriteParameters);

            query.WriteParameters.Add("5");
            new QueryValueProxySet(query, Statement);
            Assert.Equal(5, query.WriteParameters.Count);
        }

        [Fact]
        public void TheOpenedPaneFollowsTheOperationsOutputsAndParameters()
        {
            // Operations with outputs or a write parameter set should open the value panes, and
            // fresh ones the string panes.
            ReadOperation list = new ReadOperation();
            list.ReadValueOutput = "n1";
            list.ReadValuesOutput = "v1";
            WriteOperation writeValue = new WriteOperation();
            writeValue.WriteParameters.Add("1");
            QueryOperation queryValue = new QueryOperation();
            queryValue.WriteParameters.Add("1");
            Dictionary<GpibOperation, Type> panes = new Dictionary<GpibOperation, Type>
            {
                { list, typeof(ReadListPane) },
                { new ReadOperation(), typeof(ReadStringPane) },
                { writeValue, typeof(WriteValuePane) },
                { new WriteOperation(), typeof(WriteStringPane) },
                { queryValue, typeof(QueryValuePane) },
                { new QueryOperation(), typeof(QueryStringPane) },
                { new ReadStatusByteOperation(), typeof(ReadStatusBytePane) },
                { new LocalLockoutOperation(), typeof(GpibControlPane) },
            };
            foreach (KeyValuePair<GpibOperation, Type> pane in panes)
            {
                // Each driver is disposed before the next, so each operation gets its own editor.
                using (EditorDriver driver = new EditorDriver(pane.Key))
                {
                    Assert.IsType(pane.Value, driver.Pane);
                }
            }
        }

        [Fact]
        public void TerminatorsRefuseWhatIsNotOneOfTheirs()
        {
            WriteOperation write = new WriteOperation();
            IDescriptorProxy terminator = new WriteStringProxySet(write).Terminator;
            // Index 2 of the write terminator's choices is LF. Null, or a descriptor named EOI
            // that is not taken from the list, throws, and the stored terminator stays LF.
            terminator.Value = terminator.Enumerate()[2];
            Assert.Equal(TerminatorType.LF, write.InterfaceInfo.Terminator);
            Assert.Throws<ArgumentOutOfRangeException>(() => terminator.Value = null);
            Assert.Throws<ArgumentOutOfRangeException>(() => terminator.Value = new Descriptor("EOI"));
            Assert.Equal(TerminatorType.LF, write.InterfaceInfo.Terminator);

            QueryOperation query = new QueryOperation();
            QueryStringProxySet set = new QueryStringProxySet(query, Statement);
            // For a query, index 1 of the read choices is EOI. Setting it leaves the write
            // terminator at NONE, so the two are stored separately.
            set.ReadTerminator.Value = set.ReadTerminator.Enumerate()[1];
            Assert.Equal(new[] { TerminatorType.NONE, TerminatorType.EOI }, new[] { query.WriteTerminator, query.ReadTerminator });
            Assert.Equal("EOI", set.ReadTerminator.Value.ToString());
            Assert.Throws<ArgumentOutOfRangeException>(() => set.WriteTerminator.Value = null);
            Assert.Equal(TerminatorType.NONE, query.WriteTerminator);
        }
    }
}
