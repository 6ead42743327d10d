namespace FreeSky
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHelpSupernode = new System.Windows.Forms.Button();
            this.btnHelpRAM = new System.Windows.Forms.Button();
            this.btnHelpAPI = new System.Windows.Forms.Button();
            this.btnHelpUserStatus = new System.Windows.Forms.Button();
            this.btnHelpLanguage = new System.Windows.Forms.Button();
            this.btnHelpScreensharing = new System.Windows.Forms.Button();
            this.btnHelpUpdateCheck = new System.Windows.Forms.Button();
            this.btnHelpPersonalisation = new System.Windows.Forms.Button();
            this.btnHelpContactImport = new System.Windows.Forms.Button();
            this.btnHelpFileTransfer = new System.Windows.Forms.Button();
            this.cbDisableSuperNode = new System.Windows.Forms.CheckBox();
            this.cbDisableScreenSharing = new System.Windows.Forms.CheckBox();
            this.cbRamMode = new System.Windows.Forms.CheckBox();
            this.cbDisableUpdateCheck = new System.Windows.Forms.CheckBox();
            this.cbDisableApi = new System.Windows.Forms.CheckBox();
            this.cdDisableUserStatus = new System.Windows.Forms.CheckBox();
            this.cbDisableLanguageEditing = new System.Windows.Forms.CheckBox();
            this.cbDisablePersonalization = new System.Windows.Forms.CheckBox();
            this.cbDisableContactImport = new System.Windows.Forms.CheckBox();
            this.cbFileTransfer = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lDisclaimer = new System.Windows.Forms.Label();
            this.lAdStatus = new System.Windows.Forms.Label();
            this.btnDisableAds = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnHelpSupernode);
            this.groupBox1.Controls.Add(this.btnHelpRAM);
            this.groupBox1.Controls.Add(this.btnHelpAPI);
            this.groupBox1.Controls.Add(this.btnHelpUserStatus);
            this.groupBox1.Controls.Add(this.btnHelpLanguage);
            this.groupBox1.Controls.Add(this.btnHelpScreensharing);
            this.groupBox1.Controls.Add(this.btnHelpUpdateCheck);
            this.groupBox1.Controls.Add(this.btnHelpPersonalisation);
            this.groupBox1.Controls.Add(this.btnHelpContactImport);
            this.groupBox1.Controls.Add(this.btnHelpFileTransfer);
            this.groupBox1.Controls.Add(this.cbDisableSuperNode);
            this.groupBox1.Controls.Add(this.cbDisableScreenSharing);
            this.groupBox1.Controls.Add(this.cbRamMode);
            this.groupBox1.Controls.Add(this.cbDisableUpdateCheck);
            this.groupBox1.Controls.Add(this.cbDisableApi);
            this.groupBox1.Controls.Add(this.cdDisableUserStatus);
            this.groupBox1.Controls.Add(this.cbDisableLanguageEditing);
            this.groupBox1.Controls.Add(this.cbDisablePersonalization);
            this.groupBox1.Controls.Add(this.cbDisableContactImport);
            this.groupBox1.Controls.Add(this.cbFileTransfer);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnHelpSupernode
            // 
            resources.ApplyResources(this.btnHelpSupernode, "btnHelpSupernode");
            this.btnHelpSupernode.Name = "btnHelpSupernode";
            this.btnHelpSupernode.UseVisualStyleBackColor = true;
            this.btnHelpSupernode.Click += new System.EventHandler(this.btnHelpSupernode_Click);
            // 
            // btnHelpRAM
            // 
            resources.ApplyResources(this.btnHelpRAM, "btnHelpRAM");
            this.btnHelpRAM.Name = "btnHelpRAM";
            this.btnHelpRAM.UseVisualStyleBackColor = true;
            this.btnHelpRAM.Click += new System.EventHandler(this.btnHelpRAM_Click);
            // 
            // btnHelpAPI
            // 
            resources.ApplyResources(this.btnHelpAPI, "btnHelpAPI");
            this.btnHelpAPI.Name = "btnHelpAPI";
            this.btnHelpAPI.UseVisualStyleBackColor = true;
            this.btnHelpAPI.Click += new System.EventHandler(this.btnHelpAPI_Click);
            // 
            // btnHelpUserStatus
            // 
            resources.ApplyResources(this.btnHelpUserStatus, "btnHelpUserStatus");
            this.btnHelpUserStatus.Name = "btnHelpUserStatus";
            this.btnHelpUserStatus.UseVisualStyleBackColor = true;
            this.btnHelpUserStatus.Click += new System.EventHandler(this.btnHelpUserStatus_Click);
            // 
            // btnHelpLanguage
            // 
            resources.ApplyResources(this.btnHelpLanguage, "btnHelpLanguage");
            this.btnHelpLanguage.Name = "btnHelpLanguage";
            this.btnHelpLanguage.UseVisualStyleBackColor = true;
            this.btnHelpLanguage.Click += new System.EventHandler(this.btnHelpLanguage_Click);
            // 
            // btnHelpScreensharing
            // 
            resources.ApplyResources(this.btnHelpScreensharing, "btnHelpScreensharing");
            this.btnHelpScreensharing.Name = "btnHelpScreensharing";
            this.btnHelpScreensharing.UseVisualStyleBackColor = true;
            this.btnHelpScreensharing.Click += new System.EventHandler(this.btnHelpScreensharing_Click);
            // 
            // btnHelpUpdateCheck
            // 
            resources.ApplyResources(this.btnHelpUpdateCheck, "btnHelpUpdateCheck");
            this.btnHelpUpdateCheck.Name = "btnHelpUpdateCheck";
            this.btnHelpUpdateCheck.UseVisualStyleBackColor = true;
            this.btnHelpUpdateCheck.Click += new System.EventHandler(this.btnHelpUpdateCheck_Click);
            // 
            // btnHelpPersonalisation
            // 
            resources.ApplyResources(this.btnHelpPersonalisation, "btnHelpPersonalisation");
            this.btnHelpPersonalisation.Name = "btnHelpPersonalisation";
            this.btnHelpPersonalisation.UseVisualStyleBackColor = true;
            this.btnHelpPersonalisation.Click += new System.EventHandler(this.btnHelpPersonalisation_Click);
            // 
            // btnHelpContactImport
            // 
            resources.ApplyResources(this.btnHelpContactImport, "btnHelpContactImport");
            this.btnHelpContactImport.Name = "btnHelpContactImport";
            this.btnHelpContactImport.UseVisualStyleBackColor = true;
            this.btnHelpContactImport.Click += new System.EventHandler(this.btnHelpContactImport_Click);
            // 
            // btnHelpFileTransfer
            // 
            resources.ApplyResources(this.btnHelpFileTransfer, "btnHelpFileTransfer");
            this.btnHelpFileTransfer.Name = "btnHelpFileTransfer";
            this.btnHelpFileTransfer.UseVisualStyleBackColor = true;
            this.btnHelpFileTransfer.Click += new System.EventHandler(this.btnHelpFileTransfer_Click);
            // 
            // cbDisableSuperNode
            // 
            resources.ApplyResources(this.cbDisableSuperNode, "cbDisableSuperNode");
            this.cbDisableSuperNode.Name = "cbDisableSuperNode";
            this.cbDisableSuperNode.UseVisualStyleBackColor = true;
            this.cbDisableSuperNode.CheckedChanged += new System.EventHandler(this.cbDisableSuperNode_CheckedChanged);
            // 
            // cbDisableScreenSharing
            // 
            resources.ApplyResources(this.cbDisableScreenSharing, "cbDisableScreenSharing");
            this.cbDisableScreenSharing.Name = "cbDisableScreenSharing";
            this.cbDisableScreenSharing.UseVisualStyleBackColor = true;
            this.cbDisableScreenSharing.CheckedChanged += new System.EventHandler(this.cbDisableScreenSharing_CheckedChanged);
            // 
            // cbRamMode
            // 
            resources.ApplyResources(this.cbRamMode, "cbRamMode");
            this.cbRamMode.Name = "cbRamMode";
            this.cbRamMode.UseVisualStyleBackColor = true;
            this.cbRamMode.CheckedChanged += new System.EventHandler(this.cbRamMode_CheckedChanged);
            // 
            // cbDisableUpdateCheck
            // 
            resources.ApplyResources(this.cbDisableUpdateCheck, "cbDisableUpdateCheck");
            this.cbDisableUpdateCheck.Name = "cbDisableUpdateCheck";
            this.cbDisableUpdateCheck.UseVisualStyleBackColor = true;
            this.cbDisableUpdateCheck.CheckedChanged += new System.EventHandler(this.cbDisableUpdateCheck_CheckedChanged);
            // 
            // cbDisableApi
            // 
            resources.ApplyResources(this.cbDisableApi, "cbDisableApi");
            this.cbDisableApi.Name = "cbDisableApi";
            this.cbDisableApi.UseVisualStyleBackColor = true;
            this.cbDisableApi.CheckedChanged += new System.EventHandler(this.cbDisableApi_CheckedChanged);
            // 
            // cdDisableUserStatus
            // 
            resources.ApplyResources(this.cdDisableUserStatus, "cdDisableUserStatus");
            this.cdDisableUserStatus.Name = "cdDisableUserStatus";
            this.cdDisableUserStatus.UseVisualStyleBackColor = true;
            this.cdDisableUserStatus.CheckedChanged += new System.EventHandler(this.cdDisableUserStatus_CheckedChanged);
            // 
            // cbDisableLanguageEditing
            // 
            resources.ApplyResources(this.cbDisableLanguageEditing, "cbDisableLanguageEditing");
            this.cbDisableLanguageEditing.Name = "cbDisableLanguageEditing";
            this.cbDisableLanguageEditing.UseVisualStyleBackColor = true;
            this.cbDisableLanguageEditing.CheckedChanged += new System.EventHandler(this.cbDisableLanguageEditing_CheckedChanged);
            // 
            // cbDisablePersonalization
            // 
            resources.ApplyResources(this.cbDisablePersonalization, "cbDisablePersonalization");
            this.cbDisablePersonalization.Name = "cbDisablePersonalization";
            this.cbDisablePersonalization.UseVisualStyleBackColor = true;
            this.cbDisablePersonalization.CheckedChanged += new System.EventHandler(this.cbDisablePersonalization_CheckedChanged);
            // 
            // cbDisableContactImport
            // 
            resources.ApplyResources(this.cbDisableContactImport, "cbDisableContactImport");
            this.cbDisableContactImport.Name = "cbDisableContactImport";
            this.cbDisableContactImport.UseVisualStyleBackColor = true;
            this.cbDisableContactImport.CheckedChanged += new System.EventHandler(this.cbDisableContactImport_CheckedChanged);
            // 
            // cbFileTransfer
            // 
            resources.ApplyResources(this.cbFileTransfer, "cbFileTransfer");
            this.cbFileTransfer.Name = "cbFileTransfer";
            this.cbFileTransfer.UseVisualStyleBackColor = true;
            this.cbFileTransfer.CheckedChanged += new System.EventHandler(this.cbFileTransfer_CheckedChanged);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.IsLink = true;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.VisitedLinkColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel3.Click += new System.EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.IsLink = true;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            this.toolStripStatusLabel4.VisitedLinkColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel4.Click += new System.EventHandler(this.toolStripStatusLabel4_Click);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.VisitedLinkColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Spring = true;
            // 
            // lDisclaimer
            // 
            resources.ApplyResources(this.lDisclaimer, "lDisclaimer");
            this.lDisclaimer.Name = "lDisclaimer";
            // 
            // lAdStatus
            // 
            resources.ApplyResources(this.lAdStatus, "lAdStatus");
            this.lAdStatus.Name = "lAdStatus";
            // 
            // btnDisableAds
            // 
            resources.ApplyResources(this.btnDisableAds, "btnDisableAds");
            this.btnDisableAds.Name = "btnDisableAds";
            this.btnDisableAds.UseVisualStyleBackColor = true;
            this.btnDisableAds.Click += new System.EventHandler(this.btnDisableAds_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnDisableAds);
            this.groupBox2.Controls.Add(this.lAdStatus);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lDisclaimer);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.CheckBox cbFileTransfer;
        private System.Windows.Forms.CheckBox cbRamMode;
        private System.Windows.Forms.CheckBox cbDisableUpdateCheck;
        private System.Windows.Forms.CheckBox cbDisableApi;
        private System.Windows.Forms.CheckBox cdDisableUserStatus;
        private System.Windows.Forms.CheckBox cbDisableLanguageEditing;
        private System.Windows.Forms.CheckBox cbDisablePersonalization;
        private System.Windows.Forms.CheckBox cbDisableContactImport;
        private System.Windows.Forms.Label lDisclaimer;
        private System.Windows.Forms.CheckBox cbDisableScreenSharing;
        private System.Windows.Forms.CheckBox cbDisableSuperNode;
        private System.Windows.Forms.Label lAdStatus;
        private System.Windows.Forms.Button btnDisableAds;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnHelpScreensharing;
        private System.Windows.Forms.Button btnHelpUpdateCheck;
        private System.Windows.Forms.Button btnHelpPersonalisation;
        private System.Windows.Forms.Button btnHelpContactImport;
        private System.Windows.Forms.Button btnHelpFileTransfer;
        private System.Windows.Forms.Button btnHelpSupernode;
        private System.Windows.Forms.Button btnHelpRAM;
        private System.Windows.Forms.Button btnHelpAPI;
        private System.Windows.Forms.Button btnHelpUserStatus;
        private System.Windows.Forms.Button btnHelpLanguage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
    }
}
