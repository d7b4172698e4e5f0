/*
 * Shows a fixed-border activation form that collects a name, company, email and activation code,
 * and switches between a compact layout and an expanded one with activation-method radio buttons
 * and a troubleshooting group. Edits to name, email or code and every radio change call
 * OnAnyUpdate. The Cancel button calls OnAnyUpdate, saves details through
 * Module1.SaveCommonDetails using the public m_uinfo pointer, and sets m_return. Closing with the
 * window's X also sets m_return to CANCEL_BUTTON. Callers read the public fields m_return,
 * m_activatedFeature and m_actcode after the form closes.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

namespace FNEActivationDlg
{
    /// <summary>
    /// Implements the activation dialog.
    /// </summary>
    public partial class Dialog : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// The radio buttons, buttonDeactivate (y=412) and the troubleshooting group (y=280) sit
        /// below the compact height of 250, so they only show when SetMoreDetails expands the form.
        /// </summary>
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelActivationCode;
        private System.Windows.Forms.TextBox textBoxActivationCode;
        private System.Windows.Forms.Label labelFeature;
        private System.Windows.Forms.Label labelActivationCodeMask;
        private System.Windows.Forms.Button buttonMoreOptions;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonDeactivate;
        private System.Windows.Forms.Button buttonActivate;
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.RadioButton radioButtonOnline;
        private System.Windows.Forms.RadioButton radioButtonEmail;
        private System.Windows.Forms.RadioButton radioButtonUpload;
        private System.Windows.Forms.RadioButton radioButtonLater;
        private System.Windows.Forms.GroupBox groupBoxTroubleshooting;
        private System.Windows.Forms.TextBox textBoxForHelp;
        private System.Windows.Forms.TextBox textBoxContact;
        private System.Windows.Forms.LinkLabel linkLabelPE;
        private System.Windows.Forms.Label labelHostId;
        private System.Windows.Forms.TextBox textBoxHostId;
        private System.Windows.Forms.Button buttonLicenseDetails;
        private System.Windows.Forms.Button buttonLog;

        /// <summary>
        /// Disposed in Dispose when not null. InitializeComponent never assigns it, so it stays
        /// null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Int32 m_numActivatedLicenses = 0;
        private Int32 m_numActivatedFeatures = 0;

        private String labelFeatureName = null;
        private String m_SKUName = null;
        public static String flexeraEmail = "activate@vendor.example";

        const Int32 FNE_ActivationCodeLength = 19;
        /// <summary>
        /// False means compact layout. buttonMoreOptions_Click flips it and SetMoreDetails applies
        /// it.
        /// </summary>
        private Boolean moreDetailsMode = false;
        /// <summary>
        /// Stays null unless assigned from outside the class. buttonQuit_Click passes it as is to
        /// Module1.SaveCommonDetails.
        /// </summary>
        public unsafe UserInfo* m_uinfo = null;
        public unsafe ProgInfo* m_pinfo = null;
        /// <summary>
        /// Left at its default unless the Cancel button or a user close sets CANCEL_BUTTON.
        /// </summary>
        public ActivationReturnValue m_return;
        public String m_activatedFeature;
        public String m_actcode;

        /// <summary>
        /// Constructor
        /// </summary>
        public Dialog()
        {
            // SetMoreDetails reads and moves controls, so it must run after InitializeComponent.
            // Because moreDetailsMode starts false, the form opens compact at height 250 with the
            // online option checked.
            InitializeComponent();
            SetMoreDetails();
        }

        /// <summary>
        /// Releases used resources.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the finally block still runs base.Dispose if
            // components.Dispose throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }


        /// <summary>
        /// Loads the resources for the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelActivationCode = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxHostId = new System.Windows.Forms.TextBox();
            this.textBoxActivationCode = new System.Windows.Forms.TextBox();
            this.labelFeature = new System.Windows.Forms.Label();
            this.labelActivationCodeMask = new System.Windows.Forms.Label();
            this.buttonMoreOptions = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.buttonDeactivate = new System.Windows.Forms.Button();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.radioButtonOnline = new System.Windows.Forms.RadioButton();
            this.radioButtonEmail = new System.Windows.Forms.RadioButton();
            this.radioButtonUpload = new System.Windows.Forms.RadioButton();
            this.radioButtonLater = new System.Windows.Forms.RadioButton();
            this.textBoxForHelp = new System.Windows.Forms.TextBox();
            this.textBoxContact = new System.Windows.Forms.TextBox();
            this.linkLabelPE = new System.Windows.Forms.LinkLabel();
            this.labelHostId = new System.Windows.Forms.Label();
            this.buttonLicenseDetails = new System.Windows.Forms.Button();
            this.buttonLog = new System.Windows.Forms.Button();
            this.groupBoxTroubleshooting = new System.Windows.Forms.GroupBox();
            this.groupBoxTroubleshooting.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(20, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(287, 15);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "You must activate your software to continue:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 45);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(104, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "*Name:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCompany
            // 
            this.labelCompany.Location = new System.Drawing.Point(12, 76);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(104, 13);
            this.labelCompany.TabIndex = 0;
            this.labelCompany.Text = "Company:";
            this.labelCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(12, 107);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(104, 13);
            this.labelEmail.TabIndex = 0;
            this.labelEmail.Text = "*Email:";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelActivationCode
            // 
            this.labelActivationCode.Location = new System.Drawing.Point(12, 139);
            this.labelActivationCode.Name = "labelActivationCode";
            this.labelActivationCode.Size = new System.Drawing.Size(104, 13);
            this.labelActivationCode.TabIndex = 0;
            this.labelActivationCode.Text = "*Activation code:";
            this.labelActivationCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxName.Location = new System.Drawing.Point(120, 41);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(180, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Location = new System.Drawing.Point(120, 72);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(180, 20);
            this.textBoxCompany.TabIndex = 2;
            this.textBoxCompany.TextChanged += new System.EventHandler(this.textBoxCompany_TextChanged);
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxEmail.Location = new System.Drawing.Point(120, 103);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(180, 20);
            this.textBoxEmail.TabIndex = 3;
            this.textBoxEmail.TextChanged += new System.EventHandler(this.textBoxEmail_TextChanged);
            // 
            // textBoxHostId
            // 
            this.textBoxHostId.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.textBoxHostId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHostId.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHostId.Location = new System.Drawing.Point(100, 55);
            this.textBoxHostId.Name = "textBoxHostId";
            this.textBoxHostId.Size = new System.Drawing.Size(130, 11);
            this.textBoxHostId.TabIndex = 40;
            // 
            // textBoxActivationCode
            // 
            this.textBoxActivationCode.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxActivationCode.Location = new System.Drawing.Point(120, 135);
            this.textBoxActivationCode.Name = "textBoxActivationCode";
            this.textBoxActivationCode.Size = new System.Drawing.Size(130, 20);
            this.textBoxActivationCode.TabIndex = 4;
            this.textBoxActivationCode.TextChanged += new System.EventHandler(this.textBoxActivationCode_TextChanged);
            // 
            // labelFeature
            // 
            this.labelFeature.AutoSize = true;
            this.labelFeature.Location = new System.Drawing.Point(271, 139);
            this.labelFeature.Name = "labelFeature";
            this.labelFeature.Size = new System.Drawing.Size(122, 13);
            this.labelFeature.TabIndex = 0;
            this.labelFeature.Text = "ChemOffice Professional";
            // 
            // labelActivationCodeMask
            // 
            this.labelActivationCodeMask.AutoSize = true;
            this.labelActivationCodeMask.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActivationCodeMask.Location = new System.Drawing.Point(118, 159);
            this.labelActivationCodeMask.Name = "labelActivationCodeMask";
            this.labelActivationCodeMask.Size = new System.Drawing.Size(140, 14);
            this.labelActivationCodeMask.TabIndex = 0;
            this.labelActivationCodeMask.Text = "XXXX-XXXX-XXXX-XXXX";
            // 
            // buttonMoreOptions
            // 
            this.buttonMoreOptions.Location = new System.Drawing.Point(20, 189);
            this.buttonMoreOptions.Name = "buttonMoreOptions";
            this.buttonMoreOptions.Size = new System.Drawing.Size(110, 23);
            this.buttonMoreOptions.TabIndex = 10;
            this.buttonMoreOptions.Text = "More Options >>";
            this.buttonMoreOptions.UseVisualStyleBackColor = true;
            this.buttonMoreOptions.Click += new System.EventHandler(this.buttonMoreOptions_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(137, 189);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(25, 23);
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "?";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonActivate
            // 
            this.buttonActivate.Location = new System.Drawing.Point(256, 189);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size = new System.Drawing.Size(80, 23);
            this.buttonActivate.TabIndex = 12;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // buttonDeactivate
            // 
            this.buttonDeactivate.Location = new System.Drawing.Point(169, 412);
            this.buttonDeactivate.Name = "buttonDeactivate";
            this.buttonDeactivate.Size = new System.Drawing.Size(80, 23);
            this.buttonDeactivate.TabIndex = 11;
            this.buttonDeactivate.Text = "Deactivate";
            this.buttonDeactivate.UseVisualStyleBackColor = true;
            this.buttonDeactivate.Click += new System.EventHandler(this.buttonDeactivate_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonQuit.Location = new System.Drawing.Point(343, 189);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(50, 23);
            this.buttonQuit.TabIndex = 13;
            this.buttonQuit.Text = "Cancel";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // radioButtonOnline
            // 
            this.radioButtonOnline.AutoSize = true;
            this.radioButtonOnline.Checked = true;
            this.radioButtonOnline.Location = new System.Drawing.Point(43, 186);
            this.radioButtonOnline.Name = "radioButtonOnline";
            this.radioButtonOnline.Size = new System.Drawing.Size(160, 17);
            this.radioButtonOnline.TabIndex = 30;
            this.radioButtonOnline.TabStop = true;
            this.radioButtonOnline.Text = "Activate or deactivate online";
            this.radioButtonOnline.UseVisualStyleBackColor = true;
            this.radioButtonOnline.CheckedChanged += new System.EventHandler(this.radioButtonOnline_CheckedChanged);
            // 
            // radioButtonEmail
            // 
            this.radioButtonEmail.AutoSize = true;
            this.radioButtonEmail.Location = new System.Drawing.Point(43, 210);
            this.radioButtonEmail.Name = "radioButtonEmail";
            this.radioButtonEmail.Size = new System.Drawing.Size(184, 17);
            this.radioButtonEmail.TabIndex = 31;
            this.radioButtonEmail.TabStop = true;
            this.radioButtonEmail.Text = "Activate or deactivate using email";
            this.radioButtonEmail.UseVisualStyleBackColor = true;
            this.radioButtonEmail.CheckedChanged += new System.EventHandler(this.radioButtonEmail_CheckedChanged);
            // 
            // radioButtonUpload
            // 
            this.radioButtonUpload.AutoSize = true;
            this.radioButtonUpload.Location = new System.Drawing.Point(43, 234);
            this.radioButtonUpload.Name = "radioButtonUpload";
            this.radioButtonUpload.Size = new System.Drawing.Size(217, 17);
            this.radioButtonUpload.TabIndex = 32;
            this.radioButtonUpload.TabStop = true;
            this.radioButtonUpload.Text = "Activate or deactivate by uploading a file";
            this.radioButtonUpload.UseVisualStyleBackColor = true;
            this.radioButtonUpload.CheckedChanged += new System.EventHandler(this.radioButtonUpload_CheckedChanged);
            // 
            // radioButtonLater
            // 
            this.radioButtonLater.AutoSize = true;
            this.radioButtonLater.Location = new System.Drawing.Point(43, 258);
            this.radioButtonLater.Name = "radioButtonLater";
            this.radioButtonLater.Size = new System.Drawing.Size(87, 17);
            this.radioButtonLater.TabIndex = 33;
            this.radioButtonLater.TabStop = true;
            this.radioButtonLater.Text = "Activate later";
            this.radioButtonLater.UseVisualStyleBackColor = true;
            this.radioButtonLater.CheckedChanged += new System.EventHandler(this.radioButtonLater_CheckedChanged);
            // 
            // textBoxForHelp
            // 
            this.textBoxForHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBoxForHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxForHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxForHelp.Location = new System.Drawing.Point(10, 15);
            this.textBoxForHelp.Name = "textBoxForHelp";
            this.textBoxForHelp.Size = new System.Drawing.Size(127, 11);
            this.textBoxForHelp.TabIndex = 0;
            this.textBoxForHelp.TabStop = false;
            this.textBoxForHelp.Text = "For help with activation, email";
            this.textBoxForHelp.WordWrap = false;
            // 
            // textBoxContact
            // 
            this.textBoxContact.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBoxContact.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxContact.Location = new System.Drawing.Point(10, 31);
            this.textBoxContact.Name = "textBoxContact";
            this.textBoxContact.Size = new System.Drawing.Size(319, 11);
            this.textBoxContact.TabIndex = 0;
            this.textBoxContact.TabStop = false;
            this.textBoxContact.Text = "or call 1-800-555-0100 (within the USA) or 1-555-555-0199 (outside the USA).";
            this.textBoxContact.WordWrap = false;
            // 
            // linkLabelPE
            // 
            this.linkLabelPE.AutoSize = true;
            this.linkLabelPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelPE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelPE.Location = new System.Drawing.Point(141, 14);
            this.linkLabelPE.Name = "linkLabelPE";
            this.linkLabelPE.Size = new System.Drawing.Size(154, 12);
            this.linkLabelPE.TabIndex = 0;
            this.linkLabelPE.TabStop = true;
            this.linkLabelPE.Text = "support@licensing.example";
            this.linkLabelPE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelPE.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPE_LinkClicked);
            // 
            // labelHostId
            // 
            this.labelHostId.AutoSize = true;
            this.labelHostId.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostId.Location = new System.Drawing.Point(10, 54);
            this.labelHostId.Name = "labelHostId";
            this.labelHostId.Size = new System.Drawing.Size(67, 12);
            this.labelHostId.TabIndex = 0;
            this.labelHostId.Text = "Your host ID is:";
            // 
            // buttonLicenseDetails
            // 
            this.buttonLicenseDetails.Location = new System.Drawing.Point(10, 77);
            this.buttonLicenseDetails.Name = "buttonLicenseDetails";
            this.buttonLicenseDetails.Size = new System.Drawing.Size(90, 23);
            this.buttonLicenseDetails.TabIndex = 50;
            this.buttonLicenseDetails.Text = "License Details...";
            this.buttonLicenseDetails.UseVisualStyleBackColor = true;
            this.buttonLicenseDetails.Click += new System.EventHandler(this.buttonLicenseDetails_Click);
            // 
            // buttonLog
            // 
            this.buttonLog.AutoSize = true;
            this.buttonLog.Location = new System.Drawing.Point(115, 77);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(44, 23);
            this.buttonLog.TabIndex = 51;
            this.buttonLog.Text = "Log...";
            this.buttonLog.UseVisualStyleBackColor = true;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // groupBoxTroubleshooting
            // 
            this.groupBoxTroubleshooting.Controls.Add(this.textBoxForHelp);
            this.groupBoxTroubleshooting.Controls.Add(this.linkLabelPE);
            this.groupBoxTroubleshooting.Controls.Add(this.textBoxContact);
            this.groupBoxTroubleshooting.Controls.Add(this.buttonLog);
            this.groupBoxTroubleshooting.Controls.Add(this.buttonLicenseDetails);
            this.groupBoxTroubleshooting.Controls.Add(this.labelHostId);
            this.groupBoxTroubleshooting.Controls.Add(this.textBoxHostId);
            this.groupBoxTroubleshooting.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTroubleshooting.Location = new System.Drawing.Point(20, 280);
            this.groupBoxTroubleshooting.Name = "groupBoxTroubleshooting";
            this.groupBoxTroubleshooting.Size = new System.Drawing.Size(380, 112);
            this.groupBoxTroubleshooting.TabIndex = 0;
            this.groupBoxTroubleshooting.TabStop = false;
            this.groupBoxTroubleshooting.Text = "Troubleshooting";
            // 
            // Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 441);
            this.Controls.Add(this.groupBoxTroubleshooting);
            this.Controls.Add(this.radioButtonLater);
            this.Controls.Add(this.radioButtonUpload);
            this.Controls.Add(this.radioButtonEmail);
            this.Controls.Add(this.radioButtonOnline);
            this.Controls.Add(this.buttonMoreOptions);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelFeature);
            this.Controls.Add(this.buttonActivate);
            this.Controls.Add(this.labelActivationCodeMask);
            this.Controls.Add(this.buttonQuit);
            this.Controls.Add(this.buttonDeactivate);
            this.Controls.Add(this.labelActivationCode);
            this.Controls.Add(this.textBoxActivationCode);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.textBoxCompany);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 470);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 250);
            this.Name = "Dialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalleVan Software Activation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dialog_FormClosed);
            this.groupBoxTroubleshooting.ResumeLayout(false);
            this.groupBoxTroubleshooting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Changes the Dialog window size depending upon whether 
        /// User selected 'More or Less Details' button
        /// </summary>
        private void SetMoreDetails()
        {
            buttonMoreOptions.Text = moreDetailsMode ? "<< Fewer Options" : "More Options >>";

            // When collapsing, this forces the online option so a hidden radio button cannot stay
            // selected.
            if (!moreDetailsMode)
                radioButtonOnline.Checked = true;

            radioButtonOnline.Visible = moreDetailsMode;
            radioButtonEmail.Visible = moreDetailsMode;
            radioButtonUpload.Visible = moreDetailsMode;
            radioButtonLater.Visible = moreDetailsMode;

            // 470 and 250 equal the MaximumSize and MinimumSize heights, so neither value is
            // clamped.
            Int32 height = moreDetailsMode ? 470 : 250;
            Size = new System.Drawing.Size(Size.Width, height);

            // Expanded: the four buttons move down to buttonDeactivate's Y, 412, level with it.
            // Compact: they return to 189, their designer position. buttonDeactivate itself never
            // moves and is cut off at height 250.
            Int32 heightAboveDetails = moreDetailsMode ? buttonDeactivate.Location.Y : 189;

            buttonHelp.Location = new System.Drawing.Point(buttonHelp.Location.X, heightAboveDetails);
            buttonQuit.Location = new System.Drawing.Point(buttonQuit.Location.X, heightAboveDetails);
            buttonActivate.Location = new System.Drawing.Point(buttonActivate.Location.X, heightAboveDetails);
            buttonMoreOptions.Location = new System.Drawing.Point(buttonMoreOptions.Location.X, heightAboveDetails);
        }

        // 
        // UI event handlers
        //

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // Name, email and activation code edits all route to OnAnyUpdate. Company edits do
            // not.
            OnAnyUpdate();
        }

        private void textBoxCompany_TextChanged(object sender, EventArgs e)
        {
            // Not needed for activation
        }

        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {
            OnAnyUpdate();
        }

        private void textBoxActivationCode_TextChanged(object sender, EventArgs e)
        {
            OnAnyUpdate();
        }

        private void buttonMoreOptions_Click(object sender, EventArgs e)
        {
            // Each click alternates the layout. Collapsing also resets the selection to online.
            moreDetailsMode = !moreDetailsMode;
            SetMoreDetails();
        }

        private unsafe void buttonQuit_Click(object sender, EventArgs e)
        {
            OnAnyUpdate();
            //Save activation information
            Module1.SaveCommonDetails(m_uinfo, 0);
            // buttonQuit has DialogResult.OK, so Dialog_FormClosed skips its cancel branch. This
            // assignment is what reports the cancel in that case.
            m_return = ActivationReturnValue.CANCEL_BUTTON;
        }

        private void Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Example: clicking X leaves DialogResult as Cancel, so the condition holds.
            // Cancel-button closes carry OK and are skipped.
            if (e.CloseReason == CloseReason.UserClosing && DialogResult != DialogResult.OK) // The user closed the dialog by clicking the 'X' at the upper right
                m_return = ActivationReturnValue.CANCEL_BUTTON;
        }

        /// <summary>
        /// A radio switch raises CheckedChanged on both the cleared and the newly checked button,
        /// so OnAnyUpdate runs twice per switch.
        /// </summary>
        private void radioButtonOnline_CheckedChanged(object sender, EventArgs e)
        {
            OnAnyUpdate();
        }

        private void radioButtonEmail_CheckedChanged(object sender, EventArgs e)
        {
            OnAnyUpdate();
        }

        private void radioButtonUpload_CheckedChanged(object sender, EventArgs e)
        {
            OnAnyUpdate();
        }

        private void radioButtonLater_CheckedChanged(object sender, EventArgs e)
        {
            OnAnyUpdate();
        }

        private void linkLabelPE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String dest = null;
            // Prefixes the link's displayed text with "mailto:" so the address shown is the one
            // opened.
            dest = "mailto:" + linkLabelPE.Text;
            Module1.ShowWebPage(dest, true);
        }
    }
}
