/*
 * Runs a scanner-and-keypad packing station as a set of screen modes. initial_display hides every
 * panel, stores the mode, resets the step counter and draws the chosen screen. doSerialCommand
 * then reads each scanned string according to the current mode and step. Tag and contents-label
 * scans are cut at fixed character offsets into fields, copied onto the logged-in session fields
 * in logged_ext, and sent as event log requests over the websocket client. In the confirmation and
 * error modes, a scan that matches a leader code returns the screen to an earlier mode.
 */
using AxAcroPDFLib;
using CalreTix.lib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CalreTix
{
    public partial class InnerPackingForm : Form
    {
        /// <summary>
        /// Hides all panels and the error and dialog labels first, so only the chosen mode's panel
        /// is left visible. It then stores the mode and sets step back to 1 so doSerialCommand
        /// counts scans from the start. The error modes and TAG_RECEIVE_MENU_INFO1_CLOSED do
        /// nothing beyond this common reset.
        /// </summary>
        private void initial_display(MODE mode)
        {
            pnlBodyLogin.Hide();
            pnlBodyMainMenu.Hide();
            pnlTagReceive.Hide();
            pnlInfo.Hide();
            pnlPdfContainer.Hide();
            lblError.Hide();

            lblDialogInfo.Hide();

            this.mode = mode;
            step = 1;

            switch (mode)
            {
                case MODE.LOGIN:
                    lblTitle.Text = "LOGIN";
                    lblMenuBottom.Text = "4  :  NEXT\n" +
                                         "5  :  CLEAR\n";
                    lblTableId.Text = "";
                    lblLoginId.Text = "";
                    pnlBodyLogin.Show();  
                    
                    // Later event messages are built by copying logged_ext, so it has to be filled
                    // again after login before any scan in a working mode.
                    logged_ext = null;
                    break;
                case MODE.MAIN_MENU:
                    lblTitle.Text = "MAIN MENU";
                    lblMenuBottom.Text = "5  :  LOGOUT\n";
                    pnlBodyMainMenu.Show();
                    break;
                case MODE.TAG_RECEIVE:
                    lblTitle.Text = "INNER PACKING WORK";
                    lblMenuBottom.Text = "1  :  CLEAR\n" +
                                         "5  :  MAIN MENU\n";
                    lblTagReceive.Text = "";
                    pnlTagReceive.Show();

                    // Starting a new tag clears the print counters and checkpoint_det. Until
                    // checkpoint data is set again, CHECK_POINT and INNER_PACKING show the NO
                    // CHECKPOINT DATA error.
                    isPrinted = false;
                    print_det = null;
                    checkpoint_det = null;
                    total_print = 0;
                    act_print = 0;
                    break;
                case MODE.TAG_RECEIVE_MENU_INFO1:
                    lblTitle.Text = "INNER PACKING WORK";
                    lblMenuBottom.Text = "1  :  CLEAR\n" +
                                         "5  :  MAIN MENU\n";
                    pnlTagReceive.Show();
                    // The print option shows how many labels have been printed out of the total,
                    // e.g. "1/3" when act_print is 1 and total_print is 3.
                    showInfo(string.Format("1  :  PRINT CONTENTS LABEL {0}/{1}\n" +
                                           "2  :  GO TO Q-POINT CHECK\n" +
                                           "3  :  CLOSE", act_print, total_print), mode);
                    break;
                case MODE.TAG_RECEIVE_MENU_INFO2:
                    lblTitle.Text = "INNER PACKING WORK";
                    lblMenuBottom.Text = "1  :  CLEAR\n" +
                                         "5  :  MAIN MENU\n";
                    pnlTagReceive.Show();

                    showInfo("1  :  CANCEL   & GO TO MAIN MENU\n" +
                             "2  :  PENDING  & GO TO MAIN MENU\n" +
                             "3  :  CLOSE", mode);
                    break;
                case MODE.CHECK_POINT:
                    lblTitle.Text = "Q-POINT CHECK";
                    lblMenuBottom.Text = "5  :  MAIN MENU\n";

                    pnlInfo.Show();
                    pnlPdfContainer.Show();
                    try
                    {
                        // Both PDF viewers get the same setup: no toolbar, fit to width, single
                        // page. Only the card viewer is left visible, so the first INNER_PACKING
                        // screen offers to switch to the inner method. Any error here is rethrown
                        // to the caller.
                        axMeijiCard.setShowToolbar(false);
                        axMeijiCard.setView("FitH");
                        axMeijiCard.setLayoutMode("SinglePage");
                        axMeijiCard.Show();

                        axPackingMethod.setShowToolbar(false);
                        axPackingMethod.setView("FitH");
                        axPackingMethod.setLayoutMode("SinglePage");
                        axPackingMethod.Hide();
                    }
                    catch (Exception) { throw; }

                    if (checkpoint_det == null)
                    {
                        showError("NO CHECKPOINT DATA\n1  :  CLOSE", MODE.CHECK_POINT_ERROR);
                    }
                    else
                    {
                        // Random.Next(1, 5) excludes its upper bound, so correct_choice is 1 to 4.
                        // Inserting the real checkpoint at index correct_choice - 1 among the
                        // three dummies puts it at menu number correct_choice. For example, 3
                        // gives dummy1, dummy2, chk_point, dummy3.
                        correct_choice = new Random().Next(1, 5);

                        List<string> items = new List<string>();
                        items.Add(checkpoint_det.dummy1);
                        items.Add(checkpoint_det.dummy2);
                        items.Add(checkpoint_det.dummy3);
                        items.Insert(correct_choice - 1, checkpoint_det.chk_point);

                        lblInfo.Text = string.Format("{0} / {1} Contents\n\n1 : {2}\n\n2 : {3}\n\n3 : {4}\n\n4 : {5}", act_pack, plan_pack, items[0], items[1], items[2], items[3]);
                    }
                    break;
                case MODE.INNER_PACKING:
                    lblTitle.Text = "MEIJI CARD AND INNER METHOD";
                    lblMenuBottom.Text = "5  :  MAIN MENU\n";

                    pnlInfo.Show();
                    pnlPdfContainer.Show();

                    if (checkpoint_det == null)
                    {
                        showError("NO CHECKPOINT DATA\n1  :  CLOSE", MODE.CHECK_POINT_ERROR);
                    }
                    else
                    {                        
                        // The first option's wording depends on which PDF viewer is visible right
                        // now, so it names the view the operator would switch to.
                        string data = $"1 : SWITCH TO {(axMeijiCard.Visible ? "INNER METHOD" : "MEIJI CARD")}\n\n" +
                                      "2 : NEXT PAGE\n\n" +
                                      $"1 : {pm_page_count}\n\n";
                        // Adds one block per case key in qty_buffer. Each row must contain
                        // act_pack, plan_pack, act_qty and plan_qty, or the indexer throws
                        // KeyNotFoundException. For example, key "7" with act_pack 2, plan_pack 5,
                        // act_qty 10 and plan_qty 25 shows "CASE 7 :", then "2 / 5 Contents" and
                        // "10 / 25 PCS".
                        foreach (string key in qty_buffer.Keys)
                        {
                            Dictionary<string, int> row = qty_buffer[key];
                            data += $"CASE  {key}  :\n{row["act_pack"]}  /  {row["plan_pack"]} Contents\n{row["act_qty"]}  /  {row["plan_qty"]} PCS\n\n";
                        }
                        lblInfo.Text = data;
                    }
                    
                    
                    break;
                case MODE.LOGIN_ERROR:
                    break;
                case MODE.TAG_RECEIVE_ERROR:
                    break;
                case MODE.TAG_RECEIVE_MENU_INFO1_CLOSED:
                    break;                
            } //   END   switch (mode)
        } // end method

        /// <summary>
        /// The ContainsKey guard keeps cmd as UNKNOWN for keys with no mapping, rather than relying
        /// on what TryGetValue writes on a miss.
        /// </summary>
        private NUMPAD_COMMAND convertNumpadKey(Keys key)
        {
            NUMPAD_COMMAND cmd = NUMPAD_COMMAND.UNKNOWN;
            if (keys.ContainsKey(key))
                keys.TryGetValue(key, out cmd);
            return cmd;
        } // end convertNumpadKey

        /// <summary>
        /// Cuts a contents label into fields at fixed offsets. The input must be at least 216
        /// characters long, because serial_no ends there; otherwise Substring throws. Hyphens are
        /// removed from pc_no, part_no and mtoc. Leading zeros are stripped from the numeric
        /// fields, so a case_no of "00012" becomes "12".
        /// </summary>
        private Dictionary<string, object> extractContentsLable(string data)
        {
            var doc = new Dictionary<string, object>();

            doc.Add("pc_no", data.Substring(0, 12).Trim().Replace("-", ""));
            doc.Add("part_no", data.Substring(69, 15).Trim().Replace("-", ""));
            doc.Add("part_color", data.Substring(119, 11).Trim());
            doc.Add("control_no", data.Substring(130, 15).Trim());
            doc.Add("mtoc", data.Substring(31, 23).Trim().Replace("-", ""));
            doc.Add("case_no", data.Substring(152, 5).Trim().TrimStart('0'));
            doc.Add("item_no", data.Substring(84, 5).Trim());
            doc.Add("qty_in_case", data.Substring(157, 7).Trim().TrimStart('0'));
            doc.Add("qty_in_bag", data.Substring(164, 14).Trim().TrimStart('0'));
            doc.Add("seq_no", data.Substring(178, 3).Trim().TrimStart('0'));
            doc.Add("serial_no", data.Substring(213, 3).Trim());

            return doc;
        } // end extractContentsLable

        /// <summary>
        /// Each scan is interpreted only by the current mode. Modes that count scans also use step,
        /// which initial_display resets to 1.
        /// </summary>
        public void doSerialCommand(string data)
        {
            switch (mode)
            {
                #region LOGIN
                case MODE.LOGIN:
                    switch (step)
                    {
                        case 1:
                            lblTableId.Text = data;
                            break;
                        case 2:
                            lblLoginId.Text = data;
                            break;
                    }
                    // The first scan fills the table id and the second the login id. Any later
                    // scans only keep increasing step and change nothing on screen.
                    step++; // 1:LINE, 2:LOGIN_ID
                    break;
                #endregion

                #region TAG_RECEIVE
                case MODE.TAG_RECEIVE:
                    switch (step)
                    {
                        #region STEP 1   :   BARCODE INPUT
                        case 1:
                            lblTagReceive.Text = data;

                            // The tag fields are read up to offset 138, so any scan shorter than
                            // 143 characters is rejected with the format error instead of being
                            // parsed.
                            if (data.Length >= 143)
                            {
                                part_no = data.Substring(0, 29); // เว้น ช่องว่าง 1 ตำแหน่ง
                                part_color = data.Substring(59, 11).Trim();
                                pc_no = data.Substring(70, 15).Trim();
                                // control_no and seq_itm start from the same seven characters.
                                // When offset 119 holds "PPP", control_no is replaced by the four
                                // characters at offset 134, while seq_itm keeps the original
                                // value.
                                control_no = data.Substring(85, 7).Trim(); 
                                seq_itm = data.Substring(85, 7).Trim(); //control_no

                                if (data.Substring(119, 3).Equals("PPP"))
                                {
                                    control_no = data.Substring(134, 4).Trim();
                                }


                                // If doScanner returns exactly three pieces, part_no is rebuilt as
                                // the first and second run together, a space, then the third.
                                // Either way, any remaining hyphens and outer spaces are then
                                // removed.
                                string pattern = @"([\d\w]{5})-([\d\w]{3})\s-[\d\w\-]{4,}\s+\(([\w\d\-]{4,})\).*";
                                string[] parsed_data = global::lib.Utils.doScanner(part_no, pattern);
                                if (parsed_data.Length == 3)
                                {
                                    part_no = string.Format("{0}{1} {2}", parsed_data[0], parsed_data[1], parsed_data[2]);
                                }
                                part_no = part_no.Replace("-", "").Trim();
                                pc_no = pc_no.Replace("-", "");

                                // The session fields are copied so logged_ext itself stays
                                // unchanged. If logged_ext already holds one of the keys added
                                // below, Add throws ArgumentException.
                                var event_ext = new Dictionary<String, Object>(logged_ext);
                                event_ext.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_SCAN_STEP1.ToString());
                                event_ext.Add("pc_no", pc_no);
                                event_ext.Add("part_no", part_no);
                                event_ext.Add("part_color", part_color);
                                event_ext.Add("control_no", control_no);

                                event_ext.Add("status", WsProtocol.STATUS.WORKING.ToString());
                                event_ext.Add("stage", STAGE);

                                webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, event_ext));
                            }
                            else
                            {
                                showError("QRCODE FORMAT ERROR!!\n1  :  CLOSE", MODE.TAG_RECEIVE_ERROR);
                            }

                            break;
                            #endregion
                    }
                    // step advances even after a format error. Because only step 1 is handled,
                    // later scans in TAG_RECEIVE are ignored until initial_display resets step.
                    step++;
                    break;
                #endregion

                #region TAG_RECEIVE_CANCEL_LEAD_CF
                case MODE.TAG_RECEIVE_CANCEL_LEAD_CF:
                    // Only a scan found in leaders confirms the cancel. Any other scan is ignored
                    // and the mode stays the same.
                    if (leaders.Contains(data))
                    {
                        var event_ext = new Dictionary<String, Object>(logged_ext);
                        event_ext.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_CANCEL_CONFIRM_SUCCESS.ToString());
                        event_ext.Add("pc_no", pc_no);
                        event_ext.Add("part_no", part_no);
                        event_ext.Add("part_color", part_color);
                        event_ext.Add("control_no", control_no);

                        event_ext.Add("status", WsProtocol.STATUS.CANCELED.ToString());
                        event_ext.Add("stage", STAGE);

                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, event_ext));

                        initial_display(MODE.TAG_RECEIVE); // GO TO TAGGING RECEIVE   (CANCEL)
                    }
                    break;
                #endregion

                #region TAG_RECEIVE_PENDING_LEAD_CF
                case MODE.TAG_RECEIVE_PENDING_LEAD_CF:
                    // Works like the cancel confirmation, but logs the job as pending instead of
                    // canceled before going back to tag receive.
                    if (leaders.Contains(data))
                    {
                        var event_ext = new Dictionary<String, Object>(logged_ext);
                        event_ext.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_PENDING_CONFIRM_SUCCESS.ToString());
                        event_ext.Add("pc_no", pc_no);
                        event_ext.Add("part_no", part_no);
                        event_ext.Add("part_color", part_color);
                        event_ext.Add("control_no", control_no);

                        event_ext.Add("status", WsProtocol.STATUS.PENDING.ToString());
                        event_ext.Add("stage", STAGE);

                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, event_ext));

                        initial_display(MODE.TAG_RECEIVE); // GO TO TAGGING RECEIVE   (PENDING)
                    }
                    break;
                #endregion

                #region TAG_RECEIVE_REPRINT_LEAD_CF
                case MODE.TAG_RECEIVE_REPRINT_LEAD_CF:
                    if (leaders.Contains(data))
                    {
                        // After the leader confirms, the reprint event is sent and the print menu
                        // is redrawn with the current act_print and total_print counts.
                        SendPayload(WsProtocol.EVENT.PC_INNER_PACKING_REPRINT_CONTENTS_LABEL_LEADER_CONFIRM_SUCCESS);
                        initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                    }
                    break;
                #endregion
                
                #region CHECK_POINT_INCORRECT_LEAD_CF
                case MODE.CHECK_POINT_INCORRECT_LEAD_CF:
                    if (leaders.Contains(data))
                    {
                        // Sets mode directly instead of calling initial_display, so the shuffled
                        // choices and correct_choice already on screen stay valid for the next
                        // answer.
                        lblError.Hide();
                        mode = MODE.CHECK_POINT;
                    }
                    break;
                #endregion

                #region INNER_PACKING
                case MODE.INNER_PACKING:

                    // Contents labels must be exactly 242 characters. Anything else switches to an
                    // error mode that only a leader scan can clear.
                    if (data.Length != 242)
                    {
                        showError("INVALID QRCODE DATA\nPLEASE SCAN THE LEADER CODE", MODE.INNER_PACKING_ERROR);
                    }
                    else
                    {
                        Dictionary<string, object> doc = extractContentsLable(data);

                        Dictionary<string, object> event_ext = new Dictionary<string, object>(logged_ext);
                        // The label fields and the session fields are combined by Utils.Merge
                        // before the event-specific keys are added.
                        event_ext = global::lib.Utils.Merge(doc, event_ext);
                        event_ext.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_SCAN_STEP2.ToString());
                        event_ext.Add("event_det", data);

                        event_ext.Add("status", WsProtocol.STATUS.WORKING.ToString());
                        event_ext.Add("stage", STAGE);

                        // prevent_duplicate_check is added only when this scan repeats the
                        // previous valid contents scan and a leader has just cleared the duplicate
                        // error. The flag is reset after every send, so one leader confirmation
                        // covers only the next scan.
                        if (last_contents_scan != null)
                        {
                            if (last_contents_scan.Equals(data) && isPreventDuplicateCheck)
                            {
                                event_ext.Add("prevent_duplicate_check", 1);
                            }
                        }

                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, event_ext));

                        // The last contents scan is remembered only for correctly sized labels, so
                        // a rejected scan does not affect the next duplicate comparison.
                        last_contents_scan = data;
                        isPreventDuplicateCheck = false;
                    }

                    break;
                #endregion

                #region INNER_PACKING_ERROR
                case MODE.INNER_PACKING_ERROR:
                    if (leaders.Contains(data))
                    {
                        lblError.Hide();
                        // Returns to INNER_PACKING by setting mode directly, so the info panel and
                        // the PDF viewers keep their current content.
                        mode = MODE.INNER_PACKING;
                    }
                    break;
                #endregion

                #region INNER_PACKING_ERROR_DUPLICATED
                case MODE.INNER_PACKING_ERROR_DUPLICATED:
                    if (leaders.Contains(data))
                    {
                        lblError.Hide();
                        mode = MODE.INNER_PACKING;
                        // This makes the next scan of the same label carry
                        // prevent_duplicate_check, while scans of a different label are sent as
                        // usual.
                        isPreventDuplicateCheck = true;
                    }
                    break;
                #endregion

                #region REWORK_CONFIRM_LEAD_CF
                case MODE.REWORK_CONFIRM_LEAD_CF:
                    if (leaders.Contains(data))
                    {
                        // Going through initial_display redraws the checkpoint screen with a newly
                        // shuffled choice order.
                        initial_display(MODE.CHECK_POINT);   // GO TO REWORK CHECKPOINT  (PENDING)
                    }
                    break;
                #endregion

                #region UNUSED
                // Scans arriving in these modes are ignored, and neither mode nor step changes.
                case MODE.TAG_RECEIVE_PRINT_ERROR:
                    break;
                case MODE.CHECK_POINT:
                    break;
                case MODE.CHECK_POINT_ERROR:
                    break;
                case MODE.CHECK_POINT_OK:
                    break;
                case MODE.INNER_PACKING_FINISHED:
                    break;
                case MODE.REWORK_CONFIRM:
                    break;
                    #endregion
            }

        }
    }
}
