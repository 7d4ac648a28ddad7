using System.Drawing.Imaging;

// helper namespace of the game, only what Form1 uses
namespace Toolkit {
	public static class Api {
		// blend setting for drawing with a source constant alpha
		public struct BlendFunction {
			public byte SourceConstantAlpha;// 0 = transparent, 255 = opaque
		}
	}

	public static class graphics {
		// image attributes that draw an image at percent (0 to 100) opacity
		public static ImageAttributes TrasparentImage(int percent) {
			ColorMatrix cm = new ColorMatrix();
			cm.Matrix33 = percent / 100f;
			ImageAttributes imgAt = new ImageAttributes();
			imgAt.SetColorMatrix(cm);
			return imgAt;
		}
	}
}
