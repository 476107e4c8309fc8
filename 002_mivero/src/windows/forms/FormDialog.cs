/*
 * A base dialog form with Ok and Cancel buttons that can lock its editable controls and later
 * unlock them. SetFormAsReadOnly(true) saves each control's current state in a dictionary before
 * locking it, and SetFormAsReadOnly(false) writes that state back and removes the entry. Text
 * boxes are locked through ReadOnly and other controls through Enabled, so the saved value is
 * whichever flag is later restored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace mivero.windows.forms
{
    public class FormDialog : FormBase
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button m_btnOk;
        protected System.Windows.Forms.Button m_btnCancel;

        /// <summary>
        /// Holds one saved flag per locked control: ReadOnly for a TextBox, Enabled for anything
        /// else. An entry exists only between a locking call and the unlocking call that follows
        /// it.
        /// </summary>
        private Dictionary<Control, bool> m_aoControlsEnbledOriginalStatus = 
            new Dictionary<Control, bool>(); 

        #region Funzioni pubbliche

        public FormDialog()
            : base ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only direct children of the form are visited, so controls inside panels or group boxes
        /// are not changed. Labels and the Ok and Cancel buttons are skipped so the dialog can
        /// still be closed.
        /// </summary>
        public void SetFormAsReadOnly(bool bReadOnly)
        {
            bool bEnabledState;
            bool bEnabledOriginalState; 

            foreach (Control oControl in this.Controls)
            {
                if (!(oControl is System.Windows.Forms.Label)
                        && oControl != m_btnOk
                        && oControl != m_btnCancel)
                {
                    if (bReadOnly)
                    {
                        bEnabledState = oControl.Enabled;

                        // A TextBox saves ReadOnly rather than Enabled because the unlock branch
                        // writes the saved value back into ReadOnly.
                        if(oControl is System.Windows.Forms.TextBox)
                        {
                            bEnabledState = (oControl as 
                                                System.Windows.Forms.TextBox).ReadOnly;
                        }

                        // A second true call keeps the value saved by the first call, so a later
                        // false call restores the state the control had before.
                        if (!m_aoControlsEnbledOriginalStatus.
                                ContainsKey(oControl))
                        {
                            m_aoControlsEnbledOriginalStatus.Add(oControl,
                                                        bEnabledState); 
                        }


                        if (oControl is System.Windows.Forms.TextBox)
                        {
                            (oControl as System.Windows.Forms.TextBox).ReadOnly = true;
                        }
                        else
                        {
                            oControl.Enabled = false;   
                        }
                    }
                    else 
                    {
                        // A control with no saved entry, such as one added after the locking call,
                        // is left as it is when unlocking.
                        if (m_aoControlsEnbledOriginalStatus.
                            ContainsKey(oControl))
                        {
                            bEnabledOriginalState = m_aoControlsEnbledOriginalStatus[oControl];
                            m_aoControlsEnbledOriginalStatus.Remove(oControl);

                            if (oControl is System.Windows.Forms.TextBox)
                            {
                                (oControl as System.Windows.Forms.TextBox).
                                                    ReadOnly = bEnabledOriginalState;
                            }
                            else
                            {
                                oControl.Enabled = bEnabledOriginalState;
                            }

                        }

                    }
                }
            }

        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();


            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(221, 179);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 0;
            this.m_btnOk.Text = "Ok";
            this.m_btnOk.UseVisualStyleBackColor = true;

            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(140, 179);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(306, 213);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDialog";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
