// The host's part of the GPIB I/O setup editor: builds a GPIB statement, asks the plug-in's
// provider for an editor of it, shows the editor in a window and prints what the editor does.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.GpibInterface.Operation;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Scripting.Operation;

namespace GpibIOSetupExample
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs the window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            WriteOperation first = new WriteOperation();
            // AddressByVal stores the number as the text "17" in Address.
            first.InterfaceInfo.AddressByVal = 17;
            first.WriteString = "*RST";
            // The arrays are the declared numeric, string and vector variables and the functions;
            // the statement keeps its own copy of first, so later changes to first do not reach
            // it.
            GpibStatement statement = new GpibStatement(
                new[] { "count", "status", "voltage", "done" },
                new[] { "reply", "header", "trailer" },
                new[] { "readings" },
                new[] { "ABS", "SQRT", "LOG" },
                first);
            // Raised only after the statement's check passes, so a refused entry prints nothing
            // here.
            statement.OperationAccepted += delegate { Console.WriteLine("accepted " + Describe(statement.Operation)); };

            IObjectGuiMediatorProvider provider = new GpibIOSetupEditorProvider();
            // When the provider declines the statement, the program ends without showing a window.
            if (!provider.Test(statement))
            {
                return;
            }
            IObjectGuiMediator editor = provider.Create(statement);

            Form window = new Form();
            window.Text = "GPIB I/O Setup";
            ((IMessaging)editor).SetMessenger(new MessageDialog(window));
            ((IStatementChangeReporter)editor).StatementChanged += delegate
            {
                Console.WriteLine("statement changed: " + statement.Operation.GetType().Name);
            };
            ((IEditMenuChangeRequestReporter)editor).EditMenuChangeRequest += delegate(int[] list, IEditMenu menu)
            {
                Console.WriteLine("edit menu [" + string.Join(",", list) + "] for " + ((Control)menu).Name);
            };

            // The window takes the editor's size before docking lets the editor follow the window.
            window.ClientSize = editor.Gui.Size;
            editor.Gui.Dock = DockStyle.Fill;
            window.Controls.Add(editor.Gui);
            Application.Run(window);
        }

        /// <summary>
        /// The object's type and its public properties with their values.
        /// </summary>
        private static string Describe(object target)
        {
            return target.GetType().Name + " {" + string.Join(", ",
                target.GetType().GetProperties().Select(p => p.Name + "=" + Show(p, target))) + "}";
        }

        private static string Show(PropertyInfo property, object target)
        {
            object value;
            try
            {
                // A ByVal getter throws on non-integer text, which reflection wraps, so Address
                // "addr" shows AddressByVal as "(Address is not a number: addr)".
                value = property.GetValue(target, null);
            }
            catch (TargetInvocationException e)
            {
                return "(" + e.InnerException.Message + ")";
            }
            // The nested bus settings print as their own braces, such as Address="17".
            if (value is GpibInterfaceInfo)
            {
                return Describe(value);
            }
            if (value is IList)
            {
                // List items are quoted, as in ["a", "b"].
                return "[" + string.Join(", ", ((IList)value).Cast<object>().Select(v => "\"" + v + "\"")) + "]";
            }
            return value is string ? "\"" + value + "\"" : value.ToString();
        }
    }
}
