using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AppShell;

namespace FloraScreensaver
{
	/// <summary>
	/// Summary description for CustomForm.
	/// </summary>
	public class CustomForm : Form
	{
		private bool _loaded = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public CustomForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SetStyle(ControlStyles.ResizeRedraw, true);
			ResizeRedraw = true;
			Icon = Icons.photo_scenery;
		}

		/// <summary>
		/// This method will be called every time the background
		/// needs to be painted (possibly many times)
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Until OnLoad completes, nothing is painted behind the controls, not even the default
			// background.
			if (!_loaded)
				return;
			try
			{
				Graphics g = e.Graphics;
				Int32 ibWidth = Width;
				Int32 ibHeight = Height;
				// Diagonal gradient over the whole window size, not just the client area.
				LinearGradientBrush brush = new LinearGradientBrush(new Point(0,0), new Point(ibWidth, ibHeight), Color.White, Color.FromArgb (190, 190, 190));
				brush.GammaCorrection = true;
				g.FillRectangle(brush, 0, 0, ibWidth, ibHeight);
				brush.Dispose();
			}
			catch
			{
				// If the brush cannot be built, for example when both sizes are zero and the two
				// points coincide, the default background is used.
				base.OnPaintBackground (e);
			}
		}

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Load handlers run here, before the button search; only direct child controls are
                // searched.
                base.OnLoad(e);

                // Setup default Accept/Cancel buttons for all dialogs
                foreach (Control c in Controls)
                    if (c is Button)
                        if (c.Name == "btnOK")
                            AcceptButton = (Button)c;
                        else if (c.Name == "btnCancel")
                            CancelButton = (Button)c;
            }
            catch (Exception ex)
            {
                Module.ShowError(ex);
            }
            finally
            {
                Cursor = null;
                Cursor.Current = null;
                Application.UseWaitCursor = false;

                // Set even when loading failed, so the gradient is drawn from now on.
                _loaded = true;
                Invalidate();
            }
        }

		private void CustomForm_Activated (object sender, EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CustomForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(203, 56);
			this.Name = "CustomForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CustomForm";
			this.Activated += new System.EventHandler(this.CustomForm_Activated);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
