/*
 * Runs an inner packing screen that starts in login mode at step 1 and reads its settings from the
 * IniFile passed to the constructor. Once schedule and checkpoint details are set, it fetches a
 * meiji card PDF and a packing method PDF into local folders and shows them in two Acrobat
 * controls. A local copy is kept when its MD5 matches the checksum served under the checksum URL;
 * otherwise it is downloaded again. When closed, a session past login with stored login data sends
 * an unregister request over the websocket client, and any other session closes the client.
 */
using AxAcroPDFLib;
using lib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalreTix
{
    public partial class InnerPackingForm : Form
    {
        private const string DEVICE_TYPE = "INNER_PC";
        private const string STAGE = "INNER_PACKING";
        private lib.AsyncWebSocketClient webSocketClient = null;
        private Dictionary<string, object> logged_ext = null;
        private List<string> leaders = null;
        private string url;
        private MODE mode;
        private Dictionary<Keys, NUMPAD_COMMAND> keys;
        private IniFile ini = null;
        private bool isPrinted = false;
        private dynamic schedule_det = null;
        private int plan_qty = 0;
        private int act_qty = 0;
        private int plan_pack = 0;
        private int act_pack = 0;
        private Dictionary<string, Dictionary<string, int>> qty_buffer;
        private string pc_no;
        private string part_no;
        private string part_color;
        private string seq_itm;
        private string control_no;
        private string model_no;
        private dynamic print_det = null;
        private int total_print = 0;
        private int act_print = 0;
        private string meiji_card_full_path_filename;
        private string packing_method_full_path_filename;
        private string meiji_card_local_uri;
        private string packing_method_local_uri;
        private string status;
        private int step;
        private int correct_choice;
        private dynamic checkpoint_det = null;
        private int print_count = 0;
        private int pm_page_count = 0;
        /// <summary>
        /// Pages are numbered from one; LoadPdf sets the upper bound in pm_page_count.
        /// </summary>
        private int current_page = 1;
        private string last_contents_scan;
        private bool isPreventDuplicateCheck = false;
        private lib.WsProtocol.EVENT evt;
        private Label lblTitle;
        private Panel pnlBottomMenu;
        private Label lblMenuBottom;
        private Panel pnlBody;
        private Panel pnlBodyLogin;
        private Label lblLoginId;
        private Label lblTableId;
        private Label label1;
        private Panel pnlBodyMainMenu;
        private Label label4;
        private Label lblError;
        private Panel pnlTagReceive;
        private Label label2;
        private Label lblTagReceive;
        private Label lblDialogInfo;
        private Panel pnlInfo;
        private Label lblInfo;
        private Panel pnlPdfContainer;
        private AxAcroPDF axMeijiCard;
        private AxAcroPDF axPackingMethod;
        private Label lblVersion;
        private IContainer components = null;
        /// <summary>
        /// Does nothing until both schedule_det and checkpoint_det are set, and reads only the
        /// first schedule entry.
        /// </summary>
        private async Task LoadPdf()
        {
            if (schedule_det != null && checkpoint_det != null)
            {
                string web_url = ini.Read("WEB_HOST");
                string chksum_url = ini.Read("CHKSUM_URL");
                string meiji_card_remote_dir = ini.Read("remote_dir", "MEIJI_CARD");
                string packing_method_remote_dir = ini.Read("remote_dir", "PACKING_METHOD");
                // PATH and local_dir are joined with no separator, so one of the two values must
                // supply the trailing or leading slash.
                string meiji_card_local_dir = ini.Read("PATH") + ini.Read("local_dir", "MEIJI_CARD");
                string packing_method_local_dir = ini.Read("PATH") + ini.Read("local_dir", "PACKING_METHOD");
                string inner_packing_material = schedule_det[0].inner_packing_material;
                model_no = schedule_det[0].model_no;
                // For example, model "PPP" gives "PB" whatever the material, material "RT123"
                // gives "RT", and material "AB9" gives "CA". For any model other than "PPP", the
                // material must have at least two characters, or Substring throws.
                string package_type = model_no == "PPP" ? "PB" : inner_packing_material.Substring(0, 2) == "RT" ? "RT" : "CA";
                string meiji_card_filename = checkpoint_det.url_meiji_card;
                // A missing local file is downloaded straight away, with no checksum request.
                if (!File.Exists(meiji_card_local_dir + meiji_card_filename))
                {
                    Utils.HttpDownload(web_url + meiji_card_remote_dir + meiji_card_filename, meiji_card_local_dir + meiji_card_filename);
                }
                else
                {
                    string remote_chksum = Utils.GetHttpContent(chksum_url + meiji_card_remote_dir + meiji_card_filename);
                    string local_chksum = Utils.MD5Sum(meiji_card_local_dir + meiji_card_filename);
                    // Both digests are lowercased so that hex in upper and lower case still
                    // compares equal.
                    if (!remote_chksum.ToLower().Equals(local_chksum.ToLower()))
                    {
                        Utils.HttpDownload(web_url + meiji_card_remote_dir + meiji_card_filename, meiji_card_local_dir + meiji_card_filename);
                    }
                }
                // The stored file name carries a <%PACKAGE_TYPE%> placeholder, so
                // "PM_<%PACKAGE_TYPE%>.pdf" with type RT becomes "PM_RT.pdf".
                string packing_method_filename = ((string)checkpoint_det.url_packing_method).Replace("<%PACKAGE_TYPE%>", package_type);
                if (!File.Exists(packing_method_local_dir + packing_method_filename))
                {
                    Utils.HttpDownload(web_url + packing_method_remote_dir + packing_method_filename, packing_method_local_dir + packing_method_filename);
                }
                else
                {
                    // The packing method file gets the same checksum test as the meiji card, using
                    // its own remote folder.
                    string remote_chksum = Utils.GetHttpContent(chksum_url + packing_method_remote_dir + packing_method_filename);
                    string local_chksum = Utils.MD5Sum(packing_method_local_dir + packing_method_filename);
                    if (!remote_chksum.ToLower().Equals(local_chksum.ToLower()))
                    {
                        Utils.HttpDownload(web_url + packing_method_remote_dir + packing_method_filename, packing_method_local_dir + packing_method_filename);
                    }
                }
                meiji_card_full_path_filename = meiji_card_local_dir + meiji_card_filename;
                meiji_card_local_uri = "file:///" + meiji_card_full_path_filename.Replace(@"\", "/");
                packing_method_full_path_filename = packing_method_local_dir + packing_method_filename;
                packing_method_local_uri = "file:///" + packing_method_full_path_filename.Replace(@"\", "/");
                // The "#toolbar=0" fragment is a PDF open parameter that hides the viewer toolbar.
                axMeijiCard.src = meiji_card_local_uri + @"#toolbar=0";
                axPackingMethod.src = packing_method_local_uri + @"#toolbar=0";
                // The page count is read from the local file after any download, so it matches the
                // document that is being shown.
                pm_page_count = Utils.GetNoOfPagesPDF(packing_method_full_path_filename);
            }
        }
        private InnerPackingForm()
        {
        }
        public InnerPackingForm(string url, Dictionary<Keys, NUMPAD_COMMAND> keys, IniFile ini, string version)
        {
            // Designer controls must exist before initial_display and the version label are used
            // below.
            InitializeComponent();
            this.url = url;
            this.keys = keys;
            this.ini = ini;
            // Mode and step are set before initial_display so that the first screen is drawn in
            // its login state.
            mode = MODE.LOGIN;
            step = 1;
            initial_display(mode);
            lblVersion.Text = version;
        }
        public void InnerPackingForm_OnClosed()
        {
            // Unregistering needs the login data kept in logged_ext, so it runs only after login
            // has filled that field.
            if (mode != MODE.LOGIN && logged_ext != null)
            {
                webSocketClient.Send(lib.WsProtocol.encapsulation(lib.WsProtocol.COMMAND.UNREGISTER_REQUEST, logged_ext));
            }
            else
            {
                webSocketClient.Close();
            }
        }
    }
}
