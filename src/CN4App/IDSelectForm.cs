/*
 * A fixed-size dialog for picking a device ID from 0 to 15. Pressing OK stores the chosen list
 * index in SelID and closes the dialog.
 */
namespace CN4App
{
    public class IDSelectForm : System.Windows.Forms.Form
    {

        #region "Windows Form Designer generated code"
        public IDSelectForm()
        {
            InitializeComponent();
            IDSel.SelectedIndex = 0;
        }

        public System.Windows.Forms.Label _Label1;
        public System.Windows.Forms.ComboBox IDSel;
        public System.Windows.Forms.Button OKBtn;

        private void InitializeComponent()
        {
            this._Label1 = new System.Windows.Forms.Label();
            this.IDSel = new System.Windows.Forms.ComboBox();
            this.OKBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // _Label1
            //
            this._Label1.Location = new System.Drawing.Point(16, 19);
            this._Label1.Name = "_Label1";
            this._Label1.Size = new System.Drawing.Size(73, 17);
            this._Label1.TabIndex = 0;
            this._Label1.Text = "デバイスID";
            //
            // IDSel
            //
            this.IDSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IDSel.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.IDSel.Location = new System.Drawing.Point(96, 16);
            this.IDSel.Name = "IDSel";
            this.IDSel.Size = new System.Drawing.Size(81, 20);
            this.IDSel.TabIndex = 1;
            //
            // OKBtn
            //
            this.OKBtn.Location = new System.Drawing.Point(96, 48);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(81, 25);
            this.OKBtn.TabIndex = 2;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            //
            // IDSelectForm
            //
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 88);
            this.Controls.Add(this._Label1);
            this.Controls.Add(this.IDSel);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IDSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "デバイスID選択";
            this.ResumeLayout(false);
        }
        #endregion

        public short SelID;

        private void OKBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The index equals the ID because the items run from "0" to "15" in order.
            SelID = (short)IDSel.SelectedIndex;
            Close();
        }
    }
}
