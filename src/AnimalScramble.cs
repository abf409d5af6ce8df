using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
namespace FunnyFarmCSharp
{
	/// <summary>
	/// Picture box whose region follows the non-transparent pixels of its image.
	/// </summary>
	public class ShapelyPictureBox : System.Windows.Forms.PictureBox
	{
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		private System.Drawing.Color _TColor = System.Drawing.Color.White;
		public ShapelyPictureBox()
		{
			InitializeComponent();
		}
		public System.Drawing.Color TColor {
			get {
				return _TColor;
			}
			set {
				_TColor = value;
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint(e);
			// If the bitmap object exists then set the control's 
			// region to the bitmap with the transparency color.
			if (Image != null) {
				// The region is rebuilt on every paint, and each rebuild reads every pixel of the
				// image.
				Region = GetRegion((Bitmap) Image, TColor);
			}
		}

		public void forcePaint(System.Windows.Forms.PaintEventArgs e){
			OnPaint(e);
		}
	
		private Region GetRegion(Bitmap _img, System.Drawing.Color color){
			// The individual areas for rows of pixels that are not
			// transparent are combined to make up the final region.
			Color check = Color.FromArgb(color.R, 
				color.G, color.B);
			// Create a new region. 
			Region rgn = new Region();
			// A new Region covers everything, so it must be emptied before the visible runs are
			// added. Otherwise the shape would never clip anything.
			rgn.MakeEmpty();
			// Create a few variables for use later in the loop.
			Rectangle rect = new Rectangle(0,0,0,0);
			bool On = false;
			// Loop through each row of pixels in the bitmap checking for
			// when the color changes from the transparent color.
			for (int i=0; i < _img.Height; i++) {
				for(int j=0; j < _img.Width; j++){
					if (!On) {
						// The color of the pixel does not equal the transparent
						// color, this is the starting point of a series of pixels
						// that should remain visible.
						if (_img.GetPixel(j, i) != check){
							On = true;
							rect.X = j;
							rect.Y = i;
							// Each run covers one row only. Adjacent rows are merged by the union.
							rect.Height = 1;
						}
					} else {
						// The current pixel is on, check to see if it has changed,
						// if it has then the end of our series of pixels has been
						// reached, add the rectangle area to the region
						// and reset the flag to note that we are looking for
						// another series.
						if (_img.GetPixel(j, i) == check){
							On = false;
							// The run ends just before the first transparent pixel. For example,
							// visible pixels 3 to 6 with column 7 transparent give X = 3 and Width
							// = 7 - 3 = 4.
							rect.Width = (j - rect.X);
							rgn.Union(rect);
						}
					}
				}
				// A run still open at the row's end must be closed here. Otherwise the flag would
				// carry into the next row and join two rows into one run.
				if (On) {
					// The series runs until the end of the row, so end
					// the current series and add the new area to the region.
					On = false;
					// For a 200-pixel row with the run starting at X = 150, Width = 200 - 150 =
					// 50.
					rect.Width = _img.Width - rect.X;
					rgn.Union(rect);
				}
			}
			return rgn;
		}

		public void MakeTransparent(string filename){
			// This changes only the shape. The shown Image stays as it is.
			using(Bitmap b = (Bitmap) Image.FromFile(filename))
				Region = GetRegion(b , TColor);
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ShapelyPictureBox));
			this.SuspendLayout();
			this.Name = "ShapelyPictureBox";
			this.ResumeLayout(false);

		}
		#endregion

	}
	/// <summary>
	/// Shaped speech bubble showing a line of text.
	/// </summary>
	public class SpeechBubble : System.Windows.Forms.UserControl
	{
		private FunnyFarmCSharp.ShapelyPictureBox sbp1;
		private System.Windows.Forms.Label lText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Cursor Normal_Cursor=null;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		public SpeechBubble()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // This saves the cursor before any change so that MouseLeave can restore it.
            Normal_Cursor = this.Cursor;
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

		/// <summary>
		/// Gets or sets the bubble text.
		/// </summary>
		public string BubbleText
		{
			get
			{
				return lText.Text;
			}
			set
			{
				lText.Text = value;
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resFinder=new System.Resources.ResourceManager(typeof(SpeechBubble));
			this.sbp1 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.lText = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// sbp1
			// 
			this.sbp1.Image = ((System.Drawing.Bitmap)(resFinder.GetObject("sbp1.Image")));
			this.sbp1.Name = "sbp1";
			this.sbp1.Size = new System.Drawing.Size(200, 128);
			this.sbp1.TabIndex = 0;
			this.sbp1.TabStop = false;
			this.sbp1.TColor = System.Drawing.Color.Blue;
			this.sbp1.Click += new System.EventHandler(this.sbp1_Click);
			this.sbp1.MouseEnter += new System.EventHandler(this.SpeechBubble_MouseEnter);
			this.sbp1.MouseLeave += new System.EventHandler(this.SpeechBubble_MouseLeave);
			// 
			// lText
			// 
			this.lText.BackColor = System.Drawing.Color.White;
			this.lText.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lText.Location = new System.Drawing.Point(8, 24);
			this.lText.Name = "lText";
			this.lText.Size = new System.Drawing.Size(184, 56);
			this.lText.TabIndex = 1;
			this.lText.Text = "label1";
			this.lText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lText.Click += new System.EventHandler(this.sbp1_Click);
			this.lText.MouseEnter += new System.EventHandler(this.SpeechBubble_MouseEnter);
			this.lText.MouseLeave += new System.EventHandler(this.SpeechBubble_MouseLeave);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(176, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "X";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.sbp1_Click);
			this.label1.MouseEnter += new System.EventHandler(this.SpeechBubble_MouseEnter);
			// 
			this.Controls.AddRange(new Control[]{label1,lText,sbp1});
			this.Name = "SpeechBubble";
			this.Size = new System.Drawing.Size(200, 128);
			this.MouseEnter += new System.EventHandler(this.SpeechBubble_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.SpeechBubble_MouseLeave);
			this.ResumeLayout(false);
		}
		#endregion

		private void sbp1_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void SpeechBubble_MouseEnter(object sender, System.EventArgs e)
		{
            // The game's one "harrow.cur" cursor, not a new one on each enter.
            this.Cursor = FunnyFarm.HarrowCursor;
		}

		private void SpeechBubble_MouseLeave(object sender, System.EventArgs e)
		{
            this.Cursor = Normal_Cursor;
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint(e);
			sbp1.forcePaint(e);
			// The picture box sits at the origin with the same 200x128 size, so its region fits
			// this control unchanged.
			this.Region = sbp1.Region;
		}
	}
}
