/*
 * Drives the real game form in-process through a subclass that calls its protected paint, key and
 * mouse handlers directly and reads its private fields by reflection. Each test shows a form,
 * feeds it input, then runs the message loop with Pump so the form's timers can fire. The figure
 * is then located by painting to a bitmap and searching for the colour of elephant.png's top-left
 * pixel, and its position is compared with the start at (100, 100).
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Game.Tests {
	// the real form, with its protected handlers opened to the tests
	class TestForm : Form1 {
		public Bitmap PaintToBitmap() {
			Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
			using (Graphics g = Graphics.FromImage(bmp))
				OnPaint(new PaintEventArgs(g, ClientRectangle));
			return bmp;
		}
		public void Press(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
		public void Release(Keys k) { OnKeyUp(new KeyEventArgs(k)); }
		public void MoveMouse(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
		/// <summary>
		/// The field is looked up on Form1 rather than on the runtime type, because reflection does
		/// not return a base class's private fields through a derived type; an unknown name makes
		/// GetField return null, so the call throws.
		/// </summary>
		public T Field<T>(string name) { return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
		public bool Jumping { get { return Field<System.Windows.Forms.Timer>("jumpTimer").Enabled; } }

		// top-left corner of the figure as painted
		public Point Figure() {
			// The scan goes row by row from the top, so this relies on that colour appearing
			// nowhere above or left of the figure; (-1, -1) means it was not found.
			Color fig = new Bitmap("elephant.png").GetPixel(0, 0);
			using (Bitmap bmp = PaintToBitmap())
				for (int y = 0; y < bmp.Height; y++)
					for (int x = 0; x < bmp.Width; x++)
						if (bmp.GetPixel(x, y).ToArgb() == fig.ToArgb())
							return new Point(x, y);
			return new Point(-1, -1);
		}
	}

	public class Form1Tests {
		// runs the form's events for ms, or until done
		static void Pump(int ms, Func<bool> done = null) {
			Stopwatch sw = Stopwatch.StartNew();
			// done is tested before each DoEvents, so if it is already true no events are
			// processed at all.
			while (sw.ElapsedMilliseconds < ms && (done == null || !done())) {
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		static TestForm Shown() {
			TestForm f = new TestForm();
			// the pointer stays off the window, so only a test moves the mouse
			f.StartPosition = FormStartPosition.Manual;
			f.Location = Cursor.Position + new Size(50, 50);
			f.Show();
			Pump(50);
			return f;
		}

		[Fact]
		public void PaintsBackgroundUnderFigureAndKeepsRepainting() {
			using (TestForm f = Shown())
			using (Bitmap bmp = f.PaintToBitmap()) {
				Color bg = new Bitmap("Test.jpg").GetPixel(0, 0);
				Color fig = new Bitmap("elephant.png").GetPixel(0, 0);
				// (99,99) and (208,202) lie just diagonally outside the two figure pixels checked
				// next, so the figure's edges are pinned on both sides.
				foreach (Point p in new[] { new Point(1, 1), new Point(99, 99), new Point(208, 202), new Point(f.ClientSize.Width - 2, f.ClientSize.Height - 2) })
					Assert.Equal(bg.ToArgb(), bmp.GetPixel(p.X, p.Y).ToArgb());
				Assert.Equal(fig.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
				Assert.Equal(fig.ToArgb(), bmp.GetPixel(207, 201).ToArgb());
				// the screen timer repaints the window
				int paints = 0;
				f.Paint += delegate { paints++; };
				Pump(500);
				Assert.True(paints >= 3, paints + " paints");
			}
		}

		[Fact]
		public void RightMovesInStepsAndStopsOnRelease() {
			using (TestForm f = Shown()) {
				f.Press(Keys.Right);
				Pump(350);
				f.Release(Keys.Right);
				Point p = f.Figure();
				// Steps are multiples of 10 from the start, e.g. 130 passes and 125 fails.
				Assert.True(p.X > 100 && (p.X - 100) % 10 == 0, "x " + p.X);
				Assert.Equal(100, p.Y);
				Pump(300);
				Assert.Equal(p, f.Figure());
			}
		}

		[Fact]
		public void UpIgnoredWhileMovingLeftAndItsReleaseStopsLeft() {
			using (TestForm f = Shown()) {
				f.Press(Keys.Left);
				f.Press(Keys.Up);
				Pump(350);
				f.Release(Keys.Up);
				Point p = f.Figure();
				// The test expects releasing Up to stop the leftward motion, so the position must
				// stay unchanged for the next 300 ms.
				Assert.True(p.X < 100 && p.Y == 100, "at " + p);
				Pump(300);
				Assert.Equal(p, f.Figure());
			}
		}

		[Fact]
		public void SpaceJumpsAndLandsWhereItStarted() {
			using (TestForm f = Shown()) {
				f.Press(Keys.Space);
				Pump(300);
				Assert.True(f.Figure().Y < 100);
				Pump(5000, () => !f.Jumping);
				Assert.Equal(new Point(100, 100), f.Figure());
				Assert.False(f.Jumping);
			}
		}

		[Fact]
		public void SpaceAgainWhileFallingIsIgnoredAndLandsOnStartRow() {
			using (TestForm f = Shown()) {
				f.Press(Keys.Space);
				// Waits up to 5 s for the form's jD field to turn true before pressing Space
				// again.
				Pump(5000, () => f.Field<bool>("jD"));
				Pump(100);
				f.Press(Keys.Space);
				Assert.False(f.Field<bool>("jU"));
				Pump(5000, () => !f.Jumping);
				Assert.Equal(new Point(100, 100), f.Figure());
				Assert.False(f.Jumping);
			}
		}

		[Fact]
		public void MouseCarriesFigureToPointer() {
			using (TestForm f = Shown()) {
				f.MoveMouse(300, 200);
				Assert.Equal(new Point(300, 200), f.Figure());
			}
		}
	}
}
