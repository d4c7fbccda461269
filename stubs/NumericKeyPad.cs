// Stand-in for the host program's numeric keypad (Agilent.B1500.GuiModels): opened for a numeric
// field, it lists the script's function and variable names, asked for at that moment, and enters
// the picked name in the field as a typed entry.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    public class NumericKeyPad
    {
        public delegate string[] FunctionsQuery();
        public delegate string[] VariablesQuery();

        private FunctionsQuery functionsQuery;
        private VariablesQuery variablesQuery;

        public void SetFunctionsQuery(FunctionsQuery query)
        {
            functionsQuery = query;
        }

        public void SetVariablesQuery(VariablesQuery query)
        {
            variablesQuery = query;
        }

        /// <summary>
        /// Shows the keypad window for the field: a list of names and an Enter button. A double
        /// click on a name, or Enter, enters the selected name in the field and closes the window.
        /// </summary>
        internal void Open(TextFieldBase field)
        {
            string[] functions = functionsQuery == null ? new string[0] : functionsQuery();
            string[] variables = variablesQuery == null ? new string[0] : variablesQuery();

            Form form = new Form();
            form.Name = "NumericKeyPad";
            form.Text = "Keypad";
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.ClientSize = new Size(200, 240);

            ListBox names = new ListBox();
            names.Name = "names";
            names.Dock = DockStyle.Fill;
            names.Items.AddRange(variables.Concat(functions).ToArray());

            Button enter = new Button();
            enter.Name = "enter";
            enter.Text = "Enter";
            enter.Dock = DockStyle.Bottom;

            EventHandler pick = delegate
            {
                if (names.SelectedItem != null)
                {
                    form.Close();
                    field.TakeEntry((string)names.SelectedItem);
                }
            };
            enter.Click += pick;
            names.DoubleClick += pick;
            form.AcceptButton = enter;
            form.Controls.Add(names);
            form.Controls.Add(enter);
            form.Show(field.FindForm());
        }
    }
}
