/*
 * Sends the queued labels in print_det to a label printer over a socket and, when the printer
 * replies OK, counts them as printed and logs their ids as an event over the web socket.
 * SendPayload builds one text payload from the ini's LPC section and stores the event for the
 * reply handler to read. showError and showInfo each show one dialog label, hide the other and set
 * the form's mode.
 */
using CalreTix.lib;
using lib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using static CalreTix.lib.WsProtocol;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Newtonsoft.Json;
using System.Net.WebSockets;

namespace CalreTix
{
    public partial class InnerPackingForm : Form
    {
        void SendPayload(EVENT evt)
        {
            // Kept in a field because SocketClient_OnReceive reads it when logging the print.
            this.evt = evt;
            string payload = "";
            print_count = 0;
            foreach (var print_sch in print_det) {
                // Labels whose lbl_sub_dist is "HVN" use the preset name with "-HVN" appended; all
                // others use the preset unchanged.
                string type = print_sch.lbl_sub_dist == "HVN" ? "-HVN" : "";
                // Each label adds a block "PST <preset><suffix>\n<payload>\n", so two labels give
                // two blocks in print_det order.
                payload = String.Format("{0}PST {1}{2}\n{3}\n", payload, ini.Read("PRESET", "LPC"), type, print_sch.payload);
                print_count++;
            }
            AsyncSocketClient ascli = new AsyncSocketClient();
            ascli.OnReceive += new AsyncSocketClient.Receive(SocketClient_OnReceive);
            try
            {
                // An unparsable port also throws inside this try and ends in the print error.
                ascli.Connect(ini.Read("HOST", "LPC"), int.Parse(ini.Read("PORT", "LPC")), payload + "\n\n\n");
            }
            catch
            {

                showError("PRINT ERROR\n1  :  CLOSE", MODE.TAG_RECEIVE_PRINT_ERROR);
            }

            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
        }

        private void SocketClient_OnReceive(string content)
        {
            if (content.Equals("OK"))
            {
                // Only an exact "OK" reply adds the count from the last send; any other reply
                // leaves act_print unchanged.
                act_print += print_count;
                initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                List<string> print_det_ids = new List<string>();
                foreach (var print_sch in print_det)
                {
                    print_det_ids.Add(print_sch.id);
                }

                // Copies logged_ext so the keys added below stay out of the shared dictionary; Add
                // throws if it already holds one of them.
                Dictionary<string, dynamic> payload_add = new Dictionary<string, dynamic>(logged_ext);
                payload_add.Add("event", evt.ToString());
                payload_add.Add("schedule_id", schedule_det[0]["id"]);
                payload_add.Add("labels", print_det_ids.ToArray());
                payload_add.Add("status", STATUS.WORKING.ToString());
                payload_add.Add("stage", STAGE);
                webSocketClient.Send(
                    WsProtocol.encapsulation(
                        WsProtocol.COMMAND.EVENT_LOG_REQUEST,
                        payload_add
                    ));
            }
            else
            {
                showError("PRINT ERROR\n1  :  CLOSE", MODE.TAG_RECEIVE_PRINT_ERROR);
            }
        }
        void showError(String msg, MODE mode) {
            this.mode = mode;
            lblError.Text = msg;
            // Centres the label horizontally on the form.
            lblError.Left = (this.Width - lblError.Width) / 2;
            lblError.Show();
            lblDialogInfo.Hide();

            lblError.BringToFront();
        }
        void showInfo(String msg, MODE mode) {
            this.mode = mode;
            lblDialogInfo.Text = msg;
            lblDialogInfo.Left = (this.Width - lblDialogInfo.Width) / 2;
            lblDialogInfo.Show();
            lblError.Hide();

            lblDialogInfo.BringToFront();
        }
    }
}
