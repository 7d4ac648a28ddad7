using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Game {
	public partial class Form1 : System.Windows.Forms.Form {
		//global declare
		Bitmap background = new Bitmap("Test.jpg");
		static int sca = 255;// test opacity of image by source constant alpha
		static int transp = 100;
		int jumpBy = 50;//jump speed in pixel
		int moveBy = 10;//move speed in pixel
		System.Windows.Forms.Timer invalTimer = new System.Windows.Forms.Timer();//Timer for screen
		//start jump
		int jHeight=34;//jump height left in pixel, jLimit = no jump
		bool jU = false;//true=jump up
		bool jD = false;// true= jump down
		int jLimit = 34;// jump height in pixel
		System.Windows.Forms.Timer jumpTimer = new System.Windows.Forms.Timer();// timer for jump
		//end jump
		//start move
		bool move = false; //returns if any movement on
		bool mR = false; // move right
		bool mL = false; // move left
		bool mU = false; // move up
		bool mD = false; // move down
		System.Windows.Forms.Timer moveTimer = new System.Windows.Forms.Timer();//timer for move
		//end move
		Toolkit.Api.BlendFunction BF= new Toolkit.Api.BlendFunction();
		bool draw = true;
		IntPtr hB = new IntPtr();
		Bitmap B = new Bitmap("elephant.png");
		Rectangle posRec = new Rectangle(100, 100, 108, 102);
		Rectangle posBothRec = new Rectangle(0, 0, 0, 0);

		public Form1() {
			InitializeComponent();
			invalTimer.Tick += new EventHandler(invalTick);
			moveTimer.Tick += new EventHandler(moveTick);
			jumpTimer.Tick += new EventHandler(jumpTick);
			jumpTimer.Interval = 15;// 2 * jLimit ticks make about a second
			invalTimer.Start();
		}

		// function used by program
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.Run(new Form1());
		}

		void Draw(PaintEventArgs e) {
			try {
				// The background is drawn first, stretched to the window, so the figure stays on
				// top.
				e.Graphics.DrawImage(background, ClientRectangle);

				// Only the location of posRec is used here; the picture keeps its own size.
				e.Graphics.DrawImageUnscaled(B, posRec);
			}
			catch {
			}
		}
		
		void invalTick(object s, EventArgs e) {
			Invalidate();
		}

		void moveTick(object s, EventArgs e) {
			if (mR) posRec.X += moveBy;
			if (mL) posRec.X -= moveBy;
			if (mD) posRec.Y += moveBy;
			if (mU) posRec.Y -= moveBy;
		}

		void jumpTick(object s, EventArgs e) {
			if (jU) {//rise until jHeight reaches 0
				posRec.Y--;
				if (--jHeight < 1) {
					jU = false;
					jD = true;
				}
			} else if (jD) {//fall back to jLimit
				posRec.Y++;
				if (++jHeight >= jLimit) {
					jD = false;
					jumpTimer.Stop();
				}
			}
		}

		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			posRec.Location = e.Location;// figure follows the pointer
		}

		private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

			if (!move && !jU && !jD) //  if not moving or jumping
			{
				if (e.KeyCode == Keys.Right)//arrow right move right
				{
					moveTimer.Start();
					move = true;
					mR = true;
				}
				else if (e.KeyCode == Keys.Left)//arrow left move left
				{
					moveTimer.Start();
					move = true;
					mL = true;
				}
				else if (e.KeyCode == Keys.Down)//arrow down move down
				{
					moveTimer.Start();
					move = true;
					mD = true;
				}
				else if (e.KeyCode == Keys.Up)//arrow up move up
				{
					moveTimer.Start();
					move = true;
					mU = true;
				}
				else if (e.KeyCode == Keys.Space)// space=jump
				{
					jumpTimer.Start();
					jU = true;
				}
			}
		}
		 
		protected override void OnPaint(PaintEventArgs e){
			base.OnPaint(e);

			Draw(e);
		}
		/// <summary>
		/// Left empty so the window is not erased before each paint, since Draw covers the whole
		/// client area with the background anyway.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e){
		}

		private void Test(PaintEventArgs e) {
			try {
				ImageAttributes imgAt = Toolkit.graphics.TrasparentImage(transp);
				e.Graphics.DrawImage(B, new Rectangle(0, 0, B.Width, B.Height), 0, 0, B.Width, B.Height, GraphicsUnit.Pixel, imgAt);
				// The text is placed at (transp, transp), so it slides diagonally together with
				// the fading.
				e.Graphics.DrawString(posRec + "", new Font("Verdana", 13), Brushes.Red, transp, transp);

				// sca steps down by 5 from 255 and reaches exactly 0, then the next call resets it
				// to 255, so it always fits the byte cast below.
				if (sca < 1)
					sca = 255;
				else
					sca -= 5;
				//end test opacity of image by source constant alpha
				BF.SourceConstantAlpha = (byte)sca;
				//animation bg
				if (transp < 1)
					transp = 100;
				else
					transp -= 2;
			} catch {
			}
		}
		
		private void Form1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {// when lift key
			// Keys.Left to Keys.Down are the four arrows; releasing any one of them stops every
			// direction at once.
			if (e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down)
					{
					moveTimer.Stop();
					move = false;
					mR = false;
					mL = false;
					mU = false;
					mD = false;
				}
		}
	}
}
