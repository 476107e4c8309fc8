using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
 
namespace mivero.windows.forms.CommonForms
{
		/// <summary>
		/// About dialog that shows an HTML page.
		/// </summary>
		public class FormHtmlAbout : FormAbout
		{
				/// <summary>
				/// Required designer variable.
				/// </summary>
				private System.ComponentModel.IContainer components;
				private System.Windows.Forms.WebBrowser m_ctrlHtml;
      
				/// <summary>
				/// Clean up any resources being used.
				/// </summary>
				protected override void Dispose( bool disposing )
				{
				  if( disposing && components != null ) components.Dispose();
				  base.Dispose( disposing );
				}

				private void InitializeComponent()
				{
					this.m_ctrlHtml = new System.Windows.Forms.WebBrowser();
					m_tabAbout.SuspendLayout();
					m_tpAbout.SuspendLayout();
					SuspendLayout();
					// 
					// m_tpAbout
					// 
					this.m_tpAbout.Controls.Add(this.m_ctrlHtml);
					// 
					// m_ctrlHtml
					// 
					this.m_ctrlHtml.AllowWebBrowserDrop = false;
					this.m_ctrlHtml.Dock = System.Windows.Forms.DockStyle.Fill;
					this.m_ctrlHtml.IsWebBrowserContextMenuEnabled = false;
					this.m_ctrlHtml.Location = new System.Drawing.Point(3, 3);
					this.m_ctrlHtml.MinimumSize = new System.Drawing.Size(20, 20);
					this.m_ctrlHtml.Name = "m_ctrlHtml";
					this.m_ctrlHtml.ScriptErrorsSuppressed = true;
					this.m_ctrlHtml.ScrollBarsEnabled = false;
					this.m_ctrlHtml.Size = new System.Drawing.Size(327, 282);
					this.m_ctrlHtml.TabIndex = 0;
					this.m_ctrlHtml.Url = new System.Uri("", System.UriKind.Relative);
					// 
					// FormHtmlAbout
					// 
					this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    ClientSize = new System.Drawing.Size(341, 344);
					this.Name = "FormHtmlAbout";
					this.Text = "FormHtmlAbout";
					m_tabAbout.ResumeLayout(false);
					m_tpAbout.ResumeLayout(false);
					ResumeLayout(false);

				}

				[DefaultValue(@"")]
				public string HtmlFilePath
				{
					get
					{
						if(m_ctrlHtml != null && m_ctrlHtml.Url != null)
							return m_ctrlHtml.Url.AbsolutePath;
						return "about:blank";
					}

					set
					{
						string sFile = "file:///";
						if(value != "blank")
							sFile += value;
						else
							sFile = value;

						m_ctrlHtml.Navigate(sFile);
					}
				}

		    
				public FormHtmlAbout()
				{
				
					InitializeComponent();
				}

		}
}
