/*
 * Shows a caller-supplied message in a borderless yes/no dialog that closes with DialogResult.Yes
 * or No when one of two picture buttons is clicked. Hovering over a button swaps in its
 * highlighted bitmap and the game's harrow cursor. Leaving the button restores the plain bitmap
 * and the saved cursor. The four bitmaps are loaded when the form is created and released in
 * Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FunnyFarmCSharp
{
	public class FarmDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lMessage;
		private ShapelyPictureBox spbYes;
		private ShapelyPictureBox spbNo;
		/// <summary>
		/// Paths are relative to the working directory, and FromFile throws on a missing file.
		/// </summary>
		private Image iYes = Image.FromFile ( "Images/Yes.bmp" );
		private Image iYesH = Image.FromFile ( "Images/Yes-Highlight.bmp" );
		private Image iNo = Image.FromFile ( "Images/No.bmp" );
		private Image iNoH = Image.FromFile ( "Images/No-Highlight.bmp" );
		/// <summary>
		/// Holds the cursor in effect before a hover; it is saved on each MouseEnter and put back
		/// on the matching MouseLeave.
		/// </summary>
		private Cursor oldCur = Cursor.Current;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FarmDialog(string text)
		{
			InitializeComponent();
			// Set after InitializeComponent, which would otherwise leave the placeholder "Enter
			// Text Here".
			lMessage.Text = text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The bitmaps are managed objects, so they are released only on an explicit Dispose
			// and not from the finalizer path.
			if( disposing )
			{
				iYes.Dispose();
				iYesH.Dispose();
				iNo.Dispose();
				iNoH.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FarmDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.spbNo = new ShapelyPictureBox();
			this.spbYes = new ShapelyPictureBox();
			this.lMessage = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				 this.spbNo,
																																				 this.spbYes,
																																				 this.lMessage});
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(424, 240);
			this.panel1.TabIndex = 0;
			// 
			// spbNo
			// 
			this.spbNo.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbNo.Image")));
			this.spbNo.Location = new System.Drawing.Point(224, 176);
			this.spbNo.Name = "spbNo";
			this.spbNo.Size = new System.Drawing.Size(144, 48);
			this.spbNo.TabIndex = 2;
			this.spbNo.TabStop = false;
			this.spbNo.TColor = System.Drawing.Color.Blue;
			this.spbNo.Click += new System.EventHandler(this.spbNo_Click);
			this.spbNo.MouseEnter += new System.EventHandler(this.spbNo_MouseEnter);
			this.spbNo.MouseLeave += new System.EventHandler(this.spbNo_MouseLeave);
			// 
			// spbYes
			// 
			this.spbYes.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbYes.Image")));
			this.spbYes.Location = new System.Drawing.Point(48, 176);
			this.spbYes.Name = "spbYes";
			this.spbYes.Size = new System.Drawing.Size(144, 48);
			this.spbYes.TabIndex = 1;
			this.spbYes.TabStop = false;
			this.spbYes.TColor = System.Drawing.Color.Blue;
			this.spbYes.Click += new System.EventHandler(this.spbYes_Click);
			this.spbYes.MouseEnter += new System.EventHandler(this.spbYes_MouseEnter);
			this.spbYes.MouseLeave += new System.EventHandler(this.spbYes_MouseLeave);
			// 
			// lMessage
			// 
			this.lMessage.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lMessage.Location = new System.Drawing.Point(8, 48);
			this.lMessage.Name = "lMessage";
			this.lMessage.Size = new System.Drawing.Size(408, 72);
			this.lMessage.TabIndex = 0;
			this.lMessage.Text = "Enter Text Here";
			this.lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FarmDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(424, 240);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FarmDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FarmDialog";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void spbYes_Click(object sender, System.EventArgs e)
		{
			// Set before Close so the caller reads Yes as the dialog's result.
			DialogResult = DialogResult.Yes;
			Close ();
		}

		private void spbNo_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close ();
		}

		private void spbYes_MouseEnter(object sender, System.EventArgs e)
		{
			oldCur = Cursor;
			// The game's one harrow cursor, not a new one on each enter.
			Cursor = FunnyFarm.HarrowCursor;
			spbYes.Image = iYesH;
		}

		private void spbYes_MouseLeave(object sender, System.EventArgs e)
		{
			Cursor = oldCur;
			spbYes.Image = iYes;
		}

		private void spbNo_MouseEnter(object sender, System.EventArgs e)
		{
			oldCur = Cursor;
			Cursor = FunnyFarm.HarrowCursor;
			spbNo.Image = iNoH;
		}

		private void spbNo_MouseLeave(object sender, System.EventArgs e)
		{
			Cursor = oldCur;
			spbNo.Image = iNo;
		}



	}
}
