using System.Drawing;
using System.Windows.Forms;

namespace CalreTix
{
    partial class InnerPackingForm
    {
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlBottomMenu = new Panel();
            this.lblMenuBottom = new Label();
            this.lblVersion = new Label();
            this.pnlBody = new Panel();
            this.pnlBodyLogin = new Panel();
            this.label1 = new Label();
            this.lblTableId = new Label();
            this.lblLoginId = new Label();
            this.pnlBodyMainMenu = new Panel();
            this.label4 = new Label();
            this.pnlTagReceive = new Panel();
            this.label2 = new Label();
            this.lblTagReceive = new Label();
            this.pnlInfo = new Panel();
            this.lblInfo = new Label();
            this.pnlPdfContainer = new Panel();
            this.axMeijiCard = new AxAcroPDFLib.AxAcroPDF();
            this.axPackingMethod = new AxAcroPDFLib.AxAcroPDF();
            this.lblError = new Label();
            this.lblDialogInfo = new Label();
            this.pnlBottomMenu.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyLogin.SuspendLayout();
            this.pnlBodyMainMenu.SuspendLayout();
            this.pnlTagReceive.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlPdfContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Navy;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Arial", 24F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(1024, 60);
            this.lblTitle.Text = "LOGIN";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlBottomMenu
            // 
            this.pnlBottomMenu.BackColor = Color.LightGray;
            this.pnlBottomMenu.Controls.Add(this.lblMenuBottom);
            this.pnlBottomMenu.Controls.Add(this.lblVersion);
            this.pnlBottomMenu.Dock = DockStyle.Bottom;
            this.pnlBottomMenu.Name = "pnlBottomMenu";
            this.pnlBottomMenu.Size = new Size(1024, 100);
            // 
            // lblMenuBottom
            // 
            this.lblMenuBottom.Dock = DockStyle.Fill;
            this.lblMenuBottom.Font = new Font("Arial", 16F);
            this.lblMenuBottom.Name = "lblMenuBottom";
            this.lblMenuBottom.Padding = new Padding(20, 10, 0, 0);
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = DockStyle.Right;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(160, 100);
            this.lblVersion.TextAlign = ContentAlignment.BottomRight;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlPdfContainer);
            this.pnlBody.Controls.Add(this.pnlInfo);
            this.pnlBody.Controls.Add(this.pnlTagReceive);
            this.pnlBody.Controls.Add(this.pnlBodyMainMenu);
            this.pnlBody.Controls.Add(this.pnlBodyLogin);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // 
            // pnlBodyLogin
            // 
            this.pnlBodyLogin.Controls.Add(this.label1);
            this.pnlBodyLogin.Controls.Add(this.lblTableId);
            this.pnlBodyLogin.Controls.Add(this.lblLoginId);
            this.pnlBodyLogin.Dock = DockStyle.Fill;
            this.pnlBodyLogin.Name = "pnlBodyLogin";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 20F);
            this.label1.Location = new Point(100, 60);
            this.label1.Name = "label1";
            this.label1.Text = "LINE :\n\nUSER :";
            // 
            // lblTableId
            // 
            this.lblTableId.AutoSize = true;
            this.lblTableId.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.lblTableId.Location = new Point(260, 60);
            this.lblTableId.Name = "lblTableId";
            // 
            // lblLoginId
            // 
            this.lblLoginId.AutoSize = true;
            this.lblLoginId.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.lblLoginId.Location = new Point(260, 124);
            this.lblLoginId.Name = "lblLoginId";
            // 
            // pnlBodyMainMenu
            // 
            this.pnlBodyMainMenu.Controls.Add(this.label4);
            this.pnlBodyMainMenu.Dock = DockStyle.Fill;
            this.pnlBodyMainMenu.Name = "pnlBodyMainMenu";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 20F);
            this.label4.Location = new Point(100, 60);
            this.label4.Name = "label4";
            this.label4.Text = "1  :  INNER PACKING WORK";
            // 
            // pnlTagReceive
            // 
            this.pnlTagReceive.Controls.Add(this.label2);
            this.pnlTagReceive.Controls.Add(this.lblTagReceive);
            this.pnlTagReceive.Dock = DockStyle.Fill;
            this.pnlTagReceive.Name = "pnlTagReceive";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 20F);
            this.label2.Location = new Point(40, 30);
            this.label2.Name = "label2";
            this.label2.Text = "SCAN THE WORK TAG";
            // 
            // lblTagReceive
            // 
            this.lblTagReceive.Font = new Font("Courier New", 12F);
            this.lblTagReceive.Location = new Point(40, 80);
            this.lblTagReceive.Name = "lblTagReceive";
            this.lblTagReceive.Size = new Size(940, 80);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = Color.WhiteSmoke;
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Dock = DockStyle.Left;
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new Size(340, 608);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = DockStyle.Fill;
            this.lblInfo.Font = new Font("Arial", 14F);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new Padding(10);
            // 
            // pnlPdfContainer
            // 
            this.pnlPdfContainer.Controls.Add(this.axMeijiCard);
            this.pnlPdfContainer.Controls.Add(this.axPackingMethod);
            this.pnlPdfContainer.Dock = DockStyle.Fill;
            this.pnlPdfContainer.Name = "pnlPdfContainer";
            // 
            // axMeijiCard
            // 
            this.axMeijiCard.Dock = DockStyle.Fill;
            this.axMeijiCard.Name = "axMeijiCard";
            // 
            // axPackingMethod
            // 
            this.axPackingMethod.Dock = DockStyle.Fill;
            this.axPackingMethod.Name = "axPackingMethod";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.BackColor = Color.Red;
            this.lblError.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.lblError.ForeColor = Color.White;
            this.lblError.Location = new Point(200, 240);
            this.lblError.Name = "lblError";
            this.lblError.Padding = new Padding(20);
            this.lblError.Visible = false;
            // 
            // lblDialogInfo
            // 
            this.lblDialogInfo.AutoSize = true;
            this.lblDialogInfo.BackColor = Color.LightYellow;
            this.lblDialogInfo.BorderStyle = BorderStyle.FixedSingle;
            this.lblDialogInfo.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.lblDialogInfo.Location = new Point(200, 240);
            this.lblDialogInfo.Name = "lblDialogInfo";
            this.lblDialogInfo.Padding = new Padding(20);
            this.lblDialogInfo.UseMnemonic = false;
            this.lblDialogInfo.Visible = false;
            // 
            // InnerPackingForm
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblDialogInfo);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottomMenu);
            this.Controls.Add(this.lblTitle);
            this.Name = "InnerPackingForm";
            this.Text = "Inner Packing";
            this.pnlBottomMenu.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyLogin.ResumeLayout(false);
            this.pnlBodyLogin.PerformLayout();
            this.pnlBodyMainMenu.ResumeLayout(false);
            this.pnlBodyMainMenu.PerformLayout();
            this.pnlTagReceive.ResumeLayout(false);
            this.pnlTagReceive.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlPdfContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
