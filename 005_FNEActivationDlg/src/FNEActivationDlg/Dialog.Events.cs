using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FNEActivationDlg
{
    public partial class Dialog
    {
        /// <summary>
        /// Shows the user's details that the caller handed in.
        /// </summary>
        protected override unsafe void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_uinfo != null)
            {
                String company = Module1.GetString((std.NarrowString*)m_uinfo);
                String name = Module1.GetString((std.NarrowString*)((byte*)m_uinfo + 28));
                String email = Module1.GetString((std.NarrowString*)((byte*)m_uinfo + 84));
                textBoxCompany.Text = company;
                textBoxName.Text = name;
                textBoxEmail.Text = email;
            }
            OnAnyUpdate();
        }

        /// <summary>
        /// Takes what the user typed into m_uinfo and m_actcode, and enables Activate and
        /// Deactivate when the required fields are right for the chosen method.
        /// </summary>
        private unsafe void OnAnyUpdate()
        {
            m_actcode = textBoxActivationCode.Text.Trim();
            if (m_uinfo != null)
            {
                SetString((std.NarrowString*)m_uinfo, textBoxCompany.Text.Trim());
                SetString((std.NarrowString*)((byte*)m_uinfo + 28), textBoxName.Text.Trim());
                SetString((std.NarrowString*)((byte*)m_uinfo + 84), textBoxEmail.Text.Trim());
            }
            bool detailsRight = textBoxName.Text.Trim().Length > 0 && textBoxEmail.Text.Trim().Length > 0 && IsActivationCode(m_actcode);
            buttonActivate.Enabled = radioButtonLater.Checked || detailsRight;
            buttonDeactivate.Enabled = !radioButtonLater.Checked && detailsRight;
        }

        /// <summary>
        /// Whether code has the form of labelActivationCodeMask: letters or digits where it shows X.
        /// </summary>
        internal bool IsActivationCode(String code)
        {
            String mask = Regex.Escape(labelActivationCodeMask.Text).Replace("X", "[A-Za-z0-9]");
            return code.Length == FNE_ActivationCodeLength && Regex.IsMatch(code, "^" + mask + "$");
        }

        private static unsafe void SetString(std.NarrowString* str, String text)
        {
            IntPtr chars = Marshal.StringToHGlobalAnsi(text);
            Module1.ReplaceString(str, 0u, Module1.StringSize(str), (sbyte*)chars, (uint)text.Length);
            Marshal.FreeHGlobal(chars);
        }

        private ActivationReturnValue ChosenMethod(ActivationReturnValue online, ActivationReturnValue email, ActivationReturnValue upload, ActivationReturnValue later)
        {
            if (radioButtonEmail.Checked)
                return email;
            if (radioButtonUpload.Checked)
                return upload;
            return radioButtonLater.Checked ? later : online;
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            OnAnyUpdate();
            m_return = ChosenMethod(ActivationReturnValue.ACTIVATE_ONLINE, ActivationReturnValue.ACTIVATE_EMAIL, ActivationReturnValue.ACTIVATE_UPLOAD, ActivationReturnValue.ACTIVATE_LATER);
            DialogResult = DialogResult.OK;
        }

        private void buttonDeactivate_Click(object sender, EventArgs e)
        {
            OnAnyUpdate();
            m_return = ChosenMethod(ActivationReturnValue.DEACTIVATE_ONLINE, ActivationReturnValue.DEACTIVATE_EMAIL, ActivationReturnValue.DEACTIVATE_UPLOAD, ActivationReturnValue.DEACTIVATE_LATER);
            DialogResult = DialogResult.OK;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Module1.ShowWebPage(Path.Combine(Path.GetDirectoryName(typeof(Dialog).Assembly.Location), "activationhelp.html"), false);
        }

        private void buttonLicenseDetails_Click(object sender, EventArgs e)
        {
            String details = "Activated licenses: " + m_numActivatedLicenses + "\r\nActivated features: " + m_numActivatedFeatures;
            if (m_SKUName != null)
                details += "\r\nProduct: " + m_SKUName;
            Module1.ShowTopMostMessageBox(details, "License Details", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void buttonLog_Click(object sender, EventArgs e)
        {
            Module1.ShowWebPage(Path.Combine(Path.GetTempPath(), "GalleVanActivation", "activation.log"), false);
        }
    }
}
