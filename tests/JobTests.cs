/*
 * Drives the station's form end to end, with one Station per test. Each test scans text into the
 * form, presses numpad keys, and then checks titles, dialogs, PDF viewers, written files and the
 * stub server's output log. ReceiveTag and OpenInnerPacking build the shared path from login
 * through tag receipt and the Q-point check, with Choice reading the right Q-point key off the
 * screen. Asynchronous outcomes are awaited with WaitFor and WaitForDialog. One test installs its
 * own SynchronizationContext to catch exceptions escaping the receive handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job of the station, driven as Program drives the form, against stubs/server.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Choice looks for this text right after a single digit and " : " on the Q-point screen.
        /// </summary>
        private const string CheckPoint = "SEAL THE BAG TWICE";

        /// <summary>
        /// The key of the choice on the Q-point screen that holds the checkpoint.
        /// </summary>
        private static int Choice(Station station)
        {
            // Takes the digit in front of " : " and the checkpoint text, so a line "3 : SEAL THE
            // BAG TWICE" gives 3. If the text is not shown, the group is empty and int.Parse
            // throws FormatException.
            return int.Parse(Regex.Match(station.Text("lblInfo"), @"(\d) : " + CheckPoint).Groups[1].Value);
        }

        /// <summary>
        /// Logs in and receives the first sample tag, whose documents are then loaded.
        /// </summary>
        private static void ReceiveTag(Station station)
        {
            station.Login();
            // Key 1 on the main menu leads to tag scanning, and Receive waits there until the
            // packing method request is logged.
            station.Key(1);
            station.Receive(Scans.TagA);
        }

        /// <summary>
        /// Goes from a fresh login through the Q-point check (key 2, then the right choice) to the
        /// inner packing screen, and asserts its title so later steps start there.
        /// </summary>
        private static void OpenInnerPacking(Station station)
        {
            ReceiveTag(station);
            station.Key(2);
            station.Key(Choice(station));
            Assert.Equal("MEIJI CARD AND INNER METHOD", station.Text("lblTitle"));
        }

        [Fact]
        public void LogIn()
        {
            using (Station station = new Station())
            {
                station.Scan(Scans.Line);
                // An unknown operator code brings the no-user dialog. Key 1 dismisses it and
                // leaves the form on LOGIN, where the sample operator then logs in.
                station.Scan("OP999");
                station.Key(4);
                station.WaitForDialog("THERE IS NO USER INFORMATION");
                station.Key(1);
                Assert.Equal("LOGIN", station.Text("lblTitle"));

                station.Login();
            }
        }

        [Fact]
        public void LogOut()
        {
            using (Station station = new Station())
            {
                station.Login();
                // Key 5 on the main menu returns to LOGIN. Waiting for UNREGISTER_ACK and then
                // logging in from a second form shows the server released the user.
                station.Key(5);
                Assert.Equal("LOGIN", station.Text("lblTitle"));
                station.WaitFor(() => station.Count("UNREGISTER_ACK") > 0, "the unregister");

                station.Login(station.Open());
            }
        }

        [Fact]
        public void ReceiveWorkTag()
        {
            using (Station station = new Station())
            {
                station.Login();
                station.Key(1);
                // A tag cut to its first 142 characters fails the format check. Each error dialog
                // is dismissed with key 1 before the next scan.
                station.Scan(Scans.TagA.Substring(0, 142));
                station.WaitForDialog("QRCODE FORMAT ERROR!!");
                station.Key(1);
                station.Scan(Scans.TagA.Replace("PC-0001", "PC-0099"));
                station.WaitForDialog("NO SCHEDULE");
                station.Key(1);
                station.Scan(Scans.TagC);
                station.WaitForDialog("PACKING HAS ALREADY BEEN COMPLETED");
                station.Key(1);

                // After the rejected tags, the valid one opens the label count at 0 of 3.
                station.Scan(Scans.TagA);
                station.WaitForDialog("PRINT CONTENTS LABEL 0/3");
            }
        }

        [Fact]
        public void FetchCheckpointDocuments()
        {
            using (Station station = new Station())
            {
                // Local copies land under the station's PATH in the ini's local_dir folders, while
                // the served originals sit under stubs/server/docs.
                string card = Path.Combine(station.Dir, "meiji_card", "MC_12345ABCK12.pdf");
                string method = Path.Combine(station.Dir, "packing_method", "PM_CA.pdf");
                string served = Path.Combine(Station.Root, "stubs", "server", "docs");
                OpenInnerPacking(station);
                // Byte equality shows each document was downloaded unchanged.
                Assert.Equal(File.ReadAllBytes(Path.Combine(served, "meiji_card", "MC_12345ABCK12.pdf")), File.ReadAllBytes(card));
                Assert.Equal(File.ReadAllBytes(Path.Combine(served, "packing_method", "PM_CA.pdf")), File.ReadAllBytes(method));
                Assert.Contains("\n1 : 3\n", station.Text("lblInfo"));
                Assert.Contains("MC_12345ABCK12.pdf", station.Viewer("axMeijiCard").src);

                // Key 2 turns the page of the packing method only, after key 1 has switched to it.
                station.Key(2);
                Assert.Equal(1, station.Viewer("axPackingMethod").CurrentPage);
                station.Key(1);
                Assert.True(station.Viewer("axPackingMethod").Visible);
                Assert.False(station.Viewer("axMeijiCard").Visible);
                // Select is lazy, so the three presses happen while Assert.Equal enumerates it,
                // and each one reads the page after its press: 2, 3, then back to 1.
                Assert.Equal(new[] { 2, 3, 1 }, new[] { 0, 0, 0 }.Select(_ => { station.Key(2); return station.Viewer("axPackingMethod").CurrentPage; }));

                // Received again: the matching card is kept, the altered method fetched anew.
                File.SetLastWriteTimeUtc(card, new DateTime(2000, 1, 1));
                File.WriteAllText(method, "altered");
                // Keys 5, 3 and 1 lead back to tag scanning, where the same tag is received again.
                station.Key(5);
                station.Key(3);
                station.Key(1);
                station.Receive(Scans.TagA);
                Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTimeUtc(card));
                Assert.Equal(File.ReadAllBytes(Path.Combine(served, "packing_method", "PM_CA.pdf")), File.ReadAllBytes(method));
            }
        }

        [Fact]
        public void PrintContentsLabels()
        {
            // Label 13 is planned twice; it is one row, sent once, and counts as one label.
            using (Station station = new Station(data: text => Regex.Replace(text, "(\"id\": \"13\"[^}]*\"action_plan_qty\": )\"1\"", "$1\"2\"")))
            {
                // The data edit matches the record with "id": "13" and raises its action_plan_qty
                // from "1" to "2"; [^}]* keeps the match inside that one record.
                ReceiveTag(station);
                station.Key(1);
                station.WaitForDialog("PRINT CONTENTS LABEL 3/3");
                // Exactly one LPC job of three labels is logged, and the preset line carries
                // LabelA2's text.
                Assert.Equal(1, station.Count("LPC job of 3 label(s): OK"));
                Assert.Equal(1, station.Count("LPC label preset 01-HVN: " + Scans.LabelA2));
                station.WaitFor(() => station.Count("PRINTED label 13") == 1, "the print logged");

                // A second print request is refused as already printed until a leader code is
                // scanned, which sends the job again, so the job line count reaches 2.
                station.Key(1);
                station.WaitForDialog("CONTENT LABELS ARE ALREADY PRINTED");
                station.Scan(Scans.Leader);
                station.WaitFor(() => station.Count("LPC job of 3 label(s): OK") == 2, "the reprint");
            }
        }

        [Fact]
        public void PrintWithNoPrinterKeepsTheCount()
        {
            // With printer false, the ini's LPC port was freed by FreePort and nothing listens on
            // it, so the count stays at 0 of 3.
            using (Station station = new Station(printer: false))
            {
                ReceiveTag(station);
                station.Key(1);
                Assert.Contains("PRINT CONTENTS LABEL 0/3", station.Dialog());
            }
        }

        [Fact]
        public void QPointCheck()
        {
            using (Station station = new Station())
            {
                ReceiveTag(station);
                station.Key(2);
                Assert.Equal("Q-POINT CHECK", station.Text("lblTitle"));
                // Four numbered choices start lines of the info text.
                Assert.Equal(4, Regex.Matches(station.Text("lblInfo"), @"\n\d : ").Count);
                int right = Choice(station);

                // right % 4 + 1 is always a different key from 1 to 4: right 4 gives 1, and right
                // 2 gives 3.
                station.Key(right % 4 + 1);
                Assert.Contains("WRONG Q-POINT", station.Dialog());
                // An operator code leaves the wrong-choice dialog up; the leader code clears it.
                station.Scan(Scans.Operator);
                Assert.Contains("WRONG Q-POINT", station.Dialog());
                station.Scan(Scans.Leader);
                Assert.Equal("", station.Dialog());

                station.Key(right);
                Assert.Equal("MEIJI CARD AND INNER METHOD", station.Text("lblTitle"));
            }
        }

        [Fact]
        public void ContentsScans()
        {
            using (Station station = new Station())
            {
                OpenInnerPacking(station);
                // Each LabelA1 scan counts one bag of 10 toward case 1, which the served data
                // plans at 2 bags and 20 pieces.
                station.Scan(Scans.LabelA1);
                station.WaitFor(() => station.Text("lblInfo").Contains("CASE  1  :\n1  /  2 Contents\n10  /  20 PCS"), "case 1 to count one bag");

                // Scanning the same label again is refused until a leader approves, after which
                // the repeat counts as the second bag.
                station.Scan(Scans.LabelA1);
                station.WaitForDialog("THIS LABEL HAS ALREADY BEEN SCANNED");
                station.Scan(Scans.Leader);
                station.Scan(Scans.LabelA1);
                station.WaitFor(() => station.Text("lblInfo").Contains("CASE  1  :\n2  /  2 Contents\n20  /  20 PCS"), "the approved repeat to count");

                // Dropping the first character makes the label invalid. A leader scan clears each
                // error dialog before the next scan.
                station.Scan(Scans.LabelA2.Substring(1));
                Assert.Contains("INVALID QRCODE DATA", station.Dialog());
                station.Scan(Scans.Leader);
                station.Scan(Scans.LabelA2BagDiffers);
                station.WaitForDialog("BAG QUANTITY DIFFERS FROM THE SCHEDULE");
                station.Scan(Scans.Leader);

                // The label's text holds inch marks, which reach the server as they are.
                station.Scan(Scans.LabelA2.Replace("INNER PACKING LABEL", "BAG 10\" X 12\" LABEL"));
                station.WaitForDialog("PACKING IS FINISHED");
                station.WaitFor(() => station.Count("SCHEDULE 2: INNER_PACKING WORKING, inner_act_qty 10") == 1, "the server to count case 2");
            }

            // Case 1 plans 15 in bags of 10: with one bag of it and case 2 packed, 5 are short.
            using (Station station = new Station(data: text => text.Replace("\"inner_plan_qty\": \"20\"", "\"inner_plan_qty\": \"15\"")))
            {
                OpenInnerPacking(station);
                station.Scan(Scans.LabelA1);
                station.WaitFor(() => station.Text("lblInfo").Contains("CASE  1  :\n1  /  1 Contents"), "case 1 to count one bag");
                station.Scan(Scans.LabelA2);
                station.WaitFor(() => station.Text("lblInfo").Contains("CASE  2  :\n1  /  1 Contents"), "case 2 to count one bag");
                // No dialog is shown while case 1 is still short, and the second bag of case 1
                // then finishes the packing.
                Assert.Equal("", station.Dialog());
                station.Scan(Scans.LabelA1Bag2);
                station.WaitForDialog("PACKING IS FINISHED");
            }
        }

        [Fact]
        public void CancelAndPending()
        {
            using (Station station = new Station())
            {
                ReceiveTag(station);
                // After keys 3 and 5, key 1 leads to a cancel here and key 2 (used below) to
                // pending; both are confirmed by a leader code.
                station.Key(3);
                station.Key(5);
                station.Key(1);
                Assert.Contains("PLEASE SCAN THE LEADER CODE", station.Dialog());
                station.Scan(Scans.Leader);
                // The confirmed cancel clears the received tag from the screen, and the server
                // logs schedule 2 as canceled.
                Assert.Equal("", station.Text("lblTagReceive"));
                station.WaitFor(() => station.Count("SCHEDULE 2: INNER_PACKING CANCELED") == 1, "the cancel");

                // The cancelled tag offers the restart, which a leader confirms.
                station.Receive(Scans.TagA);
                station.Key(2);
                Assert.Contains("IT HAS BEEN CANCELED", station.Dialog());
                station.Key(1);
                station.Scan(Scans.Leader);
                Assert.Equal("Q-POINT CHECK", station.Text("lblTitle"));

                station.Key(5);
                station.Key(3);
                station.Key(1);
                // TagB takes the same path but ends with key 2, which the server logs as schedule
                // 3 pending.
                station.Receive(Scans.TagB);
                station.Key(3);
                station.Key(5);
                station.Key(2);
                station.Scan(Scans.Leader);
                station.WaitFor(() => station.Count("SCHEDULE 3: INNER_PACKING PENDING") == 1, "the pending");
            }
        }

        [Fact]
        public void ClosingTheWindowUnregisters()
        {
            using (Station station = new Station())
            {
                station.Login();
                // A second form tries the same line and operator while the first form is logged
                // in, and is refused as in use.
                var other = station.Open();
                station.Scan(Scans.Line, other);
                station.Scan(Scans.Operator, other);
                station.Key(4, other);
                station.WaitForDialog("THE USER IS ALREADY IN USE", other);
                station.Key(1, other);

                // Calling the close handler directly unregisters the first form's user, after
                // which the second form can log in.
                station.Form.InnerPackingForm_OnClosed();
                station.WaitFor(() => station.Count("UNREGISTER_ACK") > 0, "the unregister");
                station.Login(other);
            }
        }

        [Fact]
        public void TagWithPppAtColumn119TakesControlNoFromColumn134()
        {
            using (Station station = new Station())
            {
                station.Login();
                station.Key(1);
                // Unlike TagA, TagB has text right before "CONTROL NO:" and a number after it. It
                // is still accepted, with a count of 0 of 2 labels.
                station.Scan(Scans.TagB);
                station.WaitForDialog("PRINT CONTENTS LABEL 0/2");
            }
        }

        /// <summary>
        /// Runs what is posted to it at once and keeps what escapes, such as an async void
        /// handler's exception.
        /// </summary>
        private sealed class Inline : SynchronizationContext
        {
            /// <summary>
            /// Only the last caught exception is kept; a later one replaces an earlier one.
            /// </summary>
            public Exception Escaped;

            /// <summary>
            /// Runs each posted callback at once on the calling thread instead of queueing it, so
            /// exceptions that an async void method posts surface here, inside the Invoke that
            /// started them.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    d(state);
                }
                catch (Exception e)
                {
                    Escaped = e;
                }
            }
        }

        /// <summary>
        /// So is a reply that its handler fails on, such as a schedule of zero per bag.
        /// </summary>
        [Fact]
        public void MessagesWithoutExtOrNotJsonArePassedOver()
        {
            using (Station station = new Station())
            {
                station.Login();
                // The receive handler is private, so it is found by reflection and invoked with
                // each raw message in turn.
                MethodInfo receive = station.Form.GetType().GetMethod("WebSocketClient_OnReceive", BindingFlags.NonPublic | BindingFlags.Instance);
                // The station's WinForms context is saved and restored after the loop so later
                // waits pump as before; in between, Inline takes the posts.
                SynchronizationContext pumped = SynchronizationContext.Current;
                Inline inline = new Inline();
                SynchronizationContext.SetSynchronizationContext(inline);
                // The messages are: one without ext, one that is not JSON, one whose detail has
                // zero bags in packing, and a REGISTER_FAILED that does carry ext.
                foreach (string message in new[] { "{\"cmd\":\"EVENT_LOG_ACK\"}", "not json",
                    "{\"cmd\":\"EVENT_LOG_ACK\",\"ext\":{\"event\":\"PC_INNER_PACKING_SCAN_STEP1_SUCCESS\",\"event_det\":[{\"bag_qty_in_packing\":\"0\",\"inner_plan_qty\":\"10\",\"inner_act_qty\":\"0\"}]}}",
                    "{\"cmd\":\"REGISTER_FAILED\",\"ext\":{\"error\":\"unknown\"}}" })
                {
                    receive.Invoke(station.Form, new object[] { message });
                }
                SynchronizationContext.SetSynchronizationContext(pumped);
                // No message let an exception escape, and the register failure still reaches the
                // screen as the no-user dialog.
                Assert.Null(inline.Escaped);
                Assert.Contains("THERE IS NO USER INFORMATION", station.Dialog());
            }
        }
    }
}
