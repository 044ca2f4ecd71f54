using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace OutPS
{
    /// <summary>
    /// メイン処理クラス
    /// </summary>
    /// <returns>なし</returns>
    /// <remarks>なし</remarks>
    public partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.chkConPassFlag = new System.Windows.Forms.CheckBox();
            this.btnExecCount = new System.Windows.Forms.Button();
            this.btnExecSource = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.chkExtStatusInvalid = new System.Windows.Forms.CheckBox();
            this.chkExtStatusValid = new System.Windows.Forms.CheckBox();
            this.txtExtRefrashDateTo = new System.Windows.Forms.TextBox();
            this.lblExtSep2 = new System.Windows.Forms.Label();
            this.txtExtRefrashDateFrom = new System.Windows.Forms.TextBox();
            this.txtExtCreateDateTo = new System.Windows.Forms.TextBox();
            this.lblExtSep1 = new System.Windows.Forms.Label();
            this.txtExtCreateDateFrom = new System.Windows.Forms.TextBox();
            this.lblExtStatus = new System.Windows.Forms.Label();
            this.lblExtRefrashDate = new System.Windows.Forms.Label();
            this.lblExtCreateDate = new System.Windows.Forms.Label();
            this.txtExtName = new System.Windows.Forms.TextBox();
            this.lblExtName = new System.Windows.Forms.Label();
            this.chkExtTypeFunction = new System.Windows.Forms.CheckBox();
            this.chkExtTypeProcedure = new System.Windows.Forms.CheckBox();
            this.chkExtTypePackageH = new System.Windows.Forms.CheckBox();
            this.chkExtTypePackageS = new System.Windows.Forms.CheckBox();
            this.lblExtType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConHost = new System.Windows.Forms.TextBox();
            this.lblConHost = new System.Windows.Forms.Label();
            this.txtConPassword = new System.Windows.Forms.TextBox();
            this.lblConPassword = new System.Windows.Forms.Label();
            this.txtConUserID = new System.Windows.Forms.TextBox();
            this.lblConUserID = new System.Windows.Forms.Label();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.dgvOutData = new System.Windows.Forms.DataGridView();
            this.dgvShowData = new System.Windows.Forms.DataGridView();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.chkOutBat = new System.Windows.Forms.CheckBox();
            this.btnOutOpen = new System.Windows.Forms.Button();
            this.btnOut = new System.Windows.Forms.Button();
            this.rdOut2 = new System.Windows.Forms.RadioButton();
            this.txtOutFileName = new System.Windows.Forms.TextBox();
            this.lblOutFileName = new System.Windows.Forms.Label();
            this.rdOut1 = new System.Windows.Forms.RadioButton();
            this.lblOutOption = new System.Windows.Forms.Label();
            this.btnOutRefer = new System.Windows.Forms.Button();
            this.txtOutPath = new System.Windows.Forms.TextBox();
            this.lblOutPath = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StripStatusConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StripStatusInSrc = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StripStatusOutSrc = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StripStatusSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.grp1.SuspendLayout();
            this.grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowData)).BeginInit();
            this.grp3.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.chkConPassFlag);
            this.grp1.Controls.Add(this.btnExecCount);
            this.grp1.Controls.Add(this.btnExecSource);
            this.grp1.Controls.Add(this.label6);
            this.grp1.Controls.Add(this.chkExtStatusInvalid);
            this.grp1.Controls.Add(this.chkExtStatusValid);
            this.grp1.Controls.Add(this.txtExtRefrashDateTo);
            this.grp1.Controls.Add(this.lblExtSep2);
            this.grp1.Controls.Add(this.txtExtRefrashDateFrom);
            this.grp1.Controls.Add(this.txtExtCreateDateTo);
            this.grp1.Controls.Add(this.lblExtSep1);
            this.grp1.Controls.Add(this.txtExtCreateDateFrom);
            this.grp1.Controls.Add(this.lblExtStatus);
            this.grp1.Controls.Add(this.lblExtRefrashDate);
            this.grp1.Controls.Add(this.lblExtCreateDate);
            this.grp1.Controls.Add(this.txtExtName);
            this.grp1.Controls.Add(this.lblExtName);
            this.grp1.Controls.Add(this.chkExtTypeFunction);
            this.grp1.Controls.Add(this.chkExtTypeProcedure);
            this.grp1.Controls.Add(this.chkExtTypePackageH);
            this.grp1.Controls.Add(this.chkExtTypePackageS);
            this.grp1.Controls.Add(this.lblExtType);
            this.grp1.Controls.Add(this.label4);
            this.grp1.Controls.Add(this.txtConHost);
            this.grp1.Controls.Add(this.lblConHost);
            this.grp1.Controls.Add(this.txtConPassword);
            this.grp1.Controls.Add(this.lblConPassword);
            this.grp1.Controls.Add(this.txtConUserID);
            this.grp1.Controls.Add(this.lblConUserID);
            this.grp1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grp1.Location = new System.Drawing.Point(3, 3);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(913, 162);
            this.grp1.TabIndex = 0;
            this.grp1.TabStop = false;
            this.grp1.Text = "Oracle設定情報";
            // 
            // chkConPassFlag
            // 
            this.chkConPassFlag.AutoSize = true;
            this.chkConPassFlag.Location = new System.Drawing.Point(272, 63);
            this.chkConPassFlag.Name = "chkConPassFlag";
            this.chkConPassFlag.Size = new System.Drawing.Size(112, 16);
            this.chkConPassFlag.TabIndex = 5;
            this.chkConPassFlag.Text = "パスワードを保存";
            this.chkConPassFlag.UseVisualStyleBackColor = true;
            // 
            // btnExecCount
            // 
            this.btnExecCount.Location = new System.Drawing.Point(794, 104);
            this.btnExecCount.Name = "btnExecCount";
            this.btnExecCount.Size = new System.Drawing.Size(101, 23);
            this.btnExecCount.TabIndex = 27;
            this.btnExecCount.Text = "件数の表示";
            this.btnExecCount.UseVisualStyleBackColor = true;
            this.btnExecCount.Click += new System.EventHandler(btnExecCount_Click);
            // 
            // btnExecSource
            // 
            this.btnExecSource.Location = new System.Drawing.Point(794, 133);
            this.btnExecSource.Name = "btnExecSource";
            this.btnExecSource.Size = new System.Drawing.Size(101, 23);
            this.btnExecSource.TabIndex = 28;
            this.btnExecSource.Text = "ソースの表示";
            this.btnExecSource.UseVisualStyleBackColor = true;
            this.btnExecSource.Click += new System.EventHandler(this.btnExecSource_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(379, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "抽出条件";
            // 
            // chkExtStatusInvalid
            // 
            this.chkExtStatusInvalid.AutoSize = true;
            this.chkExtStatusInvalid.Checked = true;
            this.chkExtStatusInvalid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtStatusInvalid.Location = new System.Drawing.Point(556, 140);
            this.chkExtStatusInvalid.Name = "chkExtStatusInvalid";
            this.chkExtStatusInvalid.Size = new System.Drawing.Size(75, 16);
            this.chkExtStatusInvalid.TabIndex = 26;
            this.chkExtStatusInvalid.Text = "INVALID";
            this.chkExtStatusInvalid.UseVisualStyleBackColor = true;
            // 
            // chkExtStatusValid
            // 
            this.chkExtStatusValid.AutoSize = true;
            this.chkExtStatusValid.Checked = true;
            this.chkExtStatusValid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtStatusValid.Location = new System.Drawing.Point(476, 140);
            this.chkExtStatusValid.Name = "chkExtStatusValid";
            this.chkExtStatusValid.Size = new System.Drawing.Size(62, 16);
            this.chkExtStatusValid.TabIndex = 25;
            this.chkExtStatusValid.Text = "VALID";
            this.chkExtStatusValid.UseVisualStyleBackColor = true;
            // 
            // txtExtRefrashDateTo
            // 
            this.txtExtRefrashDateTo.Location = new System.Drawing.Point(587, 113);
            this.txtExtRefrashDateTo.Name = "txtExtRefrashDateTo";
            this.txtExtRefrashDateTo.Size = new System.Drawing.Size(84, 19);
            this.txtExtRefrashDateTo.TabIndex = 23;
            // 
            // lblExtSep2
            // 
            this.lblExtSep2.AutoSize = true;
            this.lblExtSep2.Location = new System.Drawing.Point(564, 117);
            this.lblExtSep2.Name = "lblExtSep2";
            this.lblExtSep2.Size = new System.Drawing.Size(18, 12);
            this.lblExtSep2.TabIndex = 22;
            this.lblExtSep2.Text = "～";
            // 
            // txtExtRefrashDateFrom
            // 
            this.txtExtRefrashDateFrom.Location = new System.Drawing.Point(476, 113);
            this.txtExtRefrashDateFrom.Name = "txtExtRefrashDateFrom";
            this.txtExtRefrashDateFrom.Size = new System.Drawing.Size(84, 19);
            this.txtExtRefrashDateFrom.TabIndex = 21;
            // 
            // txtExtCreateDateTo
            // 
            this.txtExtCreateDateTo.Location = new System.Drawing.Point(587, 88);
            this.txtExtCreateDateTo.Name = "txtExtCreateDateTo";
            this.txtExtCreateDateTo.Size = new System.Drawing.Size(84, 19);
            this.txtExtCreateDateTo.TabIndex = 19;
            // 
            // lblExtSep1
            // 
            this.lblExtSep1.AutoSize = true;
            this.lblExtSep1.Location = new System.Drawing.Point(564, 92);
            this.lblExtSep1.Name = "lblExtSep1";
            this.lblExtSep1.Size = new System.Drawing.Size(18, 12);
            this.lblExtSep1.TabIndex = 18;
            this.lblExtSep1.Text = "～";
            // 
            // txtExtCreateDateFrom
            // 
            this.txtExtCreateDateFrom.Location = new System.Drawing.Point(476, 88);
            this.txtExtCreateDateFrom.Name = "txtExtCreateDateFrom";
            this.txtExtCreateDateFrom.Size = new System.Drawing.Size(84, 19);
            this.txtExtCreateDateFrom.TabIndex = 17;
            // 
            // lblExtStatus
            // 
            this.lblExtStatus.AutoSize = true;
            this.lblExtStatus.Location = new System.Drawing.Point(404, 141);
            this.lblExtStatus.Name = "lblExtStatus";
            this.lblExtStatus.Size = new System.Drawing.Size(62, 12);
            this.lblExtStatus.TabIndex = 24;
            this.lblExtStatus.Text = "STATUS：";
            // 
            // lblExtRefrashDate
            // 
            this.lblExtRefrashDate.AutoSize = true;
            this.lblExtRefrashDate.Location = new System.Drawing.Point(405, 118);
            this.lblExtRefrashDate.Name = "lblExtRefrashDate";
            this.lblExtRefrashDate.Size = new System.Drawing.Size(51, 12);
            this.lblExtRefrashDate.TabIndex = 20;
            this.lblExtRefrashDate.Text = "更新日：";
            // 
            // lblExtCreateDate
            // 
            this.lblExtCreateDate.AutoSize = true;
            this.lblExtCreateDate.Location = new System.Drawing.Point(405, 92);
            this.lblExtCreateDate.Name = "lblExtCreateDate";
            this.lblExtCreateDate.Size = new System.Drawing.Size(51, 12);
            this.lblExtCreateDate.TabIndex = 16;
            this.lblExtCreateDate.Text = "作成日：";
            // 
            // txtExtName
            // 
            this.txtExtName.Location = new System.Drawing.Point(476, 63);
            this.txtExtName.Name = "txtExtName";
            this.txtExtName.Size = new System.Drawing.Size(411, 19);
            this.txtExtName.TabIndex = 15;
            this.txtExtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExtName_KeyPress);
            // 
            // lblExtName
            // 
            this.lblExtName.AutoSize = true;
            this.lblExtName.Location = new System.Drawing.Point(405, 66);
            this.lblExtName.Name = "lblExtName";
            this.lblExtName.Size = new System.Drawing.Size(38, 12);
            this.lblExtName.TabIndex = 14;
            this.lblExtName.Text = "名称：";
            // 
            // chkExtTypeFunction
            // 
            this.chkExtTypeFunction.AutoSize = true;
            this.chkExtTypeFunction.Checked = true;
            this.chkExtTypeFunction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtTypeFunction.Location = new System.Drawing.Point(806, 40);
            this.chkExtTypeFunction.Name = "chkExtTypeFunction";
            this.chkExtTypeFunction.Size = new System.Drawing.Size(89, 16);
            this.chkExtTypeFunction.TabIndex = 13;
            this.chkExtTypeFunction.Text = "FUNCTION";
            this.chkExtTypeFunction.UseVisualStyleBackColor = true;
            // 
            // chkExtTypeProcedure
            // 
            this.chkExtTypeProcedure.AutoSize = true;
            this.chkExtTypeProcedure.Checked = true;
            this.chkExtTypeProcedure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtTypeProcedure.Location = new System.Drawing.Point(703, 40);
            this.chkExtTypeProcedure.Name = "chkExtTypeProcedure";
            this.chkExtTypeProcedure.Size = new System.Drawing.Size(102, 16);
            this.chkExtTypeProcedure.TabIndex = 12;
            this.chkExtTypeProcedure.Text = "PROCEDURE";
            this.chkExtTypeProcedure.UseVisualStyleBackColor = true;
            // 
            // chkExtTypePackageH
            // 
            this.chkExtTypePackageH.AutoSize = true;
            this.chkExtTypePackageH.Checked = true;
            this.chkExtTypePackageH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtTypePackageH.Location = new System.Drawing.Point(592, 40);
            this.chkExtTypePackageH.Name = "chkExtTypePackageH";
            this.chkExtTypePackageH.Size = new System.Drawing.Size(110, 16);
            this.chkExtTypePackageH.TabIndex = 11;
            this.chkExtTypePackageH.Text = "PACKAGE本体";
            this.chkExtTypePackageH.UseVisualStyleBackColor = true;
            // 
            // chkExtTypePackageS
            // 
            this.chkExtTypePackageS.AutoSize = true;
            this.chkExtTypePackageS.Checked = true;
            this.chkExtTypePackageS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtTypePackageS.Location = new System.Drawing.Point(476, 40);
            this.chkExtTypePackageS.Name = "chkExtTypePackageS";
            this.chkExtTypePackageS.Size = new System.Drawing.Size(110, 16);
            this.chkExtTypePackageS.TabIndex = 10;
            this.chkExtTypePackageS.Text = "PACKAGE宣言";
            this.chkExtTypePackageS.UseVisualStyleBackColor = true;
            // 
            // lblExtType
            // 
            this.lblExtType.AutoSize = true;
            this.lblExtType.Location = new System.Drawing.Point(405, 41);
            this.lblExtType.Name = "lblExtType";
            this.lblExtType.Size = new System.Drawing.Size(44, 12);
            this.lblExtType.TabIndex = 9;
            this.lblExtType.Text = "TYPE：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(13, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "接続情報";
            // 
            // txtConHost
            // 
            this.txtConHost.Location = new System.Drawing.Point(121, 84);
            this.txtConHost.Name = "txtConHost";
            this.txtConHost.Size = new System.Drawing.Size(145, 19);
            this.txtConHost.TabIndex = 7;
            // 
            // lblConHost
            // 
            this.lblConHost.AutoSize = true;
            this.lblConHost.Location = new System.Drawing.Point(40, 87);
            this.lblConHost.Name = "lblConHost";
            this.lblConHost.Size = new System.Drawing.Size(81, 12);
            this.lblConHost.TabIndex = 6;
            this.lblConHost.Text = "ホスト文字列：";
            // 
            // txtConPassword
            // 
            this.txtConPassword.Location = new System.Drawing.Point(121, 60);
            this.txtConPassword.Name = "txtConPassword";
            this.txtConPassword.PasswordChar = '*';
            this.txtConPassword.Size = new System.Drawing.Size(145, 19);
            this.txtConPassword.TabIndex = 4;
            // 
            // lblConPassword
            // 
            this.lblConPassword.AutoSize = true;
            this.lblConPassword.Location = new System.Drawing.Point(40, 63);
            this.lblConPassword.Name = "lblConPassword";
            this.lblConPassword.Size = new System.Drawing.Size(64, 12);
            this.lblConPassword.TabIndex = 3;
            this.lblConPassword.Text = "パスワード：";
            // 
            // txtConUserID
            // 
            this.txtConUserID.Location = new System.Drawing.Point(121, 35);
            this.txtConUserID.Name = "txtConUserID";
            this.txtConUserID.Size = new System.Drawing.Size(145, 19);
            this.txtConUserID.TabIndex = 2;
            // 
            // lblConUserID
            // 
            this.lblConUserID.AutoSize = true;
            this.lblConUserID.Location = new System.Drawing.Point(40, 39);
            this.lblConUserID.Name = "lblConUserID";
            this.lblConUserID.Size = new System.Drawing.Size(58, 12);
            this.lblConUserID.TabIndex = 1;
            this.lblConUserID.Text = "ユーザID：";
            // 
            // grp2
            // 
            this.grp2.BackColor = System.Drawing.SystemColors.Control;
            this.grp2.Controls.Add(this.label2);
            this.grp2.Controls.Add(this.label1);
            this.grp2.Controls.Add(this.btnBack);
            this.grp2.Controls.Add(this.btnSend);
            this.grp2.Controls.Add(this.dgvOutData);
            this.grp2.Controls.Add(this.dgvShowData);
            this.grp2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grp2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp2.Location = new System.Drawing.Point(3, 171);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(915, 407);
            this.grp2.TabIndex = 1;
            this.grp2.TabStop = false;
            this.grp2.Text = "ソース一覧";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(494, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "出力対象ソース";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(13, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "抽出ソース";
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(434, 210);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(45, 30);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "<<";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(434, 141);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(45, 30);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = ">>";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // dgvOutData
            // 
            this.dgvOutData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutData.Location = new System.Drawing.Point(485, 36);
            this.dgvOutData.Name = "dgvOutData";
            this.dgvOutData.RowTemplate.Height = 21;
            this.dgvOutData.Size = new System.Drawing.Size(423, 356);
            this.dgvOutData.TabIndex = 5;
            this.dgvOutData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOutData_CellDoubleClick);
            // 
            // dgvShowData
            // 
            this.dgvShowData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShowData.Location = new System.Drawing.Point(9, 36);
            this.dgvShowData.Name = "dgvShowData";
            this.dgvShowData.RowTemplate.Height = 21;
            this.dgvShowData.Size = new System.Drawing.Size(423, 356);
            this.dgvShowData.TabIndex = 1;
            this.dgvShowData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShowData_CellDoubleClick);
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.chkOutBat);
            this.grp3.Controls.Add(this.btnOutOpen);
            this.grp3.Controls.Add(this.btnOut);
            this.grp3.Controls.Add(this.rdOut2);
            this.grp3.Controls.Add(this.txtOutFileName);
            this.grp3.Controls.Add(this.lblOutFileName);
            this.grp3.Controls.Add(this.rdOut1);
            this.grp3.Controls.Add(this.lblOutOption);
            this.grp3.Controls.Add(this.btnOutRefer);
            this.grp3.Controls.Add(this.txtOutPath);
            this.grp3.Controls.Add(this.lblOutPath);
            this.grp3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grp3.Location = new System.Drawing.Point(5, 584);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(768, 125);
            this.grp3.TabIndex = 2;
            this.grp3.TabStop = false;
            this.grp3.Text = "出力";
            // 
            // chkOutBat
            // 
            this.chkOutBat.AutoSize = true;
            this.chkOutBat.Enabled = false;
            this.chkOutBat.Location = new System.Drawing.Point(66, 106);
            this.chkOutBat.Name = "chkOutBat";
            this.chkOutBat.Size = new System.Drawing.Size(117, 16);
            this.chkOutBat.TabIndex = 10;
            this.chkOutBat.Text = "batファイルを作成";
            this.chkOutBat.UseVisualStyleBackColor = true;
            // 
            // btnOutOpen
            // 
            this.btnOutOpen.Location = new System.Drawing.Point(713, 16);
            this.btnOutOpen.Name = "btnOutOpen";
            this.btnOutOpen.Size = new System.Drawing.Size(49, 23);
            this.btnOutOpen.TabIndex = 8;
            this.btnOutOpen.Text = "開く";
            this.btnOutOpen.UseVisualStyleBackColor = true;
            this.btnOutOpen.Click += new System.EventHandler(this.btnOutOpen_Click);
            // 
            // btnOut
            // 
            this.btnOut.Location = new System.Drawing.Point(657, 62);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(105, 56);
            this.btnOut.TabIndex = 9;
            this.btnOut.Text = "出力開始";
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // rdOut2
            // 
            this.rdOut2.AutoSize = true;
            this.rdOut2.Location = new System.Drawing.Point(66, 84);
            this.rdOut2.Name = "rdOut2";
            this.rdOut2.Size = new System.Drawing.Size(419, 16);
            this.rdOut2.TabIndex = 6;
            this.rdOut2.Text = "”出力対象ソース”に移動したものを”名称”ごとに出力(ファイル名は \"名称\")";
            this.rdOut2.UseVisualStyleBackColor = true;
            // 
            // txtOutFileName
            // 
            this.txtOutFileName.Location = new System.Drawing.Point(463, 61);
            this.txtOutFileName.Name = "txtOutFileName";
            this.txtOutFileName.Size = new System.Drawing.Size(188, 19);
            this.txtOutFileName.TabIndex = 5;
            // 
            // lblOutFileName
            // 
            this.lblOutFileName.AutoSize = true;
            this.lblOutFileName.Location = new System.Drawing.Point(400, 64);
            this.lblOutFileName.Name = "lblOutFileName";
            this.lblOutFileName.Size = new System.Drawing.Size(63, 12);
            this.lblOutFileName.TabIndex = 4;
            this.lblOutFileName.Text = "ファイル名：";
            // 
            // rdOut1
            // 
            this.rdOut1.AutoSize = true;
            this.rdOut1.Checked = true;
            this.rdOut1.Location = new System.Drawing.Point(66, 62);
            this.rdOut1.Name = "rdOut1";
            this.rdOut1.Size = new System.Drawing.Size(328, 16);
            this.rdOut1.TabIndex = 3;
            this.rdOut1.TabStop = true;
            this.rdOut1.Text = "”出力対象ソース”に移動したものを1つのファイルとして出力";
            this.rdOut1.UseVisualStyleBackColor = true;
            // 
            // lblOutOption
            // 
            this.lblOutOption.AutoSize = true;
            this.lblOutOption.Location = new System.Drawing.Point(13, 45);
            this.lblOutOption.Name = "lblOutOption";
            this.lblOutOption.Size = new System.Drawing.Size(86, 12);
            this.lblOutOption.TabIndex = 2;
            this.lblOutOption.Text = "出力オプション：";
            // 
            // btnOutRefer
            // 
            this.btnOutRefer.Location = new System.Drawing.Point(659, 16);
            this.btnOutRefer.Name = "btnOutRefer";
            this.btnOutRefer.Size = new System.Drawing.Size(49, 23);
            this.btnOutRefer.TabIndex = 7;
            this.btnOutRefer.Text = "参照";
            this.btnOutRefer.UseVisualStyleBackColor = true;
            this.btnOutRefer.Click += new System.EventHandler(this.btnOutRefer_Click);
            // 
            // txtOutPath
            // 
            this.txtOutPath.Location = new System.Drawing.Point(66, 18);
            this.txtOutPath.Name = "txtOutPath";
            this.txtOutPath.Size = new System.Drawing.Size(587, 19);
            this.txtOutPath.TabIndex = 1;
            // 
            // lblOutPath
            // 
            this.lblOutPath.AutoSize = true;
            this.lblOutPath.Location = new System.Drawing.Point(13, 21);
            this.lblOutPath.Name = "lblOutPath";
            this.lblOutPath.Size = new System.Drawing.Size(51, 12);
            this.lblOutPath.TabIndex = 0;
            this.lblOutPath.Text = "出力先：";
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel1,
            this.StripStatusConnect,
            this.toolStripStatusLabel2,
            this.StripStatusInSrc,
            this.toolStripStatusLabel3,
            this.StripStatusOutSrc,
            this.toolStripStatusLabel4,
            this.StripStatusSum,
            this.toolStripProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 717);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(928, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 3;
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.AutoSize = false;
            this.toolStripStatusLabel5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(59, 17);
            this.toolStripStatusLabel5.Text = "Ver1.0.0";
            this.toolStripStatusLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabel1.Text = "接続情報：";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StripStatusConnect
            // 
            this.StripStatusConnect.AutoSize = false;
            this.StripStatusConnect.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StripStatusConnect.Name = "StripStatusConnect";
            this.StripStatusConnect.Size = new System.Drawing.Size(80, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(170, 17);
            this.toolStripStatusLabel2.Text = "抽出ソースの件数：";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StripStatusInSrc
            // 
            this.StripStatusInSrc.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StripStatusInSrc.Name = "StripStatusInSrc";
            this.StripStatusInSrc.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(170, 17);
            this.toolStripStatusLabel3.Text = "出力対象の件数：";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StripStatusOutSrc
            // 
            this.StripStatusOutSrc.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StripStatusOutSrc.Name = "StripStatusOutSrc";
            this.StripStatusOutSrc.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.AutoSize = false;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(170, 17);
            this.toolStripStatusLabel4.Text = "合計件数：";
            this.toolStripStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StripStatusSum
            // 
            this.StripStatusSum.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StripStatusSum.Name = "StripStatusSum";
            this.StripStatusSum.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar.Step = 1;
            this.toolStripProgressBar.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 739);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.grp2);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.grp3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PL/SQLをまとめて出力 Simple Edition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowData)).EndInit();
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox grp1;
        private Button btnExecCount;
        private Button btnExecSource;
        private Label label6;
        private CheckBox chkExtStatusInvalid;
        private CheckBox chkExtStatusValid;
        private TextBox txtExtRefrashDateTo;
        private Label lblExtSep2;
        private TextBox txtExtRefrashDateFrom;
        private TextBox txtExtCreateDateTo;
        private Label lblExtSep1;
        private TextBox txtExtCreateDateFrom;
        private Label lblExtStatus;
        private Label lblExtRefrashDate;
        private Label lblExtCreateDate;
        private TextBox txtExtName;
        private Label lblExtName;
        private CheckBox chkExtTypeFunction;
        private CheckBox chkExtTypeProcedure;
        private CheckBox chkExtTypePackageH;
        private CheckBox chkExtTypePackageS;
        private Label lblExtType;
        private Label label4;
        private TextBox txtConHost;
        private Label lblConHost;
        private TextBox txtConPassword;
        private Label lblConPassword;
        private TextBox txtConUserID;
        private Label lblConUserID;
        private GroupBox grp3;
        private GroupBox grp2;
        private DataGridView dgvOutData;
        private DataGridView dgvShowData;
        private RadioButton rdOut2;
        private TextBox txtOutFileName;
        private Label lblOutFileName;
        private RadioButton rdOut1;
        private Label lblOutOption;
        private Button btnOutRefer;
        private TextBox txtOutPath;
        private Label lblOutPath;
        private CheckBox chkConPassFlag;
        private Label label2;
        private Label label1;
        private Button btnBack;
        private Button btnSend;
        private Button btnOut;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripStatusLabel StripStatusConnect;
        private ToolStripStatusLabel StripStatusInSrc;
        private ToolStripStatusLabel StripStatusOutSrc;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel StripStatusSum;
        private Button btnOutOpen;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private CheckBox chkOutBat;

		#endregion
	}
}
