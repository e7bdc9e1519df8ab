/*
 * Handles event-log replies from the WebSocket for the inner packing screen, choosing an action by
 * the reply's event name. A successful first scan resets the per-job counters, stores the schedule
 * rows, logs the STEP1 success, adds up plan and actual quantities per case into qty_buffer,
 * counts labels and shows the menu. The server's reply to that log leads to a checkpoint request,
 * and the checkpoint reply stores its rows and loads the PDF. A successful second scan logs the
 * scan, adds one pack to the case and overall totals, and shows the finish message once actual
 * quantity reaches plan. Failed scans show errors in modes chosen by the event.
 */
using System;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using CalreTix.lib;
using AxAcroPDFLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalreTix
{
    public partial class InnerPackingForm : Form
    {
        /// <summary>
        /// Runs on the UI thread and is awaited by the receive handler, so an exception it throws
        /// reaches that handler's catch; replies are handled in whatever order they arrive.
        /// </summary>
        private async Task ProcessEventLogAck(dynamic json)
        {
            // A reply without ext has no event name, so it is ignored.
            if (json.ext == null)
            {
                return;
            }
            // Event names not listed here pass through the switch with no action.
            switch (json.ext["event"] as string)
            {
                // SCAN STEP1 : FAILED
                case "PC_INNER_PACKING_SCAN_STEP1_FAILED":
                    showError("NO SCHEDULE\n1  :  CLOSE", MODE.TAG_RECEIVE_ERROR);
                    break;
                // SCAN STEP1 : SUCCESS
                case "PC_INNER_PACKING_SCAN_STEP1_SUCCESS":
                    {
                        // Counters are reset before the empty check, so a scan that is turned away
                        // still clears state left from the previous schedule.
                        plan_qty = 0;
                        act_qty = 0;
                        plan_pack = 0;
                        act_pack = 0;
                        print_det = null;
                        total_print = 0;
                        act_print = 0;
                        checkpoint_det = null;
                        step = 0;
                        print_count = 0;
                        correct_choice = 0;
                        pm_page_count = 0;
                        // An empty schedule list gets the same message and mode as a STEP1
                        // failure.
                        if (json.ext.event_det.Count == 0)
                        {
                            showError("NO SCHEDULE\n1  :  CLOSE", MODE.TAG_RECEIVE_ERROR);
                            return;
                        }
                        // qty_buffer is keyed by case_no, and Add throws if two schedule rows
                        // share a case_no.
                        qty_buffer = new Dictionary<string, Dictionary<string, int>>();
                        bool isCompleted = true;
                        schedule_det = json.ext.event_det;
                        // Copying logged_ext leaves the shared base fields unchanged while this
                        // request adds its own keys; Add throws if logged_ext already holds one of
                        // them.
                        Dictionary<string, dynamic> ext = new Dictionary<string, dynamic>(logged_ext);
                        ext.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_SCAN_STEP1_SUCCESS.ToString());
                        // Only the first schedule row's identifiers go into the log.
                        ext.Add("part_no", schedule_det[0]["part_no"]);
                        ext.Add("part_color", schedule_det[0]["part_color"]);
                        ext.Add("pc_no", schedule_det[0]["pc_no"]);
                        ext.Add("control_no", schedule_det[0]["control_no"]);
                        ext.Add("status", WsProtocol.STATUS.WORKING.ToString());
                        ext.Add("stage", STAGE);
                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, ext));

                        foreach (var sch in schedule_det)
                        {
                            if (sch.stage == "STAGING" && sch.status == "STAGED"
                                || sch.stage == STAGE && sch.status == "WORKING"
                                || sch.stage == STAGE && sch.status == "CANCELED")
                            {
                                isCompleted = false;
                                break;
                            }
                        }

                        // GET PLAN & ACT QTY BY SCHEDULE
                        foreach (var schedule in schedule_det)
                        {
                            // Quantities arrive as strings, so int.Parse throws on non-numeric
                            // text, and a bag_qty_in_packing of "0" causes a divide by zero. Packs
                            // use integer division: a plan of 250 with 100 per pack gives 2 packs,
                            // and the partial 50 is dropped.
                            int qty_per_pack = int.Parse(schedule.bag_qty_in_packing);
                            plan_qty += int.Parse(schedule.inner_plan_qty);
                            plan_pack += int.Parse(schedule.inner_plan_qty) / qty_per_pack;
                            act_qty += int.Parse(schedule.inner_act_qty);
                            act_pack += int.Parse(schedule.inner_act_qty) / qty_per_pack;
                            Dictionary<string, int> q_map = new Dictionary<string, int>();
                            q_map.Add("plan_qty", int.Parse(schedule.inner_plan_qty));
                            q_map.Add("plan_pack", int.Parse(schedule.inner_plan_qty) / qty_per_pack);
                            q_map.Add("act_qty", int.Parse(schedule.inner_act_qty));
                            q_map.Add("act_pack", int.Parse(schedule.inner_act_qty) / qty_per_pack);
                            qty_buffer.Add(schedule.case_no, q_map);
                        }
                        // Completion is judged on totals across all rows, for example plan 300 and
                        // act 300 counts as complete and shows the error.
                        isCompleted = act_qty >= plan_qty;
                        if (isCompleted)
                        {
                            showError("PACKING HAS ALREADY BEEN COMPLETED\n1  :  CLOSE", MODE.TAG_RECEIVE_ERROR);
                            return;
                        }

                        // GET PRINT INFO
                        print_det = json.ext.print_det;
                        // GET TOTAL PRINT COUNT
                        foreach (var print_sch in print_det)
                        {
                            // A print row counts as one label, to print when its plan quantity
                            // is not "0" and printed when its actual quantity is not "0", as
                            // SendPayload sends each row once.
                            total_print += print_sch.action_plan_qty != "0" ? 1 : 0;
                            act_print += print_sch.action_act_qty != "0" ? 1 : 0;
                        }
                        // If no row needs a label, both counts are 0, so isPrinted is true.
                        isPrinted = total_print == act_print;

                        initial_display(MODE.TAG_RECEIVE_MENU_INFO1);
                    }
                    break;
                // This reply echoes the STEP1 log, so schedule_det must already hold the rows
                // stored by STEP1 success; the checkpoint request is sent only after the log is
                // acknowledged.
                case "PC_INNER_PACKING_SCAN_STEP1_SUCCESS_ACK":
                    {
                        Dictionary<string, dynamic> ext = new Dictionary<string, dynamic>(logged_ext);
                        ext.Add("event", WsProtocol.EVENT.PC_INNER_PACKING_CHECKPOINT.ToString());
                        ext.Add("part_no", schedule_det[0]["part_no"]);
                        ext.Add("part_color", schedule_det[0]["part_color"]);
                        ext.Add("model_no", schedule_det[0]["model_no"]);
                        ext.Add("status", WsProtocol.STATUS.WORKING.ToString());
                        ext.Add("stage", STAGE);
                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, ext));
                    }
                    break;
                case "PC_INNER_PACKING_CHECKPOINT":
                    // The checkpoint rows are stored before LoadPdf is awaited.
                    checkpoint_det = json.ext.event_det;
                    await LoadPdf();
                    break;
                case "WB_CHECKPOINT_DATA_NOT_FOUND":
                    // A missing checkpoint clears any rows kept from an earlier reply.
                    checkpoint_det = null;
                    break;
                case "PC_INNER_PACKING_SCAN_STEP2_FAILED":
                    // A non-null event_det holds a server message shown above the prompt, and a
                    // null one is treated as a label that was already scanned.
                    if (json.ext.event_det != null)
                    {
                        showError(json.ext.event_det + "\nPLEASE SCAN THE LEADER CODE", MODE.INNER_PACKING_ERROR);
                    }
                    else
                    {
                        showError("THIS LABEL HAS ALREADY BEEN SCANNED\nPLEASE SCAN THE LEADER CODE", MODE.INNER_PACKING_ERROR_DUPLICATED);
                    }
                    break;
                case "PC_INNER_PACKING_SCAN_STEP2_SUCCESS":
                    {
                        Dictionary<string, dynamic> ext = new Dictionary<string, dynamic>(logged_ext);
                        ext.Add("event", json.ext["event"]);
                        // Each successful scan logs one pack, reporting the schedule's per-pack
                        // bag quantity as inner_act_qty.
                        ext.Add("inner_act_qty", json.ext.event_det.bag_qty_in_packing);
                        ext.Add("schedule_id", json.ext.event_det.id);
                        ext.Add("event_det", last_contents_scan);
                        ext.Add("status", WsProtocol.STATUS.WORKING.ToString());
                        ext.Add("stage", STAGE);
                        webSocketClient.Send(WsProtocol.encapsulation(WsProtocol.COMMAND.EVENT_LOG_REQUEST, ext));

                        // UPDATE QTY BUFFER
                        qty_buffer[json.ext.event_det.case_no]["act_qty"] += int.Parse(json.ext.event_det.bag_qty_in_packing);
                        qty_buffer[json.ext.event_det.case_no]["act_pack"]++;

                        act_qty += int.Parse(json.ext.event_det.bag_qty_in_packing);
                        act_pack++;

                        // The display refreshes before the finish check, so the final counts are
                        // on screen under the finish message.
                        initial_display(MODE.INNER_PACKING);
                        // Completion is judged by quantity, as in STEP1.
                        if (act_qty >= plan_qty)
                        {
                            showInfo("PACKING IS FINISHED\nPRESS 1 TO FINISH THIS WORK.", MODE.INNER_PACKING_FINISHED);
                            return;
                        }
                    }
                    break;
            }
        }
    }
}
