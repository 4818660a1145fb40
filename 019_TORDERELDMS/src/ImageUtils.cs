/*
 * Static GDI+ and Win32 helpers for bitmaps: desktop and form screenshots copied with BitBlt,
 * clipboard reads, byte-array round trips, JPEG saving with a quality setting, encoder and MIME
 * type listings, resizing, brightening and grayscale conversion. The methods share no state, and
 * each returns a new Bitmap or collection that the caller owns and must dispose. Both screenshot
 * methods use the same order of steps. They create the target bitmap, take device contexts from
 * both Graphics objects, copy with BitBlt, and release both contexts before returning or throwing.
 * The pixel operations draw the source once through a Graphics object, set up either with
 * resampling modes or with a ColorMatrix.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TORDEREL.DMS
{
	/// <summary>
	/// Summary description for ImageUtils.
	/// </summary>
	public class ImageUtils
	{
		/// <summary>
		/// Instances carry nothing; every member is static.
		/// </summary>
		public ImageUtils()
		{
		}

		/// <summary>
		/// Raster operation for BitBlt that copies the source pixels to the destination unchanged.
		/// </summary>
		private static int SRCCOPY = 0x00CC0020; // BitBlt dwRop parameter
		/// <summary>
		/// BitBlt reports failure by returning zero. SetLastError lets the failure branches read
		/// the Win32 error code through Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern int BitBlt(IntPtr hdcDest, // handle to destination DC
			int nXDest,  // x-coord of destination upper-left corner
			int nYDest,  // y-coord of destination upper-left corner
			int nWidth,  // width of destination rectangle
			int nHeight, // height of destination rectangle
			IntPtr hdcSrc,  // handle to source DC
			int nXSrc,   // x-coordinate of source upper-left corner
			int nYSrc,   // y-coordinate of source upper-left corner
			int dwRop);  // raster operation code

		// The CreateDC function creates a device context (DC) for a device using the specified name.
		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern IntPtr CreateDC(
			string lpszDriver,      // driver name
			string lpszDevice,      // device name
			string lpszOutput,      // not used; must be NULL
			IntPtr lpInitData       // optional printer data
			);

		// The DeleteDC function deletes the specified device context (DC).
		[DllImport("gdi32.dll")]
		private static extern bool DeleteDC(IntPtr hdc);

		/// <summary>
		///	Erzeugen eines Screenshots (Desktop)
		///	Quelle: http://www.pinvoke.net/default.aspx/gdi32.BitBlt
		/// </summary>
		public static Bitmap Screenshot() 
		{
			// Opens a device context for the display and wraps it in a Graphics object, whose
			// resolution then seeds the bitmap below.
			IntPtr dc1 = CreateDC("DISPLAY", null, null, IntPtr.Zero);
			System.Drawing.Graphics DesktopGraph = System.Drawing.Graphics.FromHdc(dc1);
			// The bitmap covers only the primary screen's bounds from origin 0,0, so other
			// monitors are not captured. The Graphics overload gives the bitmap the desktop's
			// resolution.
			Bitmap MyImage = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, DesktopGraph);
			Graphics g = Graphics.FromImage(MyImage);
			// GDI+ cannot draw on a Graphics while its HDC is held. Both handles must therefore be
			// released before the bitmap is returned or either Graphics is used again.
			IntPtr destDC = g.GetHdc();
			IntPtr srcDC = DesktopGraph.GetHdc();

			// A zero result means the copy failed. The handles are released first so that both
			// Graphics objects stay usable, and the Win32 error code goes into the exception
			// message.
			if(BitBlt(destDC, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, srcDC, 0, 0, SRCCOPY) == 0)
			{
				g.ReleaseHdc(destDC);
				DesktopGraph.ReleaseHdc(srcDC);
				int error = Marshal.GetLastWin32Error();
				g.Dispose();
				DesktopGraph.Dispose();
				DeleteDC(dc1);
				throw new Exception("API-Fehler " + error + " beim Aufruf von BitBlt");
			}

			g.ReleaseHdc(destDC);
			DesktopGraph.ReleaseHdc(srcDC);
			g.Dispose();
			DesktopGraph.Dispose();
			DeleteDC(dc1);

			return MyImage;
		}

		/// <summary>
		/// Screenshot eines Windows-Formulars
		/// </summary>
		/// <param name="form"></param>
		/// <returns>Screenshot des anzugsgebenden Formulars</returns>
		public static Bitmap Screenshot(Form form) 
		{
			// Captures only the form's client area, without title bar or borders, and the bitmap
			// takes the form's resolution.
			Graphics FormGraph = form.CreateGraphics();
			Bitmap MyImage = new Bitmap(form.ClientRectangle.Width, form.ClientRectangle.Height, FormGraph);
			Graphics g = Graphics.FromImage(MyImage);

			IntPtr srcDC = FormGraph.GetHdc();
			IntPtr destDC = g.GetHdc();
			// Source and destination both start at 0,0 and share one size, so an 800x600 client
			// area yields an 800x600 bitmap.
			if(BitBlt(destDC, 0, 0, form.ClientRectangle.Width, form.ClientRectangle.Height, srcDC, 0, 0, SRCCOPY) == 0)
			{
				FormGraph.ReleaseHdc(srcDC);
				g.ReleaseHdc(destDC);
				int error = Marshal.GetLastWin32Error();
				FormGraph.Dispose();
				g.Dispose();
				throw new Exception("API-Fehler " + error + " beim Aufruf von BitBlt");
			}

			FormGraph.ReleaseHdc(srcDC);
			g.ReleaseHdc(destDC);
			FormGraph.Dispose();
			g.Dispose();
			return MyImage;
		}

		/// <summary>
		/// Einen Bitmap aus der Zwischenablage holen
		/// </summary>
		public static Bitmap GetBitmapFromClipboard()
		{
			// Clipboard-Objekt 
			IDataObject IData = Clipboard.GetDataObject(); 

			// Daten einladen 
			if(IData != null && IData.GetDataPresent(typeof(System.Drawing.Bitmap)))
			{
				// The data is fetched only after GetDataPresent confirmed a Bitmap format, so
				// other content such as text leads to null rather than a failed cast. Like any
				// Windows Forms Clipboard call, this needs an STA thread.
				return (System.Drawing.Bitmap)(IData.GetData(typeof(System.Drawing.Bitmap))); 
			}
			else
				return null; 
		}

		/// <summary>
		/// Bildkonvertierung: Image nach Byte[]
		/// </summary>
		public static byte[] Image2Byte(Image image, ImageFormat format) 
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			// Encodes the whole image in the requested format. ToArray copies the stream's full
			// contents regardless of its position, so no rewind is needed.
			image.Save(ms, format);
			ms.Flush();
			return ms.ToArray();
		}

		/// <summary>
		/// Bildkonvertierung: Byte[] nach Image
		/// </summary>
		public static Bitmap Byte2Btmap(byte[] imageBytes) 
		{
			// Decodes any format GDI+ recognises in the bytes. Empty or invalid data makes the
			// Bitmap constructor throw ArgumentException.
			System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes);
			Bitmap bmp = new Bitmap(ms);
		
			// ms stays open: GDI+ reads from it for as long as the bitmap lives.
			return bmp;
		}

		/// <summary>
		/// Speichern einer Bitmap-Image in eine JPEG auf dem Datenträger
		/// </summary>
		/// <param name="bitmap">zu speicherndes Image-Objekt</param>
		/// <param name="fileName">Dateiname, wohin gespeichert werden soll</param>
		/// <param name="quality">Qualität des JPEGS</param>
		public static void SaveAsJpeg(Bitmap bitmap, String fileName, byte quality)
		{
			ImageCodecInfo jpgEncoder = null; 
			ImageCodecInfo[] encoders ;
			encoders = ImageCodecInfo.GetImageEncoders();

			/* find the image encoder type corresponding to the required mime type*/
			for (int i = 0; i < encoders.Length; i++) 
			{ 
				// Takes the first installed encoder whose MIME type equals "image/jpeg" exactly;
				// the comparison is case-sensitive.
				if (encoders[i].MimeType == "image/jpeg") 
				{ 
					jpgEncoder = encoders[i]; 
					break;
				} 
			} 

			// If no JPEG encoder is installed, nothing is written and the method throws.
			if (jpgEncoder == null) 
			{ 
				throw new Exception("Das ImageCodecInfo-Objekt für den Mimetyp image/jpeg kann nicht lokalisiert werden"); 
			} 

			/* create an encoder parameters object with one EncoderParameter object*/ 
			EncoderParameters encoderParameters = new EncoderParameters(1) ;
			// The cast to long selects the EncoderParameter overload that holds a 64-bit value,
			// which is the type GDI+ uses for Quality. Because the parameter is a byte, callers
			// can pass at most 255.
			encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality); 

			// Bild speichern

			bitmap.Save(fileName, jpgEncoder, encoderParameters); 
		}

		/// <summary>
		/// Rückgabe der zur Verfügung stehenden EncoderNames zu einem übergebenen Mime-Typen
		/// Entspricht dem GUID für den jeweiligen Encoder. Z.B. Quality = 1d5be4b5-fa4a-452d-9cdd-5db35105e7eb
		/// </summary>
		/// <param name="mimeType">Zu suchender Mime-Type</param>
		/// <returns>Collection im mit den gefundenen EncoderNames</returns>
		public static StringCollection GetAvailableEncoderNames (String mimeType) 
		{
			StringCollection col = new StringCollection();
			ImageCodecInfo encoder = null;
			ImageCodecInfo[] encoders ;
			encoders = ImageCodecInfo.GetImageEncoders();

			for (int i = 0; i < encoders.Length; i++) 
			{ 
				// Only the first encoder with an exactly matching MIME type is inspected. An
				// unknown type leaves the returned collection empty.
				if (encoders[i].MimeType == mimeType) 
				{ 
					encoder = encoders[i];
					break;
				} 
			} 

			if(encoder != null)
			{
				EncoderParameters encoderParameters = null;

				// GetEncoderParameterList is an Image instance method, so this 1x1 bitmap only
				// serves as the object to call it on.
				Bitmap bmp = new Bitmap(1,1);

				try
				{
					// Any exception here, including from a codec that exposes no parameter list,
					// is swallowed. The caller then gets the names gathered so far, or an empty
					// collection.
					encoderParameters = bmp.GetEncoderParameterList(encoder.Clsid);
				
				
					for(int i = 0; i < encoderParameters.Param.Length; i++)
					{
						// Each parameter is identified by comparing its GUID string with those of
						// the well-known Encoder fields. Any other GUID gets a fixed fallback
						// label instead of a name.
						string encoderGuid = encoderParameters.Param[i].Encoder.Guid.ToString(); 
						string encoderName = null;

						if(encoderGuid == Encoder.ChrominanceTable.Guid.ToString())
							encoderName = "ChrominanceTable";
						else if (encoderGuid == Encoder.ColorDepth.Guid.ToString())
							encoderName = "ColorDepth";
						else if (encoderGuid == Encoder.Compression.Guid.ToString())
							encoderName = "Compression";
						else if (encoderGuid == Encoder.LuminanceTable.Guid.ToString())
							encoderName = "LuminanceTable";
						else if (encoderGuid == Encoder.Quality.Guid.ToString())
							encoderName = "Quality";
						else if (encoderGuid == Encoder.RenderMethod.Guid.ToString())
							encoderName = "RenderMethod";
						else if (encoderGuid == Encoder.SaveFlag.Guid.ToString())
							encoderName = "SaveFlag";
						else if (encoderGuid == Encoder.ScanMethod.Guid.ToString())
							encoderName = "ScanMethod";
						else if (encoderGuid == Encoder.Transformation.Guid.ToString())
							encoderName = "Transformation";
						else if (encoderGuid == Encoder.Version.Guid.ToString())
							encoderName = "Version";
						else
							encoderName = "Unknown GUID encoderGuid";
					
						col.Add(encoderName);
					} 
				}
				catch
				{
				}

				bmp.Dispose();
			}

			return col;
		}

		/// <summary>
		/// Rückgabe der zur Verfügung stehenden MimeTypen
		/// </summary>
		/// <returns></returns>
		public static StringCollection GetAvailableMimeTypes ()
		{
			StringCollection col = new StringCollection();
			ImageCodecInfo[] encoders ;
			encoders = ImageCodecInfo.GetImageEncoders();

			// Adds one entry per installed encoder, in the order GDI+ reports them. Each entry is
			// a valid argument for GetAvailableEncoderNames.
			for (int i = 0; i < encoders.Length; i++) 
			{ 
				col.Add(encoders[i].MimeType);
			} 
			return col;
		}

		/// <summary>
		/// Skalieren einer Bitmap mit flexiblen Parametern
		/// </summary>
		/// <param name="source"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="interpolationMode">Qualität des skalierten Bildes. Gleiche Reihenfolge wie im Bildprogramm "Paint.Net".
		///		Standard: HighQualityBilinear</param>
		/// <param name="pixelOffsetMode">Mit dem PixelOffsetMode kann festgelegt werden, wie jeder einzelne Pixel beim Rendering gehandhabt wird. 
		///		Standard: Half</param>
		/// <param name="smoothingMode">Nur Optionen, die auf die X und Y Koordinaten bezogen sind, Abstufungen der Pixeldarstellung etc. 
		///		Standard: None</param>
		/// <returns></returns>
		public static Bitmap ScaleBitmap(Bitmap source, int width, int height,
			InterpolationMode interpolationMode,
			PixelOffsetMode pixelOffsetMode,
			SmoothingMode smoothingMode)
		{			
			// The target size is used as given, so the aspect ratio changes unless width and
			// height keep the source's proportions. A width or height of zero or less makes the
			// Bitmap constructor throw.
			Bitmap bmpScaled = new Bitmap(width,height);
			Graphics graphPhoto = Graphics.FromImage(bmpScaled);

			graphPhoto.InterpolationMode = interpolationMode;
			graphPhoto.PixelOffsetMode = pixelOffsetMode;
			graphPhoto.SmoothingMode = smoothingMode;

			// The whole source rectangle is drawn into the whole target, so the three modes set
			// above decide the resampling. Only the Graphics is disposed; the new bitmap goes to
			// the caller.
			graphPhoto.DrawImage(source, new Rectangle(0,0,width,height), new Rectangle(0,0,source.Width,source.Height), GraphicsUnit.Pixel);

			graphPhoto.Dispose();

			return bmpScaled;
		}

		/// <summary>
		/// Skalieren einer Bitmap mit flexiblen Parametern. Die Skalierung wird nicht festgelegt im double-Format
		/// </summary>
		/// <param name="source"></param>
		/// <param name="scaleFactor"></param>
		/// <param name="interpolationMode">Qualität des skalierten Bildes. Gleiche Reihenfolge wie im Bildprogramm "Paint.Net".
		///		Standard: HighQualityBilinear</param>
		/// <param name="pixelOffsetMode">Mit dem PixelOffsetMode kann festgelegt werden, wie jeder einzelne Pixel beim Rendering gehandhabt wird. 
		///		Standard: Half</param>
		/// <param name="smoothingMode">Nur Optionen, die auf die X und Y Koordinaten bezogen sind, Abstufungen der Pixeldarstellung etc. 
		///		Standard: None</param>
		/// <returns></returns>
		public static Bitmap ScaleBitmap(Bitmap source, double scaleFactor,
			InterpolationMode interpolationMode,
			PixelOffsetMode pixelOffsetMode,
			SmoothingMode smoothingMode)
		{
			// Sizes are truncated toward zero, so a 101x75 source at 0.5 becomes 50x37. A factor
			// small enough to produce 0 makes the sized overload fail.
			int width = (int)(source.Width * scaleFactor);
			int height = (int)(source.Height * scaleFactor);
			return ScaleBitmap(source, width, height, interpolationMode, pixelOffsetMode, smoothingMode);
		} // ScaleBitmap

		/// <summary>
		/// Eine Bitmap um 30% aufhellen
		/// </summary>
		/// <param name="sourceBitmap"></param>
		/// <returns></returns>
		public static Bitmap BitmapAufhellen(Bitmap sourceBitmap)
		{
			Bitmap brightnessBitmap = new Bitmap(sourceBitmap.Width, sourceBitmap.Height);
			// The fifth row is the translation row, which adds 0.3 to red, green and blue on the
			// 0–1 scale and leaves alpha unchanged. A pixel of 100,100,100 becomes about
			// 0.39+0.3=0.69, roughly 176. Sums above 1 clip to white, so light areas lose detail.
			ColorMatrix colorMatrix = new ColorMatrix(new float[][] 
			{
				new float[]{1f, 0, 0, 0, 0},
				new float[]{0, 1f, 0, 0, 0},
				new float[]{0, 0, 1f, 0, 0f},
				new float[]{0, 0, 0f, 1f, 0f},
				new float[]{.3f,  .3f,  .3f, 0, 1}
			}
				);
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(colorMatrix);

			Graphics graphics = Graphics.FromImage(brightnessBitmap);
			// Drawing through the attributes applies the matrix to every pixel. Source and target
			// rectangles are equal, so no scaling happens.
			graphics.DrawImage(sourceBitmap, new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height),
				0, 0, sourceBitmap.Width, sourceBitmap.Height, GraphicsUnit.Pixel, attributes);
			graphics.Dispose();

			return brightnessBitmap;
		} // TORDEREL.DMS.ImageUtils.BitmapAufhellen()

		/// <summary>
		/// Schwarz-Weiß-Bitmap erstellen
		/// </summary>
		/// <param name="image"><see cref="Image"/> object (e.g. <see cref="Bitmap"/>)</param>
		/// <returns><see cref="Bitmap"/> Schwarzweiß Bitmap</returns>
		public static Bitmap CreateGrayscaledBitmap(Image image)
		{
			// The result is a new 32-bit ARGB bitmap of the same size; the input Image is only
			// read.
			Bitmap grayscaleBitmap = new Bitmap(image.Width, image.Height);
			// Every output channel gets 0.3·R + 0.59·G + 0.11·B, so all three end up equal. For
			// example, 200,100,50 gives 60+59+5.5=124.5, a gray of about 124. Alpha passes through
			// unchanged.
			ColorMatrix colorMatrix = new ColorMatrix(new float[][] {
				new float[] {0.3f,  0.3f,  0.3f,  0, 0},
				new float[] {0.59f, 0.59f, 0.59f, 0, 0},
				new float[] {0.11f, 0.11f, 0.11f, 0, 0},
				new float[] {0,     0,     0,     1, 0},
				new float[] {0,     0,     0,     0, 1}
			});
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(colorMatrix);
			Graphics graphics = Graphics.FromImage(grayscaleBitmap);
			graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height),
				0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			graphics.Dispose();
			return grayscaleBitmap;
		} // TORDEREL.DMS.ImageUtils.CreateGrayscaledBitmap()
	}
}
