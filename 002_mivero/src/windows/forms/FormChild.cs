/*
 * Base class for child forms that inherits FormBase's logger, undo manager, read-only handling and
 * error display, adding only its own designer layout and component disposal.
 */
namespace mivero.windows.forms {
	using System.Windows.Forms;
	using System.ComponentModel;
	using mivero.Logger;
	using mivero.undo;
	
	/// <summary>
	/// Classe base form figlio
	/// </summary>
	public class FormChild : FormBase {
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormChild
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "FormChild";
			this.Text = "FormChild";
			this.ResumeLayout(false);

		}


		public FormChild() : base() {
			//
			// Supporto designer
			//
			InitializeComponent();
		}
	}
}
