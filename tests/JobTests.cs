/*
 * Tests the GPIB I/O setup editor from end to end through EditorDriver. Each test builds a
 * statement over a starting operation and opens the editor in a shown window. It then enters
 * values as a user would and reads the statement's current Operation to compare the stored strings
 * and terminators. The driver declares numeric names n1 to n4, string names s1 to s3, the array v1
 * and the function ABS, so every name picked or typed here comes from those lists unless a test
 * means it to be refused. Operation is read again after the edits because choosing a function
 * changes its type, so a reference taken earlier would point at the old object. The assembly turns
 * off parallel runs, which matters because the keypad is found through Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GpibInterface.Operation;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Scripting.Operation;
using Xunit;

namespace GpibIOSetup.Tests
{
    /// <summary>
    /// One test a job: each opens the editor over a statement and checks what the statement accepts.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Starting operation for most tests. It is a write to the given address, set as a number,
        /// which later reads back through InterfaceInfo.Address as text such as "17".
        /// </summary>
        private static WriteOperation WriteTo(int address)
        {
            WriteOperation op = new WriteOperation();
            op.InterfaceInfo.AddressByVal = address;
            return op;
        }

        [Fact]
        public void OpenShowsThePaneOfTheStatementsOperation()
        {
            // A read with a value output, so the editor has to pick the read value pane and its
            // radio button from the operation alone, without any Choose.
            ReadOperation read = new ReadOperation();
            read.ReadValueOutput = "n1";
            read.InterfaceInfo.AddressByVal = 9;
            using (EditorDriver driver = new EditorDriver(read))
            {
                Assert.IsType<ReadValuePane>(driver.Pane);
                Assert.True(((RadioButton)driver.Editor.Gui.Controls.Find("readValRadioButton", true)[0]).Checked);
                Assert.Equal("9", driver.Shown("addressField"));
                Assert.Equal("n1", driver.Shown("valueField"));
            }
            // An object that is not a statement is refused: Create returns null rather than an
            // editor or an exception.
            Assert.Null(new GpibIOSetupEditorProvider().Create(new object()));
        }

        [Fact]
        public void ChoosingAFunctionStoresItsOperationAndKeepsEarlierEdits()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                // Counts StatementChanged raised by the editor, so the test can tell which steps
                // report a change.
                int changes = 0;
                ((IStatementChangeReporter)driver.Editor).StatementChanged += delegate { changes++; };

                driver.Choose("queryStrRadioButton");
                Assert.IsType<QueryStringPane>(driver.Pane);
                // A freshly chosen query starts with an empty WriteParameters list.
                Assert.Empty(((QueryOperation)driver.Operation).WriteParameters);
                Assert.Equal(1, changes);
                driver.Type("writeStringField", "*IDN?");

                driver.Choose("writeStrRadioButton");
                // Going back to write string brings back the write that was there before, with its
                // address 17 intact.
                Assert.Equal("17", ((WriteOperation)driver.Operation).InterfaceInfo.Address);
                driver.Choose("queryStrRadioButton");
                // Returning to the query brings back the write string typed before the switch, so
                // each function's edits outlive a switch away.
                Assert.Equal("*IDN?", ((QueryOperation)driver.Operation).WriteString);
                // Three choices give three changes. The typed write string in between must
                // therefore raise none.
                Assert.Equal(3, changes);
            }
        }

        /// <summary>
        /// Runs once per GPIB control function. Each takes only an address and a timeout, and each
        /// must store its own operation type.
        /// </summary>
        [Theory]
        [InlineData("triggerRadioButton", typeof(TriggerOperation))]
        [InlineData("dclRadioButton", typeof(ClearOperation))]
        [InlineData("gtlRadioButton", typeof(GoToLocalOperation))]
        [InlineData("lloRadioButton", typeof(LocalLockoutOperation))]
        public void GpibControlEditsAddressAndTimeout(string radioButton, Type operation)
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose(radioButton);
                driver.Type("addressField", "5");
                driver.Type("timeoutField", "1.5");
                Assert.IsType(operation, driver.Operation);
                Assert.Equal("5", driver.Operation.InterfaceInfo.Address);
                // The timeout is typed in seconds and stored in milliseconds: 1.5 becomes "1500".
                // It is shown back with its unit as "1.5 s".
                Assert.Equal("1500", driver.Operation.InterfaceInfo.Timeout);
                Assert.Equal("1.5 s", driver.Shown("timeoutField"));
            }
        }

        [Fact]
        public void ReadStringEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("readStrRadioButton");
                driver.Type("addressField", "3");
                // A timeout given as a variable name is stored as the name itself, with no unit
                // conversion, as the "n4" expected below shows.
                driver.Type("timeoutField", "n4");
                driver.Pick("stringField", "s1");
                driver.Type("readLengthField", "64");
                driver.Pick("actuallyReadField", "n1");
                driver.Pick("terminatorField", "LF");
                driver.Type("terminatedField", "n2");

                ReadOperation op = (ReadOperation)driver.Operation;
                // Expected and actual values are set side by side in the same order, so a mismatch
                // points to the field by its position.
                Assert.Equal(new[] { "3", "n4", "s1", "64", "n1", "n2" },
                    new[] { op.InterfaceInfo.Address, op.InterfaceInfo.Timeout, op.ReadStringOutput, op.Count, op.ReadCountOutput, op.StringTerminatedOutput });
                Assert.Equal(TerminatorType.LF, op.InterfaceInfo.Terminator);
            }
        }

        [Fact]
        public void ReadValueEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("readValRadioButton");
                driver.Type("addressField", "4");
                // A whole number of seconds is also converted: 2 becomes "2000".
                driver.Type("timeoutField", "2");
                driver.Pick("valueField", "n1");
                driver.Pick("preambleField", "s1");
                driver.Pick("postambleField", "s2");
                driver.Pick("successField", "n2");
                driver.Pick("terminatorField", "CR/LF");

                ReadOperation op = (ReadOperation)driver.Operation;
                Assert.Equal(new[] { "4", "2000", "n1", "s1", "s2", "n2" },
                    new[] { op.InterfaceInfo.Address, op.InterfaceInfo.Timeout, op.ReadValueOutput, op.PrefixStringOutput, op.PostfixStringOutput, op.ValueCountOutput });
                Assert.Equal(TerminatorType.CRLF, op.InterfaceInfo.Terminator);
            }
        }

        [Fact]
        public void ReadListEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("readListRadioButton");
                driver.Type("addressField", "6");
                driver.Type("timeoutField", "0.25");
                driver.Pick("valuesField", "v1");
                driver.Type("delimiterField", ";");
                driver.Pick("readLengthField", "n3");
                driver.Pick("terminatorField", "EOI");

                ReadOperation op = (ReadOperation)driver.Operation;
                // 0.25 s is stored as "250". The delimiter typed as ; is stored in double quotes,
                // as a script string.
                Assert.Equal(new[] { "6", "250", "v1", "\";\"", "n3" },
                    new[] { op.InterfaceInfo.Address, op.InterfaceInfo.Timeout, op.ReadValuesOutput, op.Delimiter, op.ValueCountOutput });
                Assert.Equal(TerminatorType.EOI, op.InterfaceInfo.Terminator);
            }
        }

        [Fact]
        public void ReadStatusByteEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("readSTBRadioButton");
                driver.Type("addressField", "7");
                // 0.1 s is stored as "100".
                driver.Type("timeoutField", "0.1");
                driver.Pick("statusByteField", "n2");

                ReadStatusByteOperation op = (ReadStatusByteOperation)driver.Operation;
                Assert.Equal(new[] { "7", "100", "n2" }, new[] { op.InterfaceInfo.Address, op.InterfaceInfo.Timeout, op.StatusByteOutput });
            }
        }

        [Fact]
        public void WriteStringEditsEveryField()
        {
            // Starts from a read status byte, so choosing a write function is a real switch of
            // operation type. No timeout is typed here, and only the address and string are
            // checked.
            using (EditorDriver driver = new EditorDriver(new ReadStatusByteOperation()))
            {
                driver.Choose("writeStrRadioButton");
                driver.Type("addressField", "8");
                driver.Pick("terminatorField", "LF+EOI");
                driver.Type("stringField", "*RST");

                WriteOperation op = (WriteOperation)driver.Operation;
                Assert.Equal(new[] { "8", "*RST" }, new[] { op.InterfaceInfo.Address, op.WriteString });
                Assert.Equal(TerminatorType.LF_EOI, op.InterfaceInfo.Terminator);
            }
        }

        [Fact]
        public void WriteValueEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(new ReadStatusByteOperation()))
            {
                driver.Choose("writeValRadioButton");
                driver.Type("addressField", "9");
                driver.Pick("terminatorField", "CR/LF+EOI");
                driver.Type("formatField", "VOLT %f,%f");
                driver.Type("value1Field", "1.5");
                driver.Type("value2Field", "n1");
                driver.Type("value3Field", "-2");
                driver.Type("value4Field", "0.001");

                WriteOperation op = (WriteOperation)driver.Operation;
                Assert.Equal(new[] { "9", "VOLT %f,%f" }, new[] { op.InterfaceInfo.Address, op.WriteString });
                // The four values keep their order and are stored as typed. The name n1 stays a
                // name, and -2 and 0.001 keep their written form.
                Assert.Equal(new[] { "1.5", "n1", "-2", "0.001" }, op.WriteParameters);
                Assert.Equal(TerminatorType.CRLF_EOI, op.InterfaceInfo.Terminator);
            }
        }

        [Fact]
        public void QueryStringEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("queryStrRadioButton");
                driver.Type("addressField", "10");
                driver.Type("timeoutField", "3");
                driver.Type("writeStringField", "MEAS?");
                driver.Pick("writeTerminatorField", "LF");
                driver.Pick("readStringField", "s3");
                // The read length is typed as a name here, while ReadListEditsEveryField picks it
                // from the list, so both ways of entry are covered.
                driver.Type("readLengthField", "n4");
                driver.Pick("actuallyReadField", "n1");
                driver.Pick("readTerminatorField", "EOI");
                driver.Pick("terminatedField", "n2");

                QueryOperation op = (QueryOperation)driver.Operation;
                Assert.Equal(new[] { "10", "3000", "MEAS?", "s3", "n4", "n1", "n2" },
                    new[] { op.InterfaceInfo.Address, op.InterfaceInfo.Timeout, op.WriteString, op.ReadStringOutput, op.Count, op.ReadCountOutput, op.StringTerminatedOutput });
                // A query keeps separate write and read terminators, each set from its own field.
                Assert.Equal(new[] { TerminatorType.LF, TerminatorType.EOI }, new[] { op.WriteTerminator, op.ReadTerminator });
            }
        }

        [Fact]
        public void QueryValueEditsEveryField()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("queryValRadioButton");
                driver.Type("addressField", "11");
                driver.Type("timeoutField", "0.5");
                driver.Type("formatField", "SRC %d,%d");
                driver.Type("value1Field", "1");
                driver.Type("value2Field", "2");
                driver.Type("value3Field", "n2");
                driver.Type("value4Field", "4");
                driver.Pick("writeTerminatorField", "CR/LF");
                driver.Pick("valueField", "n1");
                driver.Pick("readTerminatorField", "LF+EOI");
                driver.Pick("preambleField", "s1");
                driver.Pick("postambleField", "s2");
                driver.Pick("successField", "n3");

                QueryOperation op = (QueryOperation)driver.Operation;
                Assert.Equal(new[] { "11", "500", "SRC %d,%d", "n1", "s1", "s2", "n3" },
                    new[] { op.InterfaceInfo.Address, op.InterfaceInfo.Timeout, op.WriteString, op.ReadValueOutput, op.PrefixStringOutput, op.PostfixStringOutput, op.ValueCountOutput });
                Assert.Equal(new[] { "1", "2", "n2", "4" }, op.WriteParameters);
                Assert.Equal(new[] { TerminatorType.CRLF, TerminatorType.LF_EOI }, new[] { op.WriteTerminator, op.ReadTerminator });
                // The terminator is stored as CRLF but shown with its list text "CR/LF".
                Assert.Equal("CR/LF", driver.Shown("writeTerminatorField"));
            }
        }

        [Fact]
        public void AnUndeclaredOutputIsRefusedReportedAndUndone()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("readValRadioButton");
                driver.Pick("valueField", "n1");
                // s1 is a string variable typed into the numeric value output, which is expected
                // to be refused.
                driver.Type("valueField", "s1");

                // The refusal is reported once, and its message names the property that was
                // refused.
                Assert.Contains("ReadValueOutput", Assert.Single(driver.Notified).Message);
                // The refused entry is undone both in the operation and in the field, leaving the
                // earlier n1.
                Assert.Equal("n1", ((ReadOperation)driver.Operation).ReadValueOutput);
                Assert.Equal("n1", driver.Shown("valueField"));

                driver.Type("preambleField", "s2");
                // After a refusal, the next valid entry in another field is stored as usual.
                Assert.Equal("s2", ((ReadOperation)driver.Operation).PrefixStringOutput);
            }

            // A statement whose read names a variable the script no longer declares: going back to
            // that read is refused, and so is the next entry, which brings back the accepted write.
            ReadOperation stale = new ReadOperation();
            stale.ReadStringOutput = "gone";
            using (EditorDriver driver = new EditorDriver(stale))
            {
                driver.Choose("writeStrRadioButton");
                driver.Type("addressField", "17");
                driver.Choose("readStrRadioButton");
                driver.Type("addressField", "5");

                // One report comes from choosing the stale read and one from the address entry
                // that follows. The editor is left on the write string pane with the accepted 17.
                Assert.Equal(2, driver.Notified.Count);
                Assert.IsType<WriteStringPane>(driver.Pane);
                Assert.Equal("17", driver.Shown("addressField"));
                driver.Type("addressField", "8");
                // Entries after the recovery land in the write operation, not in the refused read.
                Assert.Equal("8", ((WriteOperation)driver.Operation).InterfaceInfo.Address);
            }
        }

        [Fact]
        public void EnteringAndLeavingAFieldAsksForItsEditMenu()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                MenuStateList states = new MenuStateList();
                List<string> requests = new List<string>();
                ((IEditMenuChangeRequestReporter)driver.Editor).EditMenuChangeRequest += delegate(int[] list, IEditMenu menu)
                {
                    // Each request is recorded as its states joined by commas, followed by the
                    // name of the field control asking, so order and target can be compared in one
                    // list.
                    requests.Add(string.Join(",", list) + " " + ((Control)menu).Name);
                };
                driver.Choose("queryValRadioButton");

                // Focus moves from a number box to a free text box. Leaving the first asks for the
                // initial state before the second asks for its own.
                driver.Field<Control>("timeoutField").Controls[0].Focus();
                driver.Field<Control>("formatField").Controls[0].Focus();

                // Only the last three requests are compared, so any requests raised while opening
                // and choosing do not affect the result.
                Assert.Equal(new[]
                {
                    string.Join(",", states.MenuEditVariousBoxSelectState) + " timeoutField",
                    string.Join(",", states.MenuEditInitState) + " timeoutField",
                    string.Join(",", states.MenuEditTextBoxSelectState) + " formatField",
                }, requests.Skip(requests.Count - 3));
            }
        }

        [Fact]
        public void KeypadEntersAVariableAndUpDownStep()
        {
            using (EditorDriver driver = new EditorDriver(WriteTo(17)))
            {
                driver.Choose("readStrRadioButton");
                // The keypad enters the variable name, and the read length stores "n3" as text.
                driver.PickInKeypad("readLengthField", "n3");
                Assert.Equal("n3", ((ReadOperation)driver.Operation).Count);

                driver.Press("addressField", Keys.Up);
                driver.Press("addressField", Keys.Up);
                driver.Type("timeoutField", "0.05");
                driver.Press("timeoutField", Keys.Down);
                // Two Up presses must leave the newly chosen read's address at 2.
                Assert.Equal("2", driver.Operation.InterfaceInfo.Address);
                // 0.05 s is first stored as 50 ms. One Down press gives 49 ms, shown as "0.049 s",
                // so one step is one millisecond here.
                Assert.Equal("49", driver.Operation.InterfaceInfo.Timeout);
                Assert.Equal("0.049 s", driver.Shown("timeoutField"));
            }
        }
    }
}
