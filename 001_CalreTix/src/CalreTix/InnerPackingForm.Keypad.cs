/*
 * Turns numeric keypad presses into screen changes and server messages for a packing-station form,
 * treating the shared `mode` field as a state machine. `doKeypadCommand` drops keys not found in
 * `keys`, maps each remaining key to a numpad command, and acts according to the current mode. It
 * either redraws through `initial_display`, shows a message through `showError` that also carries
 * the next mode, or sends a request over `webSocketClient`. The client is created on the login
 * screen and used later by the main menu and check point branches. `Dispose` releases the designer
 * `components` container before the base form cleans up.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using CalreTix.lib;

namespace CalreTix
{
    public partial class InnerPackingForm : Form
    {
        /// <summary>
        /// Handles one key press. Any mode and command pair not listed below leaves the state and
        /// screen unchanged, so unlisted keys are silently ignored in every mode.
        /// </summary>
        public void doKeypadCommand(Keys key)
        {
            // Keys missing from `keys` return before `mode` is read, so they can never trigger a
            // transition.
            if (!keys.ContainsKey(key)) return;

            switch (mode)
            {
                case MODE.LOGIN:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD4:
                            // Each press builds a new client for `url` and subscribes
                            // `WebSocketClient_OnReceive` on that instance only; the mode stays
                            // LOGIN here.
                            webSocketClient = new AsyncWebSocketClient(url);
                            webSocketClient.OnReceive += WebSocketClient_OnReceive;
                            break;
                        case NUMPAD_COMMAND.NUMPAD5:
                            // Redraws whatever the current mode is, which in this branch is the
                            // login screen.
                            initial_display(mode);
                            break;
                    }
                    break;

                case MODE.MAIN_MENU:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE);
                            break;
                        case NUMPAD_COMMAND.NUMPAD5:
                            // Sends the unregister request with the logged-in extension data
                            // before switching back to the login screen.
                            webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.UNREGISTER_REQUEST, logged_ext));
                            initial_display(MODE.LOGIN);
                            break;
                    }
                    break;

                case MODE.TAG_RECEIVE:
                    switch (convertNumpadKey(key))
                    {
                        // Re-entering TAG_RECEIVE resets the receive screen for the next tag.
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE);
                            break;
                        case NUMPAD_COMMAND.NUMPAD5:
                            initial_display(MODE.MAIN_MENU);
                            break;
                    }
                    break;

                // This error screen accepts only NUMPAD1, which returns to tag receiving.
                case MODE.TAG_RECEIVE_ERROR:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE);
                            break;
                    }
                    break;

                case MODE.TAG_RECEIVE_MENU_INFO1:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            // A null `print_det` means there is nothing to print. Otherwise the
                            // print counters decide the outcome: with act_print 3 and total_print
                            // 3, `isPrinted` is true and the reprint prompt appears; with
                            // act_print 2, the success event is sent and the menu is redrawn.
                            if (print_det == null)
                            {
                                showError("PRINT ERROR\n1  :  CLOSE", MODE.TAG_RECEIVE_PRINT_ERROR);
                            }
                            else
                            {
                                isPrinted = act_print >= total_print;

                                if (isPrinted)
                                {
                                    showError("CONTENT LABELS ARE ALREADY PRINTED\nPLEASE SCAN THE LEADER CODE TO REPRINT?\n1  :  CLOSE", MODE.TAG_RECEIVE_REPRINT_LEAD_CF);
                                }
                                else
                                {
                                    SendPayload(WsProtocol.EVENT.PC_INNER_PACKING_PRINT_CONTENTS_LABEL_SUCCESS);
                                    initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                                }
                            }
                            break;

                        case NUMPAD_COMMAND.NUMPAD2:
                            // Only the first schedule entry's status is checked. "CANCELED"
                            // diverts to the rework confirmation instead of the check point.
                            if (schedule_det[0]["status"] == "CANCELED")
                            {
                                showError("IT HAS BEEN CANCELED\nDO YOU WANT TO RESTART?\n1  :  YES    2  :  NO", MODE.REWORK_CONFIRM);
                            }
                            else
                            {
                                initial_display(MODE.CHECK_POINT);
                            }
                            break;

                        case NUMPAD_COMMAND.NUMPAD3:
                            // NUMPAD3 only hides the dialog label and sets the mode directly,
                            // without `initial_display`. The screen behind stays as it is, and
                            // later keys are read under TAG_RECEIVE_MENU_INFO1_CLOSED.
                            lblDialogInfo.Hide();
                            mode = MODE.TAG_RECEIVE_MENU_INFO1_CLOSED;
                            break;
                    }
                    break;

                // Both modes are closed with NUMPAD1, which returns to the first info menu.
                case MODE.TAG_RECEIVE_PRINT_ERROR:
                case MODE.TAG_RECEIVE_REPRINT_LEAD_CF:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                            break;
                    }
                    break;

                case MODE.TAG_RECEIVE_MENU_INFO1_CLOSED:
                    switch (convertNumpadKey(key))
                    {
                        // With the dialog closed, NUMPAD1 starts a new tag and NUMPAD5 opens the
                        // second menu.
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE);
                            break;
                        case NUMPAD_COMMAND.NUMPAD5:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO2);
                            break;
                    }
                    break;

                case MODE.TAG_RECEIVE_MENU_INFO2:
                    switch (convertNumpadKey(key))
                    {
                        // NUMPAD1 and NUMPAD2 show the same text but leave different follow-up
                        // modes, cancel or pending, for later handling.
                        case NUMPAD_COMMAND.NUMPAD1:
                            showError("GO TO MAIN MENU\nPLEASE SCAN THE LEADER CODE\n1  :  CLEAR    2  :  CLOSE", MODE.TAG_RECEIVE_CANCEL_LEAD_CF);
                            break;
                        case NUMPAD_COMMAND.NUMPAD2:
                            showError("GO TO MAIN MENU\nPLEASE SCAN THE LEADER CODE\n1  :  CLEAR    2  :  CLOSE", MODE.TAG_RECEIVE_PENDING_LEAD_CF);
                            break;
                        case NUMPAD_COMMAND.NUMPAD3:
                            initial_display(MODE.MAIN_MENU);
                            break;
                    }
                    break;

                case MODE.CHECK_POINT:
                    switch (convertNumpadKey(key))
                    {
                        // NUMPAD5 backs out of the check point. Every other command is treated as
                        // an answer.
                        case NUMPAD_COMMAND.NUMPAD5:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                            break;

                        default:
                            // An answer is correct only when the key's number equals
                            // `correct_choice` (1 to 4). For example, with `correct_choice` 3,
                            // NUMPAD3 passes and NUMPAD2 fails. A value outside 1 to 4 makes every
                            // answer wrong.
                            if ((correct_choice == 1 && convertNumpadKey(key) == NUMPAD_COMMAND.NUMPAD1) ||
                                (correct_choice == 2 && convertNumpadKey(key) == NUMPAD_COMMAND.NUMPAD2) ||
                                (correct_choice == 3 && convertNumpadKey(key) == NUMPAD_COMMAND.NUMPAD3) ||
                                (correct_choice == 4 && convertNumpadKey(key) == NUMPAD_COMMAND.NUMPAD4))
                            {
                                // The screen switches to inner packing before the event log
                                // request is sent.
                                initial_display(MODE.INNER_PACKING);

                                // Copies `logged_ext` so the added fields go only into this
                                // request. `Add` throws if `logged_ext` already holds any of the
                                // keys added below.
                                Dictionary<string, object> dict = new Dictionary<string, object>(logged_ext);

                                dict.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_CHECKPOINT_SUCCESS.ToString());
                                dict.Add("pc_no", pc_no);
                                dict.Add("part_no", part_no);
                                dict.Add("part_color", part_color);
                                dict.Add("control_no", control_no);
                                dict.Add("status", WsProtocol.STATUS.WORKING.ToString());
                                dict.Add("stage", STAGE);

                                // Logs the check point success with status WORKING and the form's
                                // stage.
                                webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, dict));
                            }
                            else
                            {
                                // A wrong answer needs the leader code, and the mode moves to
                                // CHECK_POINT_INCORRECT_LEAD_CF.
                                showError("WRONG Q-POINT\nPLEASE SCAN THE LEADER CODE\n1  :  CLEAR", MODE.CHECK_POINT_INCORRECT_LEAD_CF);
                            }
                            break;
                    }
                    break;

                case MODE.CHECK_POINT_ERROR:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                            break;
                    }
                    break;

                case MODE.INNER_PACKING:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            // Both viewers are flipped together, so if they start in opposite
                            // states, exactly one of them is visible after each press.
                            axPackingMethod.Visible = !axPackingMethod.Visible;
                            axMeijiCard.Visible = !axMeijiCard.Visible;

                            initial_display(MODE.INNER_PACKING);
                            break;

                        case NUMPAD_COMMAND.NUMPAD2:
                            if (axPackingMethod.Visible)
                            {
                                // Pages are 1-based and wrap around. With `pm_page_count` 3, page
                                // 3 becomes (3 % 3) + 1 = 1, and page 1 becomes 2. Pages turn only
                                // while the packing method view is visible.
                                current_page = (current_page % pm_page_count) + 1;

                                axPackingMethod.setCurrentPage(current_page);
                            }
                            break;

                        case NUMPAD_COMMAND.NUMPAD5:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                            break;
                    }
                    break;
                    
                case MODE.LOGIN_ERROR:
                    switch (convertNumpadKey(key))
                    {
                        // NUMPAD1 clears the login error and returns to the login screen.
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.LOGIN);
                            break;
                    }
                    break;

                case MODE.REWORK_CONFIRM:
                    switch (convertNumpadKey(key))
                    {
                        // Confirming rework asks for the leader code; NUMPAD2 declines and returns
                        // to the first info menu.
                        case NUMPAD_COMMAND.NUMPAD1:
                            showError("RE-WORK\nPLEASE SCAN THE LEADER CODE\n1  :  CLOSE", MODE.REWORK_CONFIRM_LEAD_CF);
                            break;

                        case NUMPAD_COMMAND.NUMPAD2:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                            break;
                    }
                    break;

                case MODE.REWORK_CONFIRM_LEAD_CF:
                    switch (convertNumpadKey(key))
                    {
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                            break;
                    }
                    break;

                case MODE.INNER_PACKING_FINISHED:
                    switch (convertNumpadKey(key))
                    {
                        // After packing finishes, NUMPAD1 starts receiving the next tag.
                        case NUMPAD_COMMAND.NUMPAD1:
                            initial_display(MODE.TAG_RECEIVE);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows the designer pattern: `components` is disposed only on an explicit dispose when
        /// it exists, and the base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
