/*
 * Drives a three-channel counter device from one form: each channel has its own timing settings,
 * monitor and log buttons, a display and a polling timer. At load the user picks a device ID, the
 * device is opened, and SettingInit gathers each channel's controls into arrays indexed 0 to 2,
 * whose Tag values let the shared click and tick handlers find their channel. Starting a channel
 * starts its counter, enables its timer and sets CntMode. Each tick dispatches on that mode, reads
 * the channel FIFO and turns raw counts into time strings. In Logger mode those strings are also
 * written to a numbered file per run.
 */
#region " Import"
using System;
using System.IO;
#endregion

namespace CN4App
{
    public class Form1 : System.Windows.Forms.Form
    {

        #region "Windows Form Designer generated code"
        public Form1()
        {
            InitializeComponent();
        }
        #endregion

        #region "コード定習"

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Disposes the designer's component container, which owns the three measurement timers,
        /// only on an explicit dispose, then lets the base form release its own resources.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //フォームに必要なもの
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls whose names end in 1, 2 or 3 belong to channels Ch1 to Ch3. The _FrameX_Y,
        /// _EdgeSelG_Y and _LabelX_Y containers and captions use zero-based suffixes instead.
        /// </summary>
        public System.Windows.Forms.GroupBox _Frame2_0;
        public System.Windows.Forms.RadioButton LogModeUS1;
        public System.Windows.Forms.RadioButton LogModeMS1;
        public System.Windows.Forms.RadioButton LogModeS1;
        public System.Windows.Forms.RadioButton LogModeHMS1;
        public System.Windows.Forms.GroupBox _EdgeSelG_0;
        public System.Windows.Forms.RadioButton EdgeUp1;
        public System.Windows.Forms.RadioButton EdgeDown1;
        public System.Windows.Forms.ListBox ListCnt1;
        public System.Windows.Forms.Button LogBtn1;
        public System.Windows.Forms.Button MonBtn1;
        public System.Windows.Forms.ComboBox DividerSel1;
        public System.Windows.Forms.Label _Label2_0;
        public System.Windows.Forms.ComboBox TimerSel1;
        public System.Windows.Forms.Label SaveFileName1;
        public System.Windows.Forms.Label LblCount1;
        public System.Windows.Forms.Label EtcMessage1;
        public System.Windows.Forms.Label LblFifolen1;
        public System.Windows.Forms.Label _Label4_0;
        public System.Windows.Forms.Label _Label2_1;
        public System.Windows.Forms.Label _Label1_0;
        public System.Windows.Forms.GroupBox _Frame1_0;
        /// <summary>
        /// The three measurement timers all raise MeasTimer_Tick and are told apart only by the Tag
        /// set in SettingInit. Their Interval is not set here, so the Windows Forms default
        /// applies.
        /// </summary>
        public System.Windows.Forms.Timer MeasTimer1;
        public System.Windows.Forms.Button FileNameBtn;
        public System.Windows.Forms.GroupBox _Frame2_2;
        public System.Windows.Forms.RadioButton LogModeMS3;
        public System.Windows.Forms.RadioButton LogModeUS3;
        public System.Windows.Forms.RadioButton LogModeS3;
        public System.Windows.Forms.RadioButton LogModeHMS3;
        public System.Windows.Forms.GroupBox _EdgeSelG_2;
        public System.Windows.Forms.RadioButton EdgeUp3;
        public System.Windows.Forms.RadioButton EdgeDown3;
        public System.Windows.Forms.ListBox ListCnt3;
        public System.Windows.Forms.Button LogBtn3;
        public System.Windows.Forms.Button MonBtn3;
        public System.Windows.Forms.ComboBox DividerSel3;
        public System.Windows.Forms.Label _Label2_5;
        public System.Windows.Forms.ComboBox TimerSel3;
        public System.Windows.Forms.Timer MeasTimer2;
        public System.Windows.Forms.Label SaveFileName3;
        public System.Windows.Forms.Label LblCount3;
        public System.Windows.Forms.Label EtcMessage3;
        public System.Windows.Forms.Label LblFifolen3;
        public System.Windows.Forms.Label _Label4_2;
        public System.Windows.Forms.Label _Label2_4;
        public System.Windows.Forms.Label _Label1_2;
        public System.Windows.Forms.GroupBox _Frame1_2;
        public System.Windows.Forms.Timer MeasTimer3;
        public System.Windows.Forms.Label _Label1_1;
        public System.Windows.Forms.GroupBox _Frame1_1;
        public System.Windows.Forms.ComboBox TimerSel2;
        public System.Windows.Forms.ComboBox DividerSel2;
        public System.Windows.Forms.Button MonBtn2;
        public System.Windows.Forms.Button LogBtn2;
        public System.Windows.Forms.ListBox ListCnt2;
        public System.Windows.Forms.GroupBox _EdgeSelG_1;
        public System.Windows.Forms.RadioButton EdgeUp2;
        public System.Windows.Forms.RadioButton EdgeDown2;
        public System.Windows.Forms.GroupBox _Frame2_1;
        public System.Windows.Forms.RadioButton LogModeMS2;
        public System.Windows.Forms.RadioButton LogModeUS2;
        public System.Windows.Forms.RadioButton LogModeHMS2;
        public System.Windows.Forms.RadioButton LogModeS2;
        public System.Windows.Forms.Label _Label2_3;
        public System.Windows.Forms.Label _Label4_1;
        public System.Windows.Forms.Label LblFifolen2;
        public System.Windows.Forms.Label EtcMessage2;
        public System.Windows.Forms.Label LblCount2;
        public System.Windows.Forms.Label SaveFileName2;
        public System.Windows.Forms.Label _Label2_2;
        /// <summary>
        /// A single save dialog serves all channels, since FileNameBtn_Click derives every
        /// channel's file base from one chosen name.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Builds the three identical channel group boxes, stacked at y = 10, 186 and 362, plus the
        /// shared file-name button. The button captions come from the CS_ constants, which the
        /// handlers later compare against to tell each channel's state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._Frame2_0 = new System.Windows.Forms.GroupBox();
            this.LogModeUS1 = new System.Windows.Forms.RadioButton();
            this.LogModeMS1 = new System.Windows.Forms.RadioButton();
            this.LogModeS1 = new System.Windows.Forms.RadioButton();
            this.LogModeHMS1 = new System.Windows.Forms.RadioButton();
            this._EdgeSelG_0 = new System.Windows.Forms.GroupBox();
            this.EdgeUp1 = new System.Windows.Forms.RadioButton();
            this.EdgeDown1 = new System.Windows.Forms.RadioButton();
            this.ListCnt1 = new System.Windows.Forms.ListBox();
            this.LogBtn1 = new System.Windows.Forms.Button();
            this.MonBtn1 = new System.Windows.Forms.Button();
            this.DividerSel1 = new System.Windows.Forms.ComboBox();
            this._Label2_0 = new System.Windows.Forms.Label();
            this.TimerSel1 = new System.Windows.Forms.ComboBox();
            this.SaveFileName1 = new System.Windows.Forms.Label();
            this.LblCount1 = new System.Windows.Forms.Label();
            this.EtcMessage1 = new System.Windows.Forms.Label();
            this.LblFifolen1 = new System.Windows.Forms.Label();
            this._Label4_0 = new System.Windows.Forms.Label();
            this._Label2_1 = new System.Windows.Forms.Label();
            this._Label1_0 = new System.Windows.Forms.Label();
            this._Frame1_0 = new System.Windows.Forms.GroupBox();
            this.MeasTimer1 = new System.Windows.Forms.Timer(this.components);
            this.FileNameBtn = new System.Windows.Forms.Button();
            this._Frame2_2 = new System.Windows.Forms.GroupBox();
            this.LogModeMS3 = new System.Windows.Forms.RadioButton();
            this.LogModeUS3 = new System.Windows.Forms.RadioButton();
            this.LogModeS3 = new System.Windows.Forms.RadioButton();
            this.LogModeHMS3 = new System.Windows.Forms.RadioButton();
            this._EdgeSelG_2 = new System.Windows.Forms.GroupBox();
            this.EdgeUp3 = new System.Windows.Forms.RadioButton();
            this.EdgeDown3 = new System.Windows.Forms.RadioButton();
            this.ListCnt3 = new System.Windows.Forms.ListBox();
            this.LogBtn3 = new System.Windows.Forms.Button();
            this.MonBtn3 = new System.Windows.Forms.Button();
            this.DividerSel3 = new System.Windows.Forms.ComboBox();
            this._Label2_5 = new System.Windows.Forms.Label();
            this.TimerSel3 = new System.Windows.Forms.ComboBox();
            this.MeasTimer2 = new System.Windows.Forms.Timer(this.components);
            this.SaveFileName3 = new System.Windows.Forms.Label();
            this.LblCount3 = new System.Windows.Forms.Label();
            this.EtcMessage3 = new System.Windows.Forms.Label();
            this.LblFifolen3 = new System.Windows.Forms.Label();
            this._Label4_2 = new System.Windows.Forms.Label();
            this._Label2_4 = new System.Windows.Forms.Label();
            this._Label1_2 = new System.Windows.Forms.Label();
            this._Frame1_2 = new System.Windows.Forms.GroupBox();
            this.MeasTimer3 = new System.Windows.Forms.Timer(this.components);
            this._Label1_1 = new System.Windows.Forms.Label();
            this._Frame1_1 = new System.Windows.Forms.GroupBox();
            this.TimerSel2 = new System.Windows.Forms.ComboBox();
            this.DividerSel2 = new System.Windows.Forms.ComboBox();
            this.MonBtn2 = new System.Windows.Forms.Button();
            this.LogBtn2 = new System.Windows.Forms.Button();
            this.ListCnt2 = new System.Windows.Forms.ListBox();
            this._EdgeSelG_1 = new System.Windows.Forms.GroupBox();
            this.EdgeUp2 = new System.Windows.Forms.RadioButton();
            this.EdgeDown2 = new System.Windows.Forms.RadioButton();
            this._Frame2_1 = new System.Windows.Forms.GroupBox();
            this.LogModeMS2 = new System.Windows.Forms.RadioButton();
            this.LogModeUS2 = new System.Windows.Forms.RadioButton();
            this.LogModeHMS2 = new System.Windows.Forms.RadioButton();
            this.LogModeS2 = new System.Windows.Forms.RadioButton();
            this._Label2_3 = new System.Windows.Forms.Label();
            this._Label4_1 = new System.Windows.Forms.Label();
            this.LblFifolen2 = new System.Windows.Forms.Label();
            this.EtcMessage2 = new System.Windows.Forms.Label();
            this.LblCount2 = new System.Windows.Forms.Label();
            this.SaveFileName2 = new System.Windows.Forms.Label();
            this._Label2_2 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this._Frame2_0.SuspendLayout();
            this._EdgeSelG_0.SuspendLayout();
            this._Frame1_0.SuspendLayout();
            this._Frame2_2.SuspendLayout();
            this._EdgeSelG_2.SuspendLayout();
            this._Frame1_2.SuspendLayout();
            this._Frame1_1.SuspendLayout();
            this._EdgeSelG_1.SuspendLayout();
            this._Frame2_1.SuspendLayout();
            this.SuspendLayout();
            //
            // _Frame2_0
            //
            this._Frame2_0.BackColor = System.Drawing.SystemColors.Control;
            this._Frame2_0.Controls.Add(this.LogModeUS1);
            this._Frame2_0.Controls.Add(this.LogModeMS1);
            this._Frame2_0.Controls.Add(this.LogModeS1);
            this._Frame2_0.Controls.Add(this.LogModeHMS1);
            this._Frame2_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Frame2_0.Location = new System.Drawing.Point(608, 16);
            this._Frame2_0.Name = "_Frame2_0";
            this._Frame2_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Frame2_0.Size = new System.Drawing.Size(73, 105);
            this._Frame2_0.TabIndex = 16;
            this._Frame2_0.TabStop = false;
            this._Frame2_0.Text = "表示値";
            //
            // LogModeUS1
            //
            this.LogModeUS1.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeUS1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeUS1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeUS1.Location = new System.Drawing.Point(10, 80);
            this.LogModeUS1.Name = "LogModeUS1";
            this.LogModeUS1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeUS1.Size = new System.Drawing.Size(57, 15);
            this.LogModeUS1.TabIndex = 62;
            this.LogModeUS1.TabStop = true;
            this.LogModeUS1.Text = "μs";
            this.LogModeUS1.UseVisualStyleBackColor = false;
            //
            // LogModeMS1
            //
            this.LogModeMS1.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeMS1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeMS1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeMS1.Location = new System.Drawing.Point(10, 60);
            this.LogModeMS1.Name = "LogModeMS1";
            this.LogModeMS1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeMS1.Size = new System.Drawing.Size(57, 15);
            this.LogModeMS1.TabIndex = 61;
            this.LogModeMS1.TabStop = true;
            this.LogModeMS1.Text = "ms";
            this.LogModeMS1.UseVisualStyleBackColor = false;
            //
            // LogModeS1
            //
            this.LogModeS1.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeS1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeS1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeS1.Location = new System.Drawing.Point(10, 40);
            this.LogModeS1.Name = "LogModeS1";
            this.LogModeS1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeS1.Size = new System.Drawing.Size(57, 15);
            this.LogModeS1.TabIndex = 18;
            this.LogModeS1.TabStop = true;
            this.LogModeS1.Text = "s";
            this.LogModeS1.UseVisualStyleBackColor = false;
            //
            // LogModeHMS1
            //
            this.LogModeHMS1.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeHMS1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeHMS1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeHMS1.Location = new System.Drawing.Point(10, 20);
            this.LogModeHMS1.Name = "LogModeHMS1";
            this.LogModeHMS1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeHMS1.Size = new System.Drawing.Size(60, 15);
            this.LogModeHMS1.TabIndex = 17;
            this.LogModeHMS1.TabStop = true;
            this.LogModeHMS1.Text = "時分秒";
            this.LogModeHMS1.UseVisualStyleBackColor = false;
            //
            // _EdgeSelG_0
            //
            this._EdgeSelG_0.BackColor = System.Drawing.SystemColors.Control;
            this._EdgeSelG_0.Controls.Add(this.EdgeUp1);
            this._EdgeSelG_0.Controls.Add(this.EdgeDown1);
            this._EdgeSelG_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EdgeSelG_0.Location = new System.Drawing.Point(24, 64);
            this._EdgeSelG_0.Name = "_EdgeSelG_0";
            this._EdgeSelG_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._EdgeSelG_0.Size = new System.Drawing.Size(81, 57);
            this._EdgeSelG_0.TabIndex = 15;
            this._EdgeSelG_0.TabStop = false;
            this._EdgeSelG_0.Text = "入力エッジ";
            //
            // EdgeUp1
            //
            this.EdgeUp1.BackColor = System.Drawing.SystemColors.Control;
            this.EdgeUp1.Cursor = System.Windows.Forms.Cursors.Default;
            this.EdgeUp1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EdgeUp1.Location = new System.Drawing.Point(8, 16);
            this.EdgeUp1.Name = "EdgeUp1";
            this.EdgeUp1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EdgeUp1.Size = new System.Drawing.Size(57, 17);
            this.EdgeUp1.TabIndex = 56;
            this.EdgeUp1.TabStop = true;
            this.EdgeUp1.Text = "立上り";
            this.EdgeUp1.UseVisualStyleBackColor = false;
            //
            // EdgeDown1
            //
            this.EdgeDown1.BackColor = System.Drawing.SystemColors.Control;
            this.EdgeDown1.Cursor = System.Windows.Forms.Cursors.Default;
            this.EdgeDown1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EdgeDown1.Location = new System.Drawing.Point(8, 32);
            this.EdgeDown1.Name = "EdgeDown1";
            this.EdgeDown1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EdgeDown1.Size = new System.Drawing.Size(65, 17);
            this.EdgeDown1.TabIndex = 55;
            this.EdgeDown1.TabStop = true;
            this.EdgeDown1.Text = "立下り";
            this.EdgeDown1.UseVisualStyleBackColor = false;
            //
            // ListCnt1
            //
            this.ListCnt1.BackColor = System.Drawing.SystemColors.Window;
            this.ListCnt1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListCnt1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListCnt1.ItemHeight = 12;
            this.ListCnt1.Location = new System.Drawing.Point(320, 56);
            this.ListCnt1.Name = "ListCnt1";
            this.ListCnt1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ListCnt1.Size = new System.Drawing.Size(281, 64);
            this.ListCnt1.TabIndex = 11;
            //
            // LogBtn1
            //
            this.LogBtn1.BackColor = System.Drawing.SystemColors.Control;
            this.LogBtn1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogBtn1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogBtn1.Location = new System.Drawing.Point(224, 56);
            this.LogBtn1.Name = "LogBtn1";
            this.LogBtn1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogBtn1.Size = new System.Drawing.Size(89, 25);
            this.LogBtn1.TabIndex = 10;
            this.LogBtn1.Text = CS_LOG_START;
            this.LogBtn1.UseVisualStyleBackColor = false;
            this.LogBtn1.Click += new System.EventHandler(this.LogBtn_Click);
            //
            // MonBtn1
            //
            this.MonBtn1.BackColor = System.Drawing.SystemColors.Control;
            this.MonBtn1.Cursor = System.Windows.Forms.Cursors.Default;
            this.MonBtn1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MonBtn1.Location = new System.Drawing.Point(224, 16);
            this.MonBtn1.Name = "MonBtn1";
            this.MonBtn1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MonBtn1.Size = new System.Drawing.Size(89, 25);
            this.MonBtn1.TabIndex = 8;
            this.MonBtn1.Text = CS_MON_START;
            this.MonBtn1.UseVisualStyleBackColor = false;
            this.MonBtn1.Click += new System.EventHandler(this.MonBtn_Click);
            //
            // DividerSel1
            //
            this.DividerSel1.BackColor = System.Drawing.SystemColors.Window;
            this.DividerSel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.DividerSel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DividerSel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DividerSel1.Items.AddRange(new object[] { "1/1", "1/10", "1/100", "1/1000", "1/10000", "1/100000" });
            this.DividerSel1.Location = new System.Drawing.Point(128, 32);
            this.DividerSel1.Name = "DividerSel1";
            this.DividerSel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DividerSel1.Size = new System.Drawing.Size(81, 20);
            this.DividerSel1.TabIndex = 3;
            //
            // _Label2_0
            //
            this._Label2_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_0.Location = new System.Drawing.Point(224, 136);
            this._Label2_0.Name = "_Label2_0";
            this._Label2_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_0.Size = new System.Drawing.Size(81, 17);
            this._Label2_0.TabIndex = 13;
            this._Label2_0.Text = "保存ファイル名";
            //
            // TimerSel1
            //
            this.TimerSel1.BackColor = System.Drawing.SystemColors.Window;
            this.TimerSel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.TimerSel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimerSel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TimerSel1.Items.AddRange(new object[] { "100ns", "1us", "10us", "100us", "1ms" });
            this.TimerSel1.Location = new System.Drawing.Point(24, 32);
            this.TimerSel1.Name = "TimerSel1";
            this.TimerSel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TimerSel1.Size = new System.Drawing.Size(81, 20);
            this.TimerSel1.TabIndex = 1;
            //
            // SaveFileName1
            //
            this.SaveFileName1.BackColor = System.Drawing.SystemColors.Control;
            this.SaveFileName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SaveFileName1.Cursor = System.Windows.Forms.Cursors.Default;
            this.SaveFileName1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SaveFileName1.Location = new System.Drawing.Point(320, 136);
            this.SaveFileName1.Name = "SaveFileName1";
            this.SaveFileName1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SaveFileName1.Size = new System.Drawing.Size(281, 17);
            this.SaveFileName1.TabIndex = 12;
            //
            // LblCount1
            //
            this.LblCount1.BackColor = System.Drawing.SystemColors.Control;
            this.LblCount1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblCount1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblCount1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblCount1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblCount1.Location = new System.Drawing.Point(320, 16);
            this.LblCount1.Name = "LblCount1";
            this.LblCount1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblCount1.Size = new System.Drawing.Size(281, 33);
            this.LblCount1.TabIndex = 9;
            this.LblCount1.Text = "0";
            this.LblCount1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // EtcMessage1
            //
            this.EtcMessage1.BackColor = System.Drawing.SystemColors.Control;
            this.EtcMessage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EtcMessage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.EtcMessage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EtcMessage1.Location = new System.Drawing.Point(24, 128);
            this.EtcMessage1.Name = "EtcMessage1";
            this.EtcMessage1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EtcMessage1.Size = new System.Drawing.Size(193, 25);
            this.EtcMessage1.TabIndex = 7;
            //
            // LblFifolen1
            //
            this.LblFifolen1.BackColor = System.Drawing.SystemColors.Control;
            this.LblFifolen1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblFifolen1.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblFifolen1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblFifolen1.Location = new System.Drawing.Point(112, 88);
            this.LblFifolen1.Name = "LblFifolen1";
            this.LblFifolen1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblFifolen1.Size = new System.Drawing.Size(105, 25);
            this.LblFifolen1.TabIndex = 6;
            this.LblFifolen1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // _Label4_0
            //
            this._Label4_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label4_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label4_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label4_0.Location = new System.Drawing.Point(112, 72);
            this._Label4_0.Name = "_Label4_0";
            this._Label4_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label4_0.Size = new System.Drawing.Size(105, 17);
            this._Label4_0.TabIndex = 5;
            this._Label4_0.Text = "FIFOバッファ使用率";
            //
            // _Label2_1
            //
            this._Label2_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_1.Location = new System.Drawing.Point(128, 16);
            this._Label2_1.Name = "_Label2_1";
            this._Label2_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_1.Size = new System.Drawing.Size(73, 17);
            this._Label2_1.TabIndex = 4;
            this._Label2_1.Text = "入力分周器";
            //
            // _Label1_0
            //
            this._Label1_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label1_0.Location = new System.Drawing.Point(32, 16);
            this._Label1_0.Name = "_Label1_0";
            this._Label1_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_0.Size = new System.Drawing.Size(81, 17);
            this._Label1_0.TabIndex = 2;
            this._Label1_0.Text = "基準タイマー";
            //
            // _Frame1_0
            //
            this._Frame1_0.BackColor = System.Drawing.SystemColors.Control;
            this._Frame1_0.Controls.Add(this._Frame2_0);
            this._Frame1_0.Controls.Add(this._EdgeSelG_0);
            this._Frame1_0.Controls.Add(this.ListCnt1);
            this._Frame1_0.Controls.Add(this.LogBtn1);
            this._Frame1_0.Controls.Add(this.MonBtn1);
            this._Frame1_0.Controls.Add(this.DividerSel1);
            this._Frame1_0.Controls.Add(this.TimerSel1);
            this._Frame1_0.Controls.Add(this._Label2_0);
            this._Frame1_0.Controls.Add(this.SaveFileName1);
            this._Frame1_0.Controls.Add(this.LblCount1);
            this._Frame1_0.Controls.Add(this.EtcMessage1);
            this._Frame1_0.Controls.Add(this.LblFifolen1);
            this._Frame1_0.Controls.Add(this._Label4_0);
            this._Frame1_0.Controls.Add(this._Label2_1);
            this._Frame1_0.Controls.Add(this._Label1_0);
            this._Frame1_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Frame1_0.Location = new System.Drawing.Point(8, 10);
            this._Frame1_0.Name = "_Frame1_0";
            this._Frame1_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Frame1_0.Size = new System.Drawing.Size(689, 169);
            this._Frame1_0.TabIndex = 38;
            this._Frame1_0.TabStop = false;
            this._Frame1_0.Text = "Ch1";
            //
            // MeasTimer1
            //
            this.MeasTimer1.Tick += new System.EventHandler(this.MeasTimer_Tick);
            //
            // FileNameBtn
            //
            this.FileNameBtn.BackColor = System.Drawing.SystemColors.Control;
            this.FileNameBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileNameBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FileNameBtn.Location = new System.Drawing.Point(704, 18);
            this.FileNameBtn.Name = "FileNameBtn";
            this.FileNameBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FileNameBtn.Size = new System.Drawing.Size(113, 33);
            this.FileNameBtn.TabIndex = 39;
            this.FileNameBtn.Text = "保存ファイル指定";
            this.FileNameBtn.UseVisualStyleBackColor = false;
            this.FileNameBtn.Click += new System.EventHandler(this.FileNameBtn_Click);
            //
            // _Frame2_2
            //
            this._Frame2_2.BackColor = System.Drawing.SystemColors.Control;
            this._Frame2_2.Controls.Add(this.LogModeMS3);
            this._Frame2_2.Controls.Add(this.LogModeUS3);
            this._Frame2_2.Controls.Add(this.LogModeS3);
            this._Frame2_2.Controls.Add(this.LogModeHMS3);
            this._Frame2_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Frame2_2.Location = new System.Drawing.Point(608, 16);
            this._Frame2_2.Name = "_Frame2_2";
            this._Frame2_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Frame2_2.Size = new System.Drawing.Size(73, 104);
            this._Frame2_2.TabIndex = 44;
            this._Frame2_2.TabStop = false;
            this._Frame2_2.Text = "表示値";
            //
            // LogModeMS3
            //
            this.LogModeMS3.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeMS3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeMS3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeMS3.Location = new System.Drawing.Point(10, 61);
            this.LogModeMS3.Name = "LogModeMS3";
            this.LogModeMS3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeMS3.Size = new System.Drawing.Size(57, 15);
            this.LogModeMS3.TabIndex = 66;
            this.LogModeMS3.TabStop = true;
            this.LogModeMS3.Text = "ms";
            this.LogModeMS3.UseVisualStyleBackColor = false;
            //
            // LogModeUS3
            //
            this.LogModeUS3.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeUS3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeUS3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeUS3.Location = new System.Drawing.Point(10, 81);
            this.LogModeUS3.Name = "LogModeUS3";
            this.LogModeUS3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeUS3.Size = new System.Drawing.Size(57, 15);
            this.LogModeUS3.TabIndex = 65;
            this.LogModeUS3.TabStop = true;
            this.LogModeUS3.Text = "μs";
            this.LogModeUS3.UseVisualStyleBackColor = false;
            //
            // LogModeS3
            //
            this.LogModeS3.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeS3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeS3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeS3.Location = new System.Drawing.Point(10, 41);
            this.LogModeS3.Name = "LogModeS3";
            this.LogModeS3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeS3.Size = new System.Drawing.Size(57, 15);
            this.LogModeS3.TabIndex = 46;
            this.LogModeS3.TabStop = true;
            this.LogModeS3.Text = "s";
            this.LogModeS3.UseVisualStyleBackColor = false;
            //
            // LogModeHMS3
            //
            this.LogModeHMS3.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeHMS3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeHMS3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeHMS3.Location = new System.Drawing.Point(10, 21);
            this.LogModeHMS3.Name = "LogModeHMS3";
            this.LogModeHMS3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeHMS3.Size = new System.Drawing.Size(60, 15);
            this.LogModeHMS3.TabIndex = 45;
            this.LogModeHMS3.TabStop = true;
            this.LogModeHMS3.Text = "時分秒";
            this.LogModeHMS3.UseVisualStyleBackColor = false;
            //
            // _EdgeSelG_2
            //
            this._EdgeSelG_2.BackColor = System.Drawing.SystemColors.Control;
            this._EdgeSelG_2.Controls.Add(this.EdgeUp3);
            this._EdgeSelG_2.Controls.Add(this.EdgeDown3);
            this._EdgeSelG_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EdgeSelG_2.Location = new System.Drawing.Point(24, 64);
            this._EdgeSelG_2.Name = "_EdgeSelG_2";
            this._EdgeSelG_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._EdgeSelG_2.Size = new System.Drawing.Size(81, 57);
            this._EdgeSelG_2.TabIndex = 43;
            this._EdgeSelG_2.TabStop = false;
            this._EdgeSelG_2.Text = "入力エッジ";
            //
            // EdgeUp3
            //
            this.EdgeUp3.BackColor = System.Drawing.SystemColors.Control;
            this.EdgeUp3.Cursor = System.Windows.Forms.Cursors.Default;
            this.EdgeUp3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EdgeUp3.Location = new System.Drawing.Point(8, 16);
            this.EdgeUp3.Name = "EdgeUp3";
            this.EdgeUp3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EdgeUp3.Size = new System.Drawing.Size(57, 17);
            this.EdgeUp3.TabIndex = 60;
            this.EdgeUp3.TabStop = true;
            this.EdgeUp3.Text = "立上り";
            this.EdgeUp3.UseVisualStyleBackColor = false;
            //
            // EdgeDown3
            //
            this.EdgeDown3.BackColor = System.Drawing.SystemColors.Control;
            this.EdgeDown3.Cursor = System.Windows.Forms.Cursors.Default;
            this.EdgeDown3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EdgeDown3.Location = new System.Drawing.Point(8, 32);
            this.EdgeDown3.Name = "EdgeDown3";
            this.EdgeDown3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EdgeDown3.Size = new System.Drawing.Size(65, 17);
            this.EdgeDown3.TabIndex = 59;
            this.EdgeDown3.TabStop = true;
            this.EdgeDown3.Text = "立下り";
            this.EdgeDown3.UseVisualStyleBackColor = false;
            //
            // ListCnt3
            //
            this.ListCnt3.BackColor = System.Drawing.SystemColors.Window;
            this.ListCnt3.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListCnt3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListCnt3.ItemHeight = 12;
            this.ListCnt3.Location = new System.Drawing.Point(320, 56);
            this.ListCnt3.Name = "ListCnt3";
            this.ListCnt3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ListCnt3.Size = new System.Drawing.Size(281, 64);
            this.ListCnt3.TabIndex = 42;
            //
            // LogBtn3
            //
            this.LogBtn3.BackColor = System.Drawing.SystemColors.Control;
            this.LogBtn3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogBtn3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogBtn3.Location = new System.Drawing.Point(224, 56);
            this.LogBtn3.Name = "LogBtn3";
            this.LogBtn3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogBtn3.Size = new System.Drawing.Size(89, 25);
            this.LogBtn3.TabIndex = 41;
            this.LogBtn3.Text = CS_LOG_START;
            this.LogBtn3.UseVisualStyleBackColor = false;
            this.LogBtn3.Click += new System.EventHandler(this.LogBtn_Click);
            //
            // MonBtn3
            //
            this.MonBtn3.BackColor = System.Drawing.SystemColors.Control;
            this.MonBtn3.Cursor = System.Windows.Forms.Cursors.Default;
            this.MonBtn3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MonBtn3.Location = new System.Drawing.Point(224, 16);
            this.MonBtn3.Name = "MonBtn3";
            this.MonBtn3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MonBtn3.Size = new System.Drawing.Size(89, 25);
            this.MonBtn3.TabIndex = 40;
            this.MonBtn3.Text = CS_MON_START;
            this.MonBtn3.UseVisualStyleBackColor = false;
            this.MonBtn3.Click += new System.EventHandler(this.MonBtn_Click);
            //
            // DividerSel3
            //
            this.DividerSel3.BackColor = System.Drawing.SystemColors.Window;
            this.DividerSel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.DividerSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DividerSel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DividerSel3.Items.AddRange(new object[] { "1/1", "1/10", "1/100", "1/1000", "1/10000", "1/100000" });
            this.DividerSel3.Location = new System.Drawing.Point(128, 32);
            this.DividerSel3.Name = "DividerSel3";
            this.DividerSel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DividerSel3.Size = new System.Drawing.Size(81, 20);
            this.DividerSel3.TabIndex = 39;
            //
            // _Label2_5
            //
            this._Label2_5.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_5.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_5.Location = new System.Drawing.Point(224, 136);
            this._Label2_5.Name = "_Label2_5";
            this._Label2_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_5.Size = new System.Drawing.Size(81, 17);
            this._Label2_5.TabIndex = 54;
            this._Label2_5.Text = "保存ファイル名";
            //
            // TimerSel3
            //
            this.TimerSel3.BackColor = System.Drawing.SystemColors.Window;
            this.TimerSel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.TimerSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimerSel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TimerSel3.Items.AddRange(new object[] { "100ns", "1us", "10us", "100us", "1ms" });
            this.TimerSel3.Location = new System.Drawing.Point(24, 32);
            this.TimerSel3.Name = "TimerSel3";
            this.TimerSel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TimerSel3.Size = new System.Drawing.Size(81, 20);
            this.TimerSel3.TabIndex = 38;
            //
            // MeasTimer2
            //
            this.MeasTimer2.Tick += new System.EventHandler(this.MeasTimer_Tick);
            //
            // SaveFileName3
            //
            this.SaveFileName3.BackColor = System.Drawing.SystemColors.Control;
            this.SaveFileName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SaveFileName3.Cursor = System.Windows.Forms.Cursors.Default;
            this.SaveFileName3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SaveFileName3.Location = new System.Drawing.Point(320, 136);
            this.SaveFileName3.Name = "SaveFileName3";
            this.SaveFileName3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SaveFileName3.Size = new System.Drawing.Size(281, 17);
            this.SaveFileName3.TabIndex = 53;
            //
            // LblCount3
            //
            this.LblCount3.BackColor = System.Drawing.SystemColors.Control;
            this.LblCount3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblCount3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblCount3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblCount3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblCount3.Location = new System.Drawing.Point(320, 16);
            this.LblCount3.Name = "LblCount3";
            this.LblCount3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblCount3.Size = new System.Drawing.Size(281, 33);
            this.LblCount3.TabIndex = 52;
            this.LblCount3.Text = "0";
            this.LblCount3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // EtcMessage3
            //
            this.EtcMessage3.BackColor = System.Drawing.SystemColors.Control;
            this.EtcMessage3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EtcMessage3.Cursor = System.Windows.Forms.Cursors.Default;
            this.EtcMessage3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EtcMessage3.Location = new System.Drawing.Point(24, 128);
            this.EtcMessage3.Name = "EtcMessage3";
            this.EtcMessage3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EtcMessage3.Size = new System.Drawing.Size(193, 25);
            this.EtcMessage3.TabIndex = 51;
            //
            // LblFifolen3
            //
            this.LblFifolen3.BackColor = System.Drawing.SystemColors.Control;
            this.LblFifolen3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblFifolen3.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblFifolen3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblFifolen3.Location = new System.Drawing.Point(112, 88);
            this.LblFifolen3.Name = "LblFifolen3";
            this.LblFifolen3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblFifolen3.Size = new System.Drawing.Size(105, 25);
            this.LblFifolen3.TabIndex = 50;
            this.LblFifolen3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // _Label4_2
            //
            this._Label4_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label4_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label4_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label4_2.Location = new System.Drawing.Point(112, 72);
            this._Label4_2.Name = "_Label4_2";
            this._Label4_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label4_2.Size = new System.Drawing.Size(105, 17);
            this._Label4_2.TabIndex = 49;
            this._Label4_2.Text = "FIFOバッファ使用率";
            //
            // _Label2_4
            //
            this._Label2_4.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_4.Location = new System.Drawing.Point(128, 16);
            this._Label2_4.Name = "_Label2_4";
            this._Label2_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_4.Size = new System.Drawing.Size(73, 17);
            this._Label2_4.TabIndex = 48;
            this._Label2_4.Text = "入力分周器";
            //
            // _Label1_2
            //
            this._Label1_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label1_2.Location = new System.Drawing.Point(32, 16);
            this._Label1_2.Name = "_Label1_2";
            this._Label1_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_2.Size = new System.Drawing.Size(81, 17);
            this._Label1_2.TabIndex = 47;
            this._Label1_2.Text = "基準タイマー";
            //
            // _Frame1_2
            //
            this._Frame1_2.BackColor = System.Drawing.SystemColors.Control;
            this._Frame1_2.Controls.Add(this._Frame2_2);
            this._Frame1_2.Controls.Add(this._EdgeSelG_2);
            this._Frame1_2.Controls.Add(this.ListCnt3);
            this._Frame1_2.Controls.Add(this.LogBtn3);
            this._Frame1_2.Controls.Add(this.MonBtn3);
            this._Frame1_2.Controls.Add(this.DividerSel3);
            this._Frame1_2.Controls.Add(this.TimerSel3);
            this._Frame1_2.Controls.Add(this._Label2_5);
            this._Frame1_2.Controls.Add(this.SaveFileName3);
            this._Frame1_2.Controls.Add(this.LblCount3);
            this._Frame1_2.Controls.Add(this.EtcMessage3);
            this._Frame1_2.Controls.Add(this.LblFifolen3);
            this._Frame1_2.Controls.Add(this._Label4_2);
            this._Frame1_2.Controls.Add(this._Label2_4);
            this._Frame1_2.Controls.Add(this._Label1_2);
            this._Frame1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Frame1_2.Location = new System.Drawing.Point(8, 362);
            this._Frame1_2.Name = "_Frame1_2";
            this._Frame1_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Frame1_2.Size = new System.Drawing.Size(689, 169);
            this._Frame1_2.TabIndex = 41;
            this._Frame1_2.TabStop = false;
            this._Frame1_2.Text = "Ch3";
            //
            // MeasTimer3
            //
            this.MeasTimer3.Tick += new System.EventHandler(this.MeasTimer_Tick);
            //
            // _Label1_1
            //
            this._Label1_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label1_1.Location = new System.Drawing.Point(32, 16);
            this._Label1_1.Name = "_Label1_1";
            this._Label1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_1.Size = new System.Drawing.Size(81, 17);
            this._Label1_1.TabIndex = 36;
            this._Label1_1.Text = "基準タイマー";
            //
            // _Frame1_1
            //
            this._Frame1_1.BackColor = System.Drawing.SystemColors.Control;
            this._Frame1_1.Controls.Add(this.TimerSel2);
            this._Frame1_1.Controls.Add(this.DividerSel2);
            this._Frame1_1.Controls.Add(this.MonBtn2);
            this._Frame1_1.Controls.Add(this.LogBtn2);
            this._Frame1_1.Controls.Add(this.ListCnt2);
            this._Frame1_1.Controls.Add(this._EdgeSelG_1);
            this._Frame1_1.Controls.Add(this._Frame2_1);
            this._Frame1_1.Controls.Add(this._Label1_1);
            this._Frame1_1.Controls.Add(this._Label2_3);
            this._Frame1_1.Controls.Add(this._Label4_1);
            this._Frame1_1.Controls.Add(this.LblFifolen2);
            this._Frame1_1.Controls.Add(this.EtcMessage2);
            this._Frame1_1.Controls.Add(this.LblCount2);
            this._Frame1_1.Controls.Add(this.SaveFileName2);
            this._Frame1_1.Controls.Add(this._Label2_2);
            this._Frame1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Frame1_1.Location = new System.Drawing.Point(8, 186);
            this._Frame1_1.Name = "_Frame1_1";
            this._Frame1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Frame1_1.Size = new System.Drawing.Size(689, 169);
            this._Frame1_1.TabIndex = 40;
            this._Frame1_1.TabStop = false;
            this._Frame1_1.Text = "Ch2";
            //
            // TimerSel2
            //
            this.TimerSel2.BackColor = System.Drawing.SystemColors.Window;
            this.TimerSel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.TimerSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimerSel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TimerSel2.Items.AddRange(new object[] { "100ns", "1us", "10us", "100us", "1ms" });
            this.TimerSel2.Location = new System.Drawing.Point(24, 32);
            this.TimerSel2.Name = "TimerSel2";
            this.TimerSel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TimerSel2.Size = new System.Drawing.Size(81, 20);
            this.TimerSel2.TabIndex = 28;
            //
            // DividerSel2
            //
            this.DividerSel2.BackColor = System.Drawing.SystemColors.Window;
            this.DividerSel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.DividerSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DividerSel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DividerSel2.Items.AddRange(new object[] { "1/1", "1/10", "1/100", "1/1000", "1/10000", "1/100000" });
            this.DividerSel2.Location = new System.Drawing.Point(128, 32);
            this.DividerSel2.Name = "DividerSel2";
            this.DividerSel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DividerSel2.Size = new System.Drawing.Size(81, 20);
            this.DividerSel2.TabIndex = 27;
            //
            // MonBtn2
            //
            this.MonBtn2.BackColor = System.Drawing.SystemColors.Control;
            this.MonBtn2.Cursor = System.Windows.Forms.Cursors.Default;
            this.MonBtn2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MonBtn2.Location = new System.Drawing.Point(224, 16);
            this.MonBtn2.Name = "MonBtn2";
            this.MonBtn2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MonBtn2.Size = new System.Drawing.Size(89, 25);
            this.MonBtn2.TabIndex = 26;
            this.MonBtn2.Text = CS_MON_START;
            this.MonBtn2.UseVisualStyleBackColor = false;
            this.MonBtn2.Click += new System.EventHandler(this.MonBtn_Click);
            //
            // LogBtn2
            //
            this.LogBtn2.BackColor = System.Drawing.SystemColors.Control;
            this.LogBtn2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogBtn2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogBtn2.Location = new System.Drawing.Point(224, 56);
            this.LogBtn2.Name = "LogBtn2";
            this.LogBtn2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogBtn2.Size = new System.Drawing.Size(89, 25);
            this.LogBtn2.TabIndex = 25;
            this.LogBtn2.Text = CS_LOG_START;
            this.LogBtn2.UseVisualStyleBackColor = false;
            this.LogBtn2.Click += new System.EventHandler(this.LogBtn_Click);
            //
            // ListCnt2
            //
            this.ListCnt2.BackColor = System.Drawing.SystemColors.Window;
            this.ListCnt2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListCnt2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListCnt2.ItemHeight = 12;
            this.ListCnt2.Location = new System.Drawing.Point(320, 56);
            this.ListCnt2.Name = "ListCnt2";
            this.ListCnt2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ListCnt2.Size = new System.Drawing.Size(281, 64);
            this.ListCnt2.TabIndex = 24;
            //
            // _EdgeSelG_1
            //
            this._EdgeSelG_1.BackColor = System.Drawing.SystemColors.Control;
            this._EdgeSelG_1.Controls.Add(this.EdgeUp2);
            this._EdgeSelG_1.Controls.Add(this.EdgeDown2);
            this._EdgeSelG_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EdgeSelG_1.Location = new System.Drawing.Point(24, 64);
            this._EdgeSelG_1.Name = "_EdgeSelG_1";
            this._EdgeSelG_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._EdgeSelG_1.Size = new System.Drawing.Size(81, 57);
            this._EdgeSelG_1.TabIndex = 23;
            this._EdgeSelG_1.TabStop = false;
            this._EdgeSelG_1.Text = "入力エッジ";
            //
            // EdgeUp2
            //
            this.EdgeUp2.BackColor = System.Drawing.SystemColors.Control;
            this.EdgeUp2.Cursor = System.Windows.Forms.Cursors.Default;
            this.EdgeUp2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EdgeUp2.Location = new System.Drawing.Point(8, 16);
            this.EdgeUp2.Name = "EdgeUp2";
            this.EdgeUp2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EdgeUp2.Size = new System.Drawing.Size(57, 17);
            this.EdgeUp2.TabIndex = 58;
            this.EdgeUp2.TabStop = true;
            this.EdgeUp2.Text = "立上り";
            this.EdgeUp2.UseVisualStyleBackColor = false;
            //
            // EdgeDown2
            //
            this.EdgeDown2.BackColor = System.Drawing.SystemColors.Control;
            this.EdgeDown2.Cursor = System.Windows.Forms.Cursors.Default;
            this.EdgeDown2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EdgeDown2.Location = new System.Drawing.Point(8, 32);
            this.EdgeDown2.Name = "EdgeDown2";
            this.EdgeDown2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EdgeDown2.Size = new System.Drawing.Size(65, 17);
            this.EdgeDown2.TabIndex = 57;
            this.EdgeDown2.TabStop = true;
            this.EdgeDown2.Text = "立下り";
            this.EdgeDown2.UseVisualStyleBackColor = false;
            //
            // _Frame2_1
            //
            this._Frame2_1.BackColor = System.Drawing.SystemColors.Control;
            this._Frame2_1.Controls.Add(this.LogModeMS2);
            this._Frame2_1.Controls.Add(this.LogModeUS2);
            this._Frame2_1.Controls.Add(this.LogModeHMS2);
            this._Frame2_1.Controls.Add(this.LogModeS2);
            this._Frame2_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Frame2_1.Location = new System.Drawing.Point(608, 16);
            this._Frame2_1.Name = "_Frame2_1";
            this._Frame2_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Frame2_1.Size = new System.Drawing.Size(73, 105);
            this._Frame2_1.TabIndex = 20;
            this._Frame2_1.TabStop = false;
            this._Frame2_1.Text = "表示値";
            //
            // LogModeMS2
            //
            this.LogModeMS2.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeMS2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeMS2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeMS2.Location = new System.Drawing.Point(10, 59);
            this.LogModeMS2.Name = "LogModeMS2";
            this.LogModeMS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeMS2.Size = new System.Drawing.Size(57, 15);
            this.LogModeMS2.TabIndex = 64;
            this.LogModeMS2.TabStop = true;
            this.LogModeMS2.Text = "ms";
            this.LogModeMS2.UseVisualStyleBackColor = false;
            //
            // LogModeUS2
            //
            this.LogModeUS2.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeUS2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeUS2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeUS2.Location = new System.Drawing.Point(10, 78);
            this.LogModeUS2.Name = "LogModeUS2";
            this.LogModeUS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeUS2.Size = new System.Drawing.Size(57, 15);
            this.LogModeUS2.TabIndex = 63;
            this.LogModeUS2.TabStop = true;
            this.LogModeUS2.Text = "μs";
            this.LogModeUS2.UseVisualStyleBackColor = false;
            //
            // LogModeHMS2
            //
            this.LogModeHMS2.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeHMS2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeHMS2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeHMS2.Location = new System.Drawing.Point(10, 21);
            this.LogModeHMS2.Name = "LogModeHMS2";
            this.LogModeHMS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeHMS2.Size = new System.Drawing.Size(60, 15);
            this.LogModeHMS2.TabIndex = 22;
            this.LogModeHMS2.TabStop = true;
            this.LogModeHMS2.Text = "時分秒";
            this.LogModeHMS2.UseVisualStyleBackColor = false;
            //
            // LogModeS2
            //
            this.LogModeS2.BackColor = System.Drawing.SystemColors.Control;
            this.LogModeS2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogModeS2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LogModeS2.Location = new System.Drawing.Point(10, 40);
            this.LogModeS2.Name = "LogModeS2";
            this.LogModeS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LogModeS2.Size = new System.Drawing.Size(57, 15);
            this.LogModeS2.TabIndex = 21;
            this.LogModeS2.TabStop = true;
            this.LogModeS2.Text = "s";
            this.LogModeS2.UseVisualStyleBackColor = false;
            //
            // _Label2_3
            //
            this._Label2_3.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_3.Location = new System.Drawing.Point(128, 16);
            this._Label2_3.Name = "_Label2_3";
            this._Label2_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_3.Size = new System.Drawing.Size(73, 17);
            this._Label2_3.TabIndex = 35;
            this._Label2_3.Text = "入力分周器";
            //
            // _Label4_1
            //
            this._Label4_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label4_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label4_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label4_1.Location = new System.Drawing.Point(112, 72);
            this._Label4_1.Name = "_Label4_1";
            this._Label4_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label4_1.Size = new System.Drawing.Size(105, 17);
            this._Label4_1.TabIndex = 34;
            this._Label4_1.Text = "FIFOバッファ使用率";
            //
            // LblFifolen2
            //
            this.LblFifolen2.BackColor = System.Drawing.SystemColors.Control;
            this.LblFifolen2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblFifolen2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblFifolen2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblFifolen2.Location = new System.Drawing.Point(112, 88);
            this.LblFifolen2.Name = "LblFifolen2";
            this.LblFifolen2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblFifolen2.Size = new System.Drawing.Size(105, 25);
            this.LblFifolen2.TabIndex = 33;
            this.LblFifolen2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // EtcMessage2
            //
            this.EtcMessage2.BackColor = System.Drawing.SystemColors.Control;
            this.EtcMessage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EtcMessage2.Cursor = System.Windows.Forms.Cursors.Default;
            this.EtcMessage2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EtcMessage2.Location = new System.Drawing.Point(24, 128);
            this.EtcMessage2.Name = "EtcMessage2";
            this.EtcMessage2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EtcMessage2.Size = new System.Drawing.Size(193, 25);
            this.EtcMessage2.TabIndex = 32;
            //
            // LblCount2
            //
            this.LblCount2.BackColor = System.Drawing.SystemColors.Control;
            this.LblCount2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblCount2.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblCount2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblCount2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblCount2.Location = new System.Drawing.Point(320, 16);
            this.LblCount2.Name = "LblCount2";
            this.LblCount2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblCount2.Size = new System.Drawing.Size(281, 33);
            this.LblCount2.TabIndex = 31;
            this.LblCount2.Text = "0";
            this.LblCount2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // SaveFileName2
            //
            this.SaveFileName2.BackColor = System.Drawing.SystemColors.Control;
            this.SaveFileName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SaveFileName2.Cursor = System.Windows.Forms.Cursors.Default;
            this.SaveFileName2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SaveFileName2.Location = new System.Drawing.Point(320, 136);
            this.SaveFileName2.Name = "SaveFileName2";
            this.SaveFileName2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SaveFileName2.Size = new System.Drawing.Size(281, 17);
            this.SaveFileName2.TabIndex = 30;
            //
            // _Label2_2
            //
            this._Label2_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_2.Location = new System.Drawing.Point(224, 136);
            this._Label2_2.Name = "_Label2_2";
            this._Label2_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_2.Size = new System.Drawing.Size(81, 17);
            this._Label2_2.TabIndex = 29;
            this._Label2_2.Text = "保存ファイル名";
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 540);
            this.Controls.Add(this._Frame1_0);
            this.Controls.Add(this.FileNameBtn);
            this.Controls.Add(this._Frame1_2);
            this.Controls.Add(this._Frame1_1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this._Frame2_0.ResumeLayout(false);
            this._EdgeSelG_0.ResumeLayout(false);
            this._Frame1_0.ResumeLayout(false);
            this._Frame2_2.ResumeLayout(false);
            this._EdgeSelG_2.ResumeLayout(false);
            this._Frame1_2.ResumeLayout(false);
            this._Frame1_1.ResumeLayout(false);
            this._EdgeSelG_1.ResumeLayout(false);
            this._Frame2_1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region "コード構成要素"
        /// <summary>
        /// Must run before any handler touches the Arry fields. Form1_Load calls it only after the
        /// device opens successfully, so a failed open leaves these arrays null.
        /// </summary>
        private void SettingInit()
        {
            ArryTimerSel = new System.Windows.Forms.ComboBox[] { TimerSel1, TimerSel2, TimerSel3 };
            ArryDividerSel = new System.Windows.Forms.ComboBox[] { DividerSel1, DividerSel2, DividerSel3 };
            ArryEdgeUp = new System.Windows.Forms.RadioButton[] { EdgeUp1, EdgeUp2, EdgeUp3 };
            ArryEdgeDown = new System.Windows.Forms.RadioButton[] { EdgeDown1, EdgeDown2, EdgeDown3 };
            ArryLblFifolen = new System.Windows.Forms.Label[] { LblFifolen1, LblFifolen2, LblFifolen3 };
            ArryEtcMessage = new System.Windows.Forms.Label[] { EtcMessage1, EtcMessage2, EtcMessage3 };
            ArryMonBtn = new System.Windows.Forms.Button[] { MonBtn1, MonBtn2, MonBtn3 };
            ArryLogBtn = new System.Windows.Forms.Button[] { LogBtn1, LogBtn2, LogBtn3 };
            ArryLblCount = new System.Windows.Forms.Label[] { LblCount1, LblCount2, LblCount3 };
            ArryListCnt = new System.Windows.Forms.ListBox[] { ListCnt1, ListCnt2, ListCnt3 };
            ArrySaveFileName = new System.Windows.Forms.Label[] { SaveFileName1, SaveFileName2, SaveFileName3 };
            ArryLogModeHMS = new System.Windows.Forms.RadioButton[] { LogModeHMS1, LogModeHMS2, LogModeHMS3 };
            ArryLogModeS = new System.Windows.Forms.RadioButton[] { LogModeS1, LogModeS2, LogModeS3 };
            ArryLogModeMS = new System.Windows.Forms.RadioButton[] { LogModeMS1, LogModeMS2, LogModeMS3 };
            ArryLogModeUS = new System.Windows.Forms.RadioButton[] { LogModeUS1, LogModeUS2, LogModeUS3 };
            ArryMeasTimer = new System.Windows.Forms.Timer[] { MeasTimer1, MeasTimer2, MeasTimer3 };

            // idx is a byte, so each Tag holds a boxed byte. The handlers unbox it with a (byte)
            // cast, so storing any other type there would make those casts throw.
            for (byte idx = 0; idx <= 2; ++idx)
            {
                ArryTimerSel[idx].Tag = idx;
                ArryDividerSel[idx].Tag = idx;
                ArryEdgeUp[idx].Tag = idx;
                ArryEdgeDown[idx].Tag = idx;
                ArryLblFifolen[idx].Tag = idx;
                ArryEtcMessage[idx].Tag = idx;
                ArryMonBtn[idx].Tag = idx;
                ArryLogBtn[idx].Tag = idx;
                ArryLblCount[idx].Tag = idx;
                ArryListCnt[idx].Tag = idx;
                ArrySaveFileName[idx].Tag = idx;
                ArryLogModeHMS[idx].Tag = idx;
                ArryLogModeS[idx].Tag = idx;
                ArryLogModeMS[idx].Tag = idx;
                ArryLogModeUS[idx].Tag = idx;
                ArryMeasTimer[idx].Tag = idx;

                // Log buttons stay disabled until FileNameBtn_Click sets a file base for every
                // channel, because LogStart builds its file path from SaveFileNameBase.
                ArryLogBtn[idx].Enabled = false;
                ArryTimerSel[idx].SelectedIndex = 0;
                ArryDividerSel[idx].SelectedIndex = 0;
                ArryEdgeUp[idx].Checked = true;
                ArryLogModeHMS[idx].Checked = true;
                // Every channel begins idle. A stray timer tick in this state just disables that
                // timer again.
                CntMode[idx] = CntModeVal.Wait;
            }
        }
        #endregion
        /// <summary>
        /// Only acts if the device was opened, which is also the only case in which SettingInit
        /// filled the arrays used below.
        /// </summary>
        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (Open)
            {
                byte idx;
                for (idx = 0; idx <= 2; idx++)
                {
                    // A channel still logging shows CS_LOG_STOP on its button, so its counter is
                    // stopped and its file flushed and closed before the device is released.
                    if (ArryLogBtn[idx].Text == CS_LOG_STOP)
                    {
                        Tusbs03cn4.Tusbs03cn4_Counter_Stop(DevId, idx);
                        if (file_w[idx] != null) { file_w[idx].Close(); }
                    }
                }
                // Closes the device last, after every logging channel's counter has been stopped.
                Tusbs03cn4.Tusbs03cn4_Device_Close(DevId);
            }

        }
        #endregion

        /// <summary>
        /// SaveFileNameBase holds the full path used to create files, while SaveFileTitle holds
        /// only the last path part plus the channel suffix, for display.
        /// </summary>
        private string[] SaveFileNameBase = new string[3];
        private string[] SaveFileTitle = new string[3];
        /// <summary>
        /// Incremented once per log run. For example, a value of 7 yields the suffix "_007.dat".
        /// </summary>
        private Int16[] SaveFileCounter = new Int16[3];

        /// <summary>
        /// One writer per channel. Each is opened in LogStart and closed in LogStop or when the
        /// form closes.
        /// </summary>
        private StreamWriter[] file_w = new StreamWriter[3];

        /// <summary>
        /// Previous raw count per channel. TimeCharConv subtracts it from each new reading, so
        /// every displayed time is the interval since the prior reading, or since the start when it
        /// is 0.
        /// </summary>
        private decimal[] LastCount = new decimal[3];


        /// <summary>
        /// Each channel's polling mode. MeasTimer_Tick switches on it to pick the read routine.
        /// </summary>
        private enum CntModeVal
        {
            Wait = 0,
            Mon_FreeCount = 1,
            Logger = 2
        }
        private CntModeVal[] CntMode = new CntModeVal[3]; //動作状態保存用    


        /// <summary>
        /// DevId is the ID chosen in IDSelectForm and is passed to every device call. Open records
        /// whether Device_Open succeeded.
        /// </summary>
        short DevId;
        bool Open;

        System.Windows.Forms.ComboBox[] ArryTimerSel;
        System.Windows.Forms.ComboBox[] ArryDividerSel; //1,1/10,1/100,1/1000,1/10000,1/100000
        System.Windows.Forms.RadioButton[] ArryEdgeUp; //0:Raising Edge 1:Falling Edge
        System.Windows.Forms.RadioButton[] ArryEdgeDown; //0:Raising Edge 1:Falling Edge

        System.Windows.Forms.Label[] ArryLblFifolen;
        System.Windows.Forms.Label[] ArryEtcMessage;
        System.Windows.Forms.Button[] ArryMonBtn;
        System.Windows.Forms.Button[] ArryLogBtn;
        System.Windows.Forms.Label[] ArryLblCount;
        System.Windows.Forms.ListBox[] ArryListCnt;
        System.Windows.Forms.Label[] ArrySaveFileName;
        System.Windows.Forms.RadioButton[] ArryLogModeHMS;
        System.Windows.Forms.RadioButton[] ArryLogModeS;
        System.Windows.Forms.RadioButton[] ArryLogModeMS;
        System.Windows.Forms.RadioButton[] ArryLogModeUS;
        System.Windows.Forms.Timer[] ArryMeasTimer; //タイマでタイミング発生


        /// <summary>
        /// Shows the ID dialog modally, then opens the device with the returned ID and appends it
        /// to the title, e.g. "Form1[ID = 3]". A nonzero return or an exception shows a message and
        /// closes the form.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            short retval;
            IDSelectForm f = new IDSelectForm();
            f.ShowDialog();
            DevId = f.SelID;
            Open = false;
            this.Text = this.Text + "[ID = " + DevId.ToString("d") + "]";
            try
            {
                retval = Tusbs03cn4.Tusbs03cn4_Device_Open(DevId);
                if (retval != 0)
                {
                    System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                    Close();
                    return;
                }
                Open = true;
                SettingInit();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                Close();
            }
        }
        /// <summary>
        /// Button captions double as state: handlers compare Text with these constants to choose
        /// start or stop, so a caption change must go through these constants.
        /// </summary>
        const string CS_LOG_START = "ログ開始";
        const string CS_LOG_STOP = "ログ停止";
        const string CS_MON_START = "モニタ開始";
        const string CS_MON_STOP = "モニタ停止";


        /// <summary>
        /// Starts free-count monitoring on one channel. The edge flag is 0 for rising and 1
        /// otherwise, and the divider and timer selections are passed as their list indexes.
        /// </summary>
        private void MonStart(byte ch)
        {
            short retval;
            byte sel;

            if (ArryEdgeUp[ch].Checked) { sel = 0; }
            else { sel = 1; }
            retval = Tusbs03cn4.Tusbs03cn4_Counter_Start(DevId, ch, sel, (byte)ArryDividerSel[ch].SelectedIndex, (byte)ArryTimerSel[ch].SelectedIndex);
            // On a start error nothing is changed, so the channel stays in Wait with its settings
            // still editable.
            if (retval != 0)
            {
                System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                return;
            }
            // Clears the previous count so the first reading is shown as its full raw value, then
            // enables polling and locks the settings that were sent to the device.
            LastCount[ch] = 0;
            ArryMeasTimer[ch].Enabled = true;
            CntMode[ch] = CntModeVal.Mon_FreeCount;
            ArryMonBtn[ch].Text = CS_MON_STOP;
            ArryTimerSel[ch].Enabled = false;
            ArryDividerSel[ch].Enabled = false;
            ArryEdgeUp[ch].Enabled = false;
            ArryEdgeDown[ch].Enabled = false;
            ArryEtcMessage[ch].Text = "モニタ測定中";
        }
        /// <summary>
        /// Disables the timer before stopping the counter, so no further tick reads the FIFO of a
        /// stopped channel.
        /// </summary>
        private void MonStop(byte ch)
        {


            ArryMeasTimer[ch].Enabled = false;
            short retval;
            retval = Tusbs03cn4.Tusbs03cn4_Counter_Stop(DevId, ch);
            if (retval != 0)
            {
                System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                // On a stop error the method returns with the timer already off, leaving the
                // caption and CntMode as they were.
                return;
            }
            ArryMonBtn[ch].Text = CS_MON_START;
            ArryTimerSel[ch].Enabled = true;
            ArryDividerSel[ch].Enabled = true;
            ArryEdgeUp[ch].Enabled = true;
            ArryEdgeDown[ch].Enabled = true;
            ArryEtcMessage[ch].Text = "モニタ測定終了";
            CntMode[ch] = CntModeVal.Wait;
        }

        /// <summary>
        /// Shared by all three monitor buttons. The caption picks the action, so a click toggles
        /// between start and stop.
        /// </summary>
        private void MonBtn_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button obj = (System.Windows.Forms.Button)sender;
            byte ch = (byte)obj.Tag;

            if (ArryMonBtn[ch].Text == CS_MON_START) { MonStart(ch); }
            else { MonStop(ch); }
        }
        /// <summary>
        /// Starts a log run: it ends any monitor run on the channel, clears the list, starts the
        /// counter, opens the next numbered file and writes a header before switching the channel
        /// into Logger mode.
        /// </summary>
        private void LogStart(byte ch)
        {
            string Str;
            short retval;
            byte sel;

            // Monitor and logging share the channel's counter and timer, so an active monitor is
            // stopped first.
            if (ArryMonBtn[ch].Text == CS_MON_STOP) { MonStop(ch); }

            ArryListCnt[ch].Items.Clear(); //ログの内容を初期化
            if (ArryEdgeUp[ch].Checked) { sel = 0; }
            else { sel = 1; }
            retval = Tusbs03cn4.Tusbs03cn4_Counter_Start(DevId, ch, sel, (byte)ArryDividerSel[ch].SelectedIndex, (byte)ArryTimerSel[ch].SelectedIndex);
            if (retval != 0)
            {
                System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                return;
            }

            LastCount[ch] = 0;
            ArryMeasTimer[ch].Enabled = true;

            // The counter is incremented before the file is created, so a failed open still uses
            // up that number.
            SaveFileCounter[ch] += 1;
            // The path is the chosen name plus "_CHn", the counter and ".dat". For example,
            // counter 1 on channel 1 gives base + "_001.dat".
            Str = SaveFileNameBase[ch] + "_" + SaveFileCounter[ch].ToString("000") + ".dat";
            try
            {
                file_w[ch] = new StreamWriter(Str, false, System.Text.Encoding.Default);
            }
            catch (Exception ex)
            {
                // The counter and its timer were started above, so they are stopped again.
                ArryMeasTimer[ch].Enabled = false;
                Tusbs03cn4.Tusbs03cn4_Counter_Stop(DevId, ch);
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }

            // The header records the start time and the timer, divider and edge settings, so each
            // file can be read on its own.
            file_w[ch].WriteLine(System.DateTime.Now.ToString("MMM-dd yyyy hh:mm:ss tt"));
            file_w[ch].WriteLine("基準タイマー = " + ArryTimerSel[ch].Text);
            file_w[ch].WriteLine("分周器 = " + ArryDividerSel[ch].Text);
            if (ArryEdgeUp[ch].Checked) { file_w[ch].WriteLine("入力エッジ = 立ち上がり"); }
            else { file_w[ch].WriteLine("入力エッジ = 立下り"); }
            ArrySaveFileName[ch].Text = SaveFileTitle[ch] + "_" + SaveFileCounter[ch].ToString("000") + ".dat"; //実際のファイル名
            CntMode[ch] = CntModeVal.Logger;

            ArryLogBtn[ch].Text = CS_LOG_STOP;
            ArryMonBtn[ch].Enabled = false;
            ArryTimerSel[ch].Enabled = false;
            ArryDividerSel[ch].Enabled = false;
            ArryEdgeUp[ch].Enabled = false;
            ArryEdgeDown[ch].Enabled = false;
            // The shared file-name button is locked while any channel logs, because changing the
            // base or resetting the counters mid-run would desynchronise the file numbering.
            FileNameBtn.Enabled = false;

            // Resets the FIFO label colour that an overflow in an earlier run may have changed.
            ArryLblFifolen[ch].BackColor = System.Drawing.SystemColors.Control;
            ArryEtcMessage[ch].Text = "記録中";
            LastCount[ch] = 0;
        }

        /// <summary>
        /// Ends a log run. As in MonStop, the timer is disabled first, and on a stop error the
        /// method returns before the file is closed or the controls are unlocked.
        /// </summary>
        private void LogStop(byte ch)
        {


            ArryMeasTimer[ch].Enabled = false;
            short retval;
            retval = Tusbs03cn4.Tusbs03cn4_Counter_Stop(DevId, ch);
            if (retval != 0)
            {
                System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                return;
            }
            file_w[ch].Close();
            ArryLogBtn[ch].Text = CS_LOG_START;
            ArryMonBtn[ch].Enabled = true;
            ArryTimerSel[ch].Enabled = true;
            ArryDividerSel[ch].Enabled = true;
            ArryEdgeUp[ch].Enabled = true;
            ArryEdgeDown[ch].Enabled = true;

            // Unlocks the file-name button only once no channel is still logging.
            if (ArryLogBtn[0].Text == CS_LOG_START && ArryLogBtn[1].Text == CS_LOG_START && ArryLogBtn[2].Text == CS_LOG_START)
            {
                FileNameBtn.Enabled = true;
            }
            ArryEtcMessage[ch].Text = "記録終了";
            CntMode[ch] = CntModeVal.Wait;
        }
        /// <summary>
        /// Shared by all three log buttons, and toggles by caption like MonBtn_Click.
        /// </summary>
        private void LogBtn_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button obj = (System.Windows.Forms.Button)sender;
            byte ch = (byte)obj.Tag;

            if (ArryLogBtn[ch].Text == CS_LOG_START) { LogStart(ch); }
            else { LogStop(ch); }
        }


        /// <summary>
        /// Returns the part after the last backslash; for example, "C:\data\run" gives "run".
        /// </summary>
        private string GetFileName(string filestr)
        {
            string[] W;
            int E;

            W = filestr.Split(new char[] { '\\' });
            E = W.Length - 1;
            if (E >= 0) { return W[E]; }
            else { return ""; }
        }

        /// <summary>
        /// On OK, sets every channel's base path and display title from the one chosen name with a
        /// "_CH1".."_CH3" suffix, restarts numbering at 0 and enables all log buttons. On cancel,
        /// nothing changes.
        /// </summary>
        private void FileNameBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int idx;
                for (idx = 0; idx <= 2; ++idx)
                {
                    SaveFileNameBase[idx] = saveFileDialog1.FileName + "_CH" + (idx + 1).ToString();
                    SaveFileTitle[idx] = GetFileName(saveFileDialog1.FileName) + "_CH" + (idx + 1).ToString();
                    SaveFileCounter[idx] = 0;
                    ArryLogBtn[idx].Enabled = true;
                }

            }
        }
        /// <summary>
        /// Splits milliseconds into whole hours and minutes and fractional seconds. For example,
        /// 3725500 gives 1 hour, remainder 125500, then 2 minutes, remainder 5500, so 5.5000000
        /// seconds.
        /// </summary>
        private string TMSStyle(decimal mSec)
        {
            decimal Hour;
            decimal Minute;
            decimal Second;

            Hour = System.Math.Truncate(mSec / 3600000);
            mSec = mSec - Hour * 3600000;
            Minute = System.Math.Truncate(mSec / 60000);
            mSec = mSec - Minute * 60000;
            Second = mSec / 1000;

            return Hour.ToString() + "時間" + Minute.ToString() + "分" + Second.ToString("0.0000000") + "秒";
        }
        /// <summary>
        /// Converts to seconds with seven decimals; 2500 ms gives "2.5000000 s".
        /// </summary>
        private string SecStyle(decimal mSec)
        {
            decimal Second;

            Second = mSec / 1000;
            return Second.ToString("0.0000000") + " s";
        }
        private string MSecStyle(decimal mSec)
        {
            return mSec.ToString("0.0000") + " ms";
        }
        /// <summary>
        /// Scales milliseconds to microseconds with one decimal; 0.0123 ms gives "12.3 μs".
        /// </summary>
        private string uSecStyle(decimal mSec)
        {
            return (mSec * 1000).ToString("0.0") + " μs";
        }

        /// <summary>
        /// Turns a raw count into a time interval in milliseconds, then formats it according to the
        /// channel's display unit radio button.
        /// </summary>
        private string TimeCharConv(decimal Cnt, short ch)
        {
            decimal dval;
            // The count wraps at 2^32. When the new count is smaller than the last one, 4294967296
            // is added; for example, last 4294967290 and new 10 give 16.
            if (Cnt >= LastCount[ch])
            {
                dval = Cnt - LastCount[ch];
            }
            else
            {
                dval = (4294967296 + Cnt - LastCount[ch]);
            }

            // The divisor follows the timer list: 100ns needs 10000 counts per ms, 1us 1000, 10us
            // 100 and 100us 10. Index 4 (1ms) falls through unscaled because its counts are
            // already milliseconds. For example, 25000 counts at 100ns give 2.5 ms.
            switch (ArryTimerSel[ch].SelectedIndex)
            {
                case 0:
                    dval = dval / 10000;
                    break;
                case 1:
                    dval = dval / 1000;
                    break;
                case 2:
                    dval = dval / 100;
                    break;
                case 3:
                    dval = dval / 10;
                    break;

            }

            if (ArryLogModeHMS[ch].Checked) { return TMSStyle(dval); }
            else if (ArryLogModeS[ch].Checked) { return SecStyle(dval); }
            else if (ArryLogModeMS[ch].Checked) { return MSecStyle(dval); }
            else { return uSecStyle(dval); }
        }


        /// <summary>
        /// Monitor polling: it queries how many entries the FIFO holds and then reads them one at a
        /// time. Each entry updates the display and LastCount, so only the last interval of the
        /// tick remains shown.
        /// </summary>
        private void Tim_FreeCount(byte ch)
        {
            short retval;
            int[] DataH = new int[1];
            int[] DataL = new int[1];
            short rdCnt;
            short fifoCnt;
            decimal dval;

            retval = Tusbs03cn4.Tusbs03cn4_Fifo_Cnt(DevId, ch, out rdCnt);
            if (retval != 0)
            {
                ArryMeasTimer[ch].Enabled = false;
                System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                return;
            }

            // 512 or more entries are treated as overflow and marked by colour and message. A
            // later tick does not clear the mark.
            if (rdCnt >= 512)
            {
                ArryLblFifolen[ch].BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
                ArryEtcMessage[ch].Text = "FIFOオーバフロー";
            }
            // Shows the fill level as a percentage of 512 entries, truncated; for example, 256
            // gives 50%.
            ArryLblFifolen[ch].Text = ((int)(rdCnt / 5.12)).ToString() + "%";

            int idx;
            fifoCnt = rdCnt;
            if (rdCnt != 0)
            {
                // fifoCnt keeps the original total because rdCnt is reused as the in/out count for
                // each single-entry read. A returned count of 0 ends the tick early.
                for (idx = 0; idx < fifoCnt; idx++)
                {
                    rdCnt = 1;
                    retval = Tusbs03cn4.Tusbs03cn4_Fifo_Read(DevId, ch, ref rdCnt, DataH, DataL);
                    if (retval != 0)
                    {
                        ArryMeasTimer[ch].Enabled = false;
                        System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                        return;
                    }
                    if (rdCnt == 0) { return; }
                    // The high and low words are combined as DataL + DataH * 65536. For example,
                    // DataH 2 and DataL 100 give 131172. Decimal keeps the sum exact.
                    dval = DataL[0] + (decimal)DataH[0] * 65536;
                    ArryLblCount[ch].Text = TimeCharConv(dval, ch);
                    LastCount[ch] = dval;
                }
            }



        }
        /// <summary>
        /// Logger polling: it reads every pending entry in one call into 512-element buffers, then
        /// converts, lists and writes each one to the channel file in order.
        /// </summary>
        private void Tim_Logger(byte ch)
        {
            short retval, rdCnt;
            int idx;
            int[] DataH = new int[512];
            int[] DataL = new int[512];
            decimal dval;

            retval = Tusbs03cn4.Tusbs03cn4_Fifo_Cnt(DevId, ch, out rdCnt);
            if (retval != 0)
            {
                System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                ArryMeasTimer[ch].Enabled = false;
                return;
            }

            if (rdCnt >= 512)
            {
                ArryLblFifolen[ch].BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
                ArryEtcMessage[ch].Text = "FIFOオーバーフロー";
            }
            ArryLblFifolen[ch].Text = ((int)(rdCnt / 5.12)).ToString() + "%";

            if (rdCnt != 0)
            {
                // rdCnt goes in as the number requested and comes back as the number actually
                // read, which bounds the loop below.
                retval = Tusbs03cn4.Tusbs03cn4_Fifo_Read(DevId, ch, ref rdCnt, DataH, DataL);
                if (retval != 0)
                {
                    ArryMeasTimer[ch].Enabled = false;
                    System.Windows.Forms.MessageBox.Show(Tusbs03cn4.GetErrMessage(retval));
                    return;
                }
                for (idx = 0; idx < rdCnt; idx++)
                {
                    // Each entry is converted against LastCount before LastCount is updated, so
                    // the file lists successive intervals, not absolute counts.
                    dval = DataL[idx] + (decimal)DataH[idx] * 65536;
                    string TimeStr;
                    TimeStr = TimeCharConv(dval, ch);
                    LastCount[ch] = dval;
                    // Each list entry is prefixed with its five-digit position in the list; for
                    // example, the first entry is "[00000]".
                    ArryListCnt[ch].Items.Add("[" + ArryListCnt[ch].Items.Count.ToString("00000") + "]   " + TimeStr);
                    file_w[ch].WriteLine(TimeStr);
                    // Once the list holds more than 32767 entries, LogStop runs and closes the
                    // file. The rest of this batch is then neither listed nor written.
                    if (ArryListCnt[ch].Items.Count > 32767)
                    {
                        LogStop(ch);
                        ArryEtcMessage[ch].Text = "取込数制限で停止";
                        ArryListCnt[ch].TopIndex = 32766;
                        return;
                    }
                }
                // Scrolls so that the newest entry stays visible after each batch.
                if (ArryListCnt[ch].Items.Count != 0)
                { ArryListCnt[ch].TopIndex = ArryListCnt[ch].Items.Count - 1; } //最下行の表示を最新のデータに
            }

        }

        /// <summary>
        /// Shared tick handler for all three channels; it routes each tick to the routine for that
        /// channel's current mode.
        /// </summary>
        private void MeasTimer_Tick(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Timer obj = (System.Windows.Forms.Timer)sender;
            // The Tag is a boxed byte set in SettingInit and gives the channel index 0 to 2 used
            // with every per-channel array.
            byte ch = (byte)obj.Tag;

            switch (CntMode[ch])
            {
                // The timer is disabled in this state, so this branch runs only if a tick arrives
                // after the mode changes back to Wait, and it stops the timer.
                case CntModeVal.Wait: //入力待ち
                    ArryMeasTimer[ch].Enabled = false;
                    break;

                case CntModeVal.Mon_FreeCount: //フリーカウント
                    Tim_FreeCount(ch);
                    break;

                case CntModeVal.Logger: //ロガー
                    Tim_Logger(ch);
                    break;

            }
        }

    }

}
