/*
 * Parses each text message from the WebSocket as JSON and acts on its cmd field. A HELLO builds
 * logged_ext from the login and table labels and sends a registration request. REGISTER_ACK reuses
 * that same dictionary to request the user's leaders. REGISTER_FAILED shows an error and clears
 * logged_ext. Any exception is caught, and only its stack trace is written to the console.
 */
using CalreTix.lib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace CalreTix
{
    public partial class InnerPackingForm : Form
    {
        private async void WebSocketClient_OnReceive(string content)
        {
            try
            {
                JavaScriptSerializer json_serializer = new JavaScriptSerializer();
                // The dynamic converter lets cmd, ext, error and id be read as members on the
                // parsed object.
                json_serializer.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });
                dynamic json_object = json_serializer.Deserialize(content, typeof(object));

                // Commands not listed below are ignored.
                switch (json_object.cmd)
                {
                    case "HELLO":

                        // A new dictionary replaces any earlier one, so registration uses the
                        // current label values.
                        logged_ext = new Dictionary<string, Object>();
                        logged_ext.Add("user_id", lblLoginId.Text);
                        logged_ext.Add("device_id", lblTableId.Text);
                        logged_ext.Add("device_type", DEVICE_TYPE);

                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.REGISTER_REQUEST, logged_ext));

                        break;

                    case "REGISTER_ACK":

                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.GET_USER_LEADER_REQUEST, logged_ext));
                        // Only a form still in login mode moves to the main menu.
                        if (mode == MODE.LOGIN)
                        {
                            initial_display(MODE.MAIN_MENU);
                        }

                        break;

                    case "GET_USER_LEADER_ACK":

                        // leaders is replaced only when the reply lists at least one leader, so an
                        // empty reply keeps the previous list.
                        if (json_object.ext.Count > 0)
                        {
                            leaders = new List<string>();

                            foreach (var leader in json_object.ext)
                            {
                                leaders.Add(leader.id);
                            }
                        }

                        break;

                    case "REGISTER_FAILED":

                        // The server's error text decides which message is shown.
                        if(((string)json_object.ext.error).Contains("Consistent user"))
                        {
                        showError("THE USER IS ALREADY IN USE\n1  :  CLOSE",MODE.LOGIN_ERROR);
                        }
                        else
                        {
                            showError("THERE IS NO USER INFORMATION\n1  :  CLOSE", MODE.LOGIN_ERROR);
                        }
                        mode = MODE.LOGIN_ERROR;
                        // Once cleared, logged_ext is rebuilt only by a later HELLO.
                        logged_ext = null;

                        break;

                    case "UNREGISTER_ACK":

                        webSocketClient.Close();


                        break;

                    case "EVENT_LOG_ACK":
                        // Awaiting here keeps exceptions from ProcessEventLogAck inside this try.
                        await ProcessEventLogAck(json_object);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
        }
    }
}
