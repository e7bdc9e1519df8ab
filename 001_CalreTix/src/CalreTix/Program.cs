using lib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CalreTix
{
    static class Program
    {
        /// <summary>
        /// The station's keypad: NumPad1 to NumPad5 give NUMPAD1 to NUMPAD5.
        /// </summary>
        internal static Dictionary<Keys, NUMPAD_COMMAND> Keypad()
        {
            return new Dictionary<Keys, NUMPAD_COMMAND>
            {
                { Keys.NumPad1, NUMPAD_COMMAND.NUMPAD1 },
                { Keys.NumPad2, NUMPAD_COMMAND.NUMPAD2 },
                { Keys.NumPad3, NUMPAD_COMMAND.NUMPAD3 },
                { Keys.NumPad4, NUMPAD_COMMAND.NUMPAD4 },
                { Keys.NumPad5, NUMPAD_COMMAND.NUMPAD5 },
            };
        }

        /// <summary>
        /// Starts the station: the keypad's keys 1 to 5 reach doKeypadCommand, and the scanner,
        /// which types like a keyboard, hands each line it ends with Enter to doSerialCommand;
        /// its spaces are taken in KeyDown, before a label's mnemonic can take them.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            IniFile ini = new IniFile(Path.Combine(Application.StartupPath, "CalreTix.ini"));
            Dictionary<Keys, NUMPAD_COMMAND> keys = Keypad();
            InnerPackingForm form = new InnerPackingForm(ini.Read("URL"), keys, ini, Assembly.GetExecutingAssembly().GetName().Version.ToString());

            StringBuilder scan = new StringBuilder();
            form.KeyPreview = true;
            form.KeyDown += (sender, e) =>
            {
                if (keys.ContainsKey(e.KeyCode))
                {
                    e.SuppressKeyPress = true;
                    form.doKeypadCommand(e.KeyCode);
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    string line = scan.ToString();
                    scan.Clear();
                    form.doSerialCommand(line);
                }
                else if (e.KeyCode == Keys.Space)
                {
                    e.SuppressKeyPress = true;
                    scan.Append(' ');
                }
            };
            form.KeyPress += (sender, e) =>
            {
                if (!char.IsControl(e.KeyChar))
                {
                    scan.Append(e.KeyChar);
                }
            };
            form.FormClosed += (sender, e) => form.InnerPackingForm_OnClosed();
            Application.Run(form);
        }
    }
}
