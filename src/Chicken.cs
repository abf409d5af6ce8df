/*
 * A lettered chicken control that wanders inside its pen panel on a timer and can be dragged with
 * the mouse. The constructor shapes the control to the non-blue pixels of two embedded bitmaps.
 * Each timer tick moves it by its step values, then CheckBoundaries clamps it to the pen, reflects
 * the step and flips its picture and shape. Mouse down lifts it onto the pen's parent and reports
 * it to the farm, mouse move shifts it, and mouse up returns it to the pen, so Pen and the farm
 * must be set first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FunnyFarmCSharp
{
	/// <summary>
	/// Summary description for Chicken.
	/// </summary>
	public class Chicken : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tMover;
		private FunnyFarm ff;

		/// <summary>
		/// Pixels moved per tick along x and y; a sign change reverses that axis.
		/// </summary>
		private int vFactor = 0, hFactor = 0;
		/// <summary>
		/// Ticks move the chicken only while this is true; the coop clears it on entry and sets it
		/// on release.
		/// </summary>
		public bool roam = false;
		private char Letter = ' ';
		/// <summary>
		/// True between mouse down and mouse up, which pauses the timer's movement during a drag.
		/// </summary>
		private bool MDFlag = false;
		private int OldMouseX;
		private int OldMouseY;
		private System.Windows.Forms.Label tbLetter;
		private ChickenCoup home = null;
		private System.Windows.Forms.PictureBox pbChicken;
		public System.Windows.Forms.Panel Pen = null;
		private System.Windows.Forms.Cursor OldCursor = null;
		// One of each cursor for all chickens and coops, so hovering and dragging make no new ones.
		internal static System.Windows.Forms.Cursor PickCursor = new Cursor(typeof(Chicken), "pick.cur");
		internal static System.Windows.Forms.Cursor MoveCursor = new Cursor(typeof(Chicken), "hmove.cur");
		// Shared, so chickens made within the same clock tick still get their own speeds.
		private static Random random = new Random();


		private System.Drawing.Region LRegion = null, RRegion = null;

		[DllImport("winmm.dll")]
		private static extern int PlaySound(string filename, int handle, int mode);


		public Chicken()
		{
			InitializeComponent();
			OldCursor = this.Cursor;
			ChangeDirection();
			
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			using(System.IO.Stream R = asm.GetManifestResourceStream("FunnyFarmCSharp.Chicken-Right-Blue.bmp"))
			using(System.IO.Stream L = asm.GetManifestResourceStream("FunnyFarmCSharp.Chicken-Left-Blue.bmp"))
			using(Bitmap bR = new System.Drawing.Bitmap(R), bL = new System.Drawing.Bitmap(L))
			{
				RRegion = GetRegion(bR , Color.Blue );
				LRegion = GetRegion(bL , Color.Blue );
			}
		
			this.Region = LRegion.Clone();			


		}

		/// <summary>
		/// Builds a region from every pixel whose colour differs from the key colour, as height-one
		/// strips, one per horizontal run. For a row reading key, key, other, other, other, key, a
		/// strip starts at x 2 and closes at x 5 with width 3.
		/// </summary>
		Region GetRegion( Bitmap _img ,  Color color )
		{
			Color cHole = Color.FromArgb(color.R,color.G,color.B);
			Region r = new Region();
			r.MakeEmpty();
			// check one pixel at x, y
			Rectangle RectTmp = new Rectangle(0,0,0,0);
			bool Started = false;
			for(int j=0;j<_img.Height;j++)
			{
				for(int i=0;i<_img.Width;i++)
				{
					if(!Started)
					{
						if(_img.GetPixel(i,j) != cHole)
						{
							Started = true;
							RectTmp.X = i;
							RectTmp.Y = j;
							RectTmp.Height = 1;
						}
					}
					else if(_img.GetPixel(i, j) == cHole)
					{
						Started = false;
						RectTmp.Width = i - RectTmp.X;
						r.Union(RectTmp);
					}
				}
				// Closes a run that reaches the row's end at the image width, so it doesn't carry
				// into the next row.
				if(Started)
				{
					Started = false;
					RectTmp.Width = _img.Width- RectTmp.X;
					r.Union(RectTmp);
				}
			}
			return r;
		}
		public void SetFunnyFarm(FunnyFarm f)
		{
			ff = f;
		}
		private void ChangeDirection()
		{
			// Next's upper bound is exclusive, so each step is 1 to 4 and a new chicken heads
			// right and down.
			vFactor = random.Next(1, 5);
			hFactor = random.Next(1, 5);
		}
		public void SetPen(Panel p)
		{
			Pen = p;
		}
		public char GetChar()
		{
			return Letter;
		}
		public void SetChar(char c)
		{
			Letter = c;
			this.tbLetter.Text = c.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Chicken));
			this.tMover = new System.Windows.Forms.Timer(this.components);
			this.tbLetter = new System.Windows.Forms.Label();
			this.pbChicken = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// tMover
			// 
			this.tMover.Enabled = true;
			this.tMover.Interval = 50;
			this.tMover.Tick += new System.EventHandler(this.tMover_Tick);
			// 
			// tbLetter
			// 
			this.tbLetter.BackColor = System.Drawing.Color.White;
			this.tbLetter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbLetter.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbLetter.Location = new System.Drawing.Point(32, 24);
			this.tbLetter.Name = "tbLetter";
			this.tbLetter.Size = new System.Drawing.Size(24, 24);
			this.tbLetter.TabIndex = 1;
			this.tbLetter.Text = "A";
			this.tbLetter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tbLetter.MouseEnter += new System.EventHandler(this.tbLetter_MouseEnter);
			this.tbLetter.MouseLeave += new System.EventHandler(this.pbChicken_MouseLeave);
			this.tbLetter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseUp);
			this.tbLetter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseMove);
			this.tbLetter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseDown);
			// 
			// pbChicken
			// 
			this.pbChicken.BackColor = System.Drawing.Color.Transparent;
			this.pbChicken.Image = ((System.Drawing.Bitmap)(resources.GetObject("pbChicken.Image")));
			this.pbChicken.Name = "pbChicken";
			this.pbChicken.Size = new System.Drawing.Size(80, 72);
			this.pbChicken.TabIndex = 2;
			this.pbChicken.TabStop = false;
			this.pbChicken.MouseEnter += new System.EventHandler(this.tbLetter_MouseEnter);
			this.pbChicken.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseUp);
			this.pbChicken.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseMove);
			this.pbChicken.MouseLeave += new System.EventHandler(this.pbChicken_MouseLeave);
			this.pbChicken.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseDown);
			// 
			// Chicken
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                      this.tbLetter,
                                                                      this.pbChicken});
			this.Name = "Chicken";
			this.Size = new System.Drawing.Size(80, 72);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chicken_MouseDown);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs every 50 ms and does nothing while roaming is off or a drag is in progress.
		/// </summary>
		private void tMover_Tick(object sender, System.EventArgs e)
		{
			if(roam && !MDFlag)
			{
				this.Location = new Point(this.Location.X + hFactor, this.Location.Y + vFactor);
				CheckBoundaries();
				this.Refresh();				
			}
		}
		/// <summary>
		/// Clamps the control inside Pen and reverses the step on the axis it hit, only when that
		/// step points outward. Horizontal hits also swap the picture and shape, and the using
		/// block disposes the replaced image.
		/// </summary>
		private void CheckBoundaries()
		{
			if(this.Location.X < 0)
			{
				this.Location = new Point(0, this.Location.Y);
				if(hFactor < 0)
				{
					hFactor = -hFactor;
					using(Image old = pbChicken.Image)
						pbChicken.Image = Image.FromFile("Images/Chicken-Left-Transparent.gif");
					this.Region = LRegion.Clone();	
				}
			}
			else if(this.Location.X + this.Width > Pen.Width)
			{
				this.Location = new Point(Pen.Width - this.Width, this.Location.Y);
				if(hFactor > 0)
				{
					hFactor = -hFactor;
					using(Image old = pbChicken.Image)
						pbChicken.Image = Image.FromFile("Images/Chicken-Right-Transparent.gif");
					this.Region = RRegion.Clone();
				}
			}
			if(this.Location.Y < 0)
			{
				this.Location = new Point(this.Location.X, 0);
				if(vFactor < 0)
					vFactor = -vFactor;
			}
			else if(this.Location.Y + this.Height > Pen.Height)
			{
				this.Location = new Point(this.Location.X, Pen.Height - this.Height);
				if(vFactor > 0)
					vFactor = -vFactor;
			}
		}
		public char GetLetter()
		{
			return Letter;
		}

		public void Chicken_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int MouseX , MouseY;
			// Converts the cursor's screen position into coordinates in Pen's parent by
			// subtracting the active form's and the parent's offsets, then shifts by half the
			// width and the full height so the chicken sits above the cursor.
			MouseX = Control.MousePosition.X - (Form.ActiveForm.Location.X + Pen.Parent.Location.X + this.Width /2 ); 
			MouseY = Control.MousePosition.Y - (Form.ActiveForm.Location.Y + Pen.Parent.Location.Y + this.Height);
		
			this.Cursor = MoveCursor;
			if(ff.SoundOn)
				PlaySound("Sounds\\chicken.wav", 0, 1);
			ff.Dragging_Chicken(this);
			
			MDFlag = true;
			OldMouseX = Control.MousePosition.X;
			OldMouseY = Control.MousePosition.Y;
			// Hidden while it moves to Pen's parent and comes to the front; a chicken with a home
			// stays hidden, as its coop keeps it invisible.
			this.Hide();
			this.Parent = Pen.Parent;
			this.BringToFront();
			this.Location = new Point(MouseX, MouseY);
			if(home == null)
				this.Show();
			this.Refresh();
		}

		public void Chicken_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(MDFlag)
			{
				this.Location = new Point(this.Location.X + Control.MousePosition.X - OldMouseX, this.Location.Y + Control.MousePosition.Y - OldMouseY );
				OldMouseX = Control.MousePosition.X;
				OldMouseY = Control.MousePosition.Y;
			}
		}

		public void Chicken_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(MDFlag)
			{
				this.Cursor = OldCursor;
				MDFlag = false;
				this.Parent = Pen;
				ff.Dragging_Chicken(null);
			}
		}

		/// <summary>
		/// True when the chicken's centre lies inside the coop inset by 20 pixels at top and left
		/// and 40 at right and bottom. For a 120 by 128 coop at (100, 100), centre x must lie
		/// strictly between 120 and 180 and y between 120 and 188.
		/// </summary>
		public bool IsOver(ChickenCoup coup)
		{
			if(this.Location.X + this.Width / 2 > coup.Location.X  + 20)
			{
				if(this.Location.X + this.Width / 2 < coup.Location.X + coup.Width - 40)
				{
					if(this.Location.Y + this.Height / 2 > coup.Location.Y  + 20)
					{
						if(this.Location.Y + this.Height / 2 < coup.Location.Y + coup.Height -40)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		public ChickenCoup IsIn()
		{
			return home;
		}
		public void SetHome(ChickenCoup c)
		{
			home = c;
		}


		private void tbLetter_MouseEnter(object sender, System.EventArgs e)
		{
			OldCursor = Cursor;
			Cursor = PickCursor;
		}


		private void pbChicken_MouseLeave(object sender, System.EventArgs e)
		{
			Cursor = OldCursor;
		}
    }
}
