/*
 * A coop control that holds at most one chicken, showing its letter and a populated picture while
 * occupied. AddResident hides and parks a chicken and links it back to the coop; GetResident
 * reverses this, tells the farm to stop blinking and hands the chicken back. Pressing the mouse on
 * an occupied coop starts the resident's own drag, and later move and up events on the coop's
 * controls are forwarded to it until release.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace FunnyFarmCSharp
{
	/// <summary>
	/// Summary description for ChickenCoup.
	/// </summary>
	public class ChickenCoup : System.Windows.Forms.UserControl
	{
		// Constructor
		public ChickenCoup()
		{
			InitializeComponent();
		}
		//
		// Clean up any resources being used.
		//
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//
		// Required method for Designer support - do not modify
		// the contents of this method with the  code editor.
		//
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChickenCoup));
			this.pbCoup = new System.Windows.Forms.PictureBox();
			this.CoupLetter = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pbCoup
			// 
			this.pbCoup.BackColor = System.Drawing.Color.Green;
			this.pbCoup.Image = ((System.Drawing.Bitmap)(resources.GetObject("pbCoup.Image")));
			this.pbCoup.Name = "pbCoup";
			this.pbCoup.Size = new System.Drawing.Size(120, 128);
			this.pbCoup.TabIndex = 0;
			this.pbCoup.TabStop = false;
			this.pbCoup.MouseEnter += new System.EventHandler(this.CoupLetter_MouseEnter);
			this.pbCoup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CoupLetter_MouseUp);
			this.pbCoup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CoupLetter_MouseMove);
			this.pbCoup.MouseLeave += new System.EventHandler(this.CoupLetter_MouseLeave);
			this.pbCoup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Coup_MouseDown);
			// 
			// CoupLetter
			// 
			this.CoupLetter.BackColor = System.Drawing.Color.White;
			this.CoupLetter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CoupLetter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CoupLetter.ForeColor = System.Drawing.Color.Black;
			this.CoupLetter.Location = new System.Drawing.Point(40, 0);
			this.CoupLetter.Name = "CoupLetter";
			this.CoupLetter.Size = new System.Drawing.Size(32, 32);
			this.CoupLetter.TabIndex = 1;
			this.CoupLetter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CoupLetter.MouseEnter += new System.EventHandler(this.CoupLetter_MouseEnter);
			this.CoupLetter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CoupLetter_MouseUp);
			this.CoupLetter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CoupLetter_MouseMove);
			this.CoupLetter.MouseLeave += new System.EventHandler(this.CoupLetter_MouseLeave);
			this.CoupLetter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Coup_MouseDown);
			// 
			// ChickenCoup
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                     this.CoupLetter,
                                                                     this.pbCoup});
			this.Name = "ChickenCoup";
			this.Size = new System.Drawing.Size(120, 128);
			this.ResumeLayout(false);

		}
		public void SetFunnyFarm(FunnyFarm f)
		{
			ff = f;
		}
		public void AddResident(Chicken c)
		{
			resident = c;
			resident.roam = false;
			c.Visible = false;
			c.SetHome(this);
			CoupLetter.Text = c.GetChar().ToString();
			using(Image old = pbCoup.Image)
				pbCoup.Image = Image.FromFile("Images/coup-transparent-populated.gif");
		}
		public Chicken GetResident()
		{
			if(resident == null)
				return null;
			resident.Visible = true;
			resident.roam = true;
			CoupLetter.Text = " ";
			resident.SetHome(null);
			using(Image old = pbCoup.Image)
				pbCoup.Image = Image.FromFile("Images/coup-transparent.gif");
			Chicken tmpChicken = resident;
			resident = null;
			ff.StopBlink();
			return tmpChicken;

		}
		public bool IsEmpty()
		{
			if(resident == null)
				return true;
			return false;
		}
		/// <summary>
		/// The label is empty before the first resident and holds a space after one leaves, so both
		/// cases yield a space.
		/// </summary>
		public char GetChar()
		{
			if(CoupLetter.Text != string.Empty)
				return CoupLetter.Text[0];
			return ' ';
		}

		private Chicken resident = null;
		private FunnyFarm ff = null;
		private System.Windows.Forms.Label CoupLetter;
		private System.Windows.Forms.PictureBox pbCoup;
		private Chicken chick = null;
		private System.Windows.Forms.Cursor Old_Cur = null;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private void Coup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The resident stays in the coop; only the drag starts here.
			Chicken tmp = resident;
			if(tmp == null)
				return;
			tmp.Chicken_MouseDown(this, e);
			chick = tmp;
		}

		private void CoupLetter_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(chick != null)
			{
				this.Cursor = Chicken.MoveCursor;
				chick.Chicken_MouseMove(sender, e);
			}
		}

		/// <summary>
		/// Clearing chick ends forwarding, so later moves over the coop no longer drag anything.
		/// </summary>
		private void CoupLetter_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(chick != null)
			{
				this.Cursor = Chicken.PickCursor;
				chick.Chicken_MouseUp(sender, e);
				chick = null;
			}
		}

		/// <summary>
		/// The pick cursor appears only over an occupied coop; the old cursor is kept for the leave
		/// handler.
		/// </summary>
		private void CoupLetter_MouseEnter(object sender, System.EventArgs e)
		{
			Old_Cur = Cursor;
			if(!IsEmpty())
			{
				Cursor = Chicken.PickCursor;
			}
		}

		private void CoupLetter_MouseLeave(object sender, System.EventArgs e)
		{
			Cursor = Old_Cur;
		}
	}
}
