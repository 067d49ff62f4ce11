namespace Cognex.ImageLib
{
	using System;
	using System.IO;
    using Cognex.MWResult;

    internal class GrayScale
	{

		private readonly int height;
		private readonly int width;
		private byte[] grayScale;

		/// <summary>
		/// Default constructor taking image file name.
		/// </summary>
		/// <param name="fileName">
		/// Name of file including path.
		/// </param>
		unsafe public GrayScale(string fileName)
		{
			height = 0;
			width = 0;
			grayScale = null;

			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fileName))
			{
			this.width = bitmap.Width;
			this.height = bitmap.Height;

			// Both sides must be 25 to 5000 pixels; the bitmap is disposed when this throws.
			if (width < 25 || width > 5000)
			{
				throw new ArgumentOutOfRangeException("width", "Image width must be between " + 25 + " and " + 5000 + " pixels");
			}
			else if (height < 25 || height > 5000)
			{
				throw new ArgumentOutOfRangeException("height", "Image height must be between " + 25 + " and " + 5000 + " pixels");
			}

			// One byte per pixel, rows packed without padding, e.g. 100x50 gives 5000 bytes.
			grayScale = new byte[width * height];

			switch (bitmap.PixelFormat)
			{
				case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
					{
						System.Drawing.Imaging.BitmapData bitmapData =
							bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height),
											System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmap.PixelFormat);

						for (int y = 0; y < height; y++)
						{
							IntPtr scan0 = bitmapData.Scan0;
							// Rows are addressed by Stride, not width*3, because locked rows may
							// carry padding.
							byte* p = (byte*)(scan0.ToPointer()) + y * bitmapData.Stride;
							int x = 0;
							int index = y * width;

							for (int x_position = 0; x_position < width; x_position++)
							{
								// Approximate luminance (B + 2G + R) / 4 in BGR byte order, e.g.
								// 40, 100, 200 gives 110.
								byte g = (byte)((p[x] + (p[x + 1] << 1) + p[x + 2]) >> 2);
								grayScale[index++] = g;
								x += 3;
							}
						}

						bitmap.UnlockBits(bitmapData);
					}
					break;
				case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
					{
						System.Drawing.Imaging.BitmapData bitmapData =
							bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height),
											System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmap.PixelFormat);

						for (int y = 0; y < height; y++)
						{
							IntPtr scan0 = bitmapData.Scan0;
							byte* p = (byte*)(scan0.ToPointer()) + y * bitmapData.Stride;
							int x = 0;
							int index = y * width;

							for (int x_position = 0; x_position < width; x_position++)
							{
								byte g = (byte)((p[x] + (p[x + 1] << 1) + p[x + 2]) >> 2);
								grayScale[index++] = g;
								// Four bytes per pixel; the alpha byte is skipped.
								x += 4;
							}
						}

						bitmap.UnlockBits(bitmapData);
					}
					break;
				default:
					// Other pixel formats use GetPixel, which gives the same result but is much
					// slower.
					for (int y = 0; y < height; y++)
					{
						int index = y * width;

						for (int x = 0; x < width; x++)
						{
							System.Drawing.Color color = bitmap.GetPixel(x, y);
							byte g = (byte)((color.R + (color.G << 1) + color.B) >> 2);
							grayScale[index++] = g;
						}
					}
					break;
			}
			}
		}

		/// <summary>
		/// Draw MWResult rectangles overlayed on the supplied image and save it
		/// with _out appended to the filename.
		/// Eg. for input file c:\images\code.jpg the output file wil be c:\images\code_out.jpg
		/// Any regions passed in will be drawn in yellow.
		/// Regions are passed in the form {x0, y0, x1, y1, x2, y2, etc}
		/// </summary>
		/// <param name="fileName">
		/// Image fileName including path.
		/// </param>
		/// <param name="results">
		/// Array containing MWResults
		/// </param>
		public void OverlayRectangles(string fileName, MWResults results, float[] regionData, int regionCount)
		{
			using (System.Drawing.Image img = System.Drawing.Image.FromFile(fileName))
			{
				//Create graphics object for image
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img))
				{
					//Create drawing pen
					System.Drawing.Pen drawPen = new System.Drawing.Pen(System.Drawing.Brushes.Red);
					drawPen.Width = 4;                                 //Set pen width

                    // Move through the results
                    for (int i = 0; i < results.count; i++)
                    {
                        MWResult r = results.getResult(i);
                        PointF[] pts = r.GetLocationPoints().GetPoints();

                        System.Drawing.PointF[] p = new System.Drawing.PointF[4];
                        for (int j = 0; j < 4; j++)
                        {
                            // Corner coordinates are truncated to whole pixels before drawing.
                            p[j].X = (float)(int)pts[j].GetX();
                            p[j].Y = (float)(int)pts[j].GetY();
                        }

                        g.DrawPolygon(drawPen, p);
                    }

					if (regionCount > 0)
					{
						drawPen.Brush = System.Drawing.Brushes.Yellow;
						drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
						drawPen.Width = 4;
						for (int i = 0, dataIndex = 0; i < regionCount; i++)
						{
							// Region values are percentages of the image size, e.g. 25 on a
							// 800-wide image gives x 200.
							int x0 = (int)((regionData[dataIndex++] / 100) * img.Width);
							int y0 = (int)((regionData[dataIndex++] / 100) * img.Height);
							int x1 = (int)((regionData[dataIndex++] / 100) * img.Width);
							int y1 = (int)((regionData[dataIndex++] / 100) * img.Height);

							// The third and fourth values are passed as width and height, not as a
							// second corner.
							g.DrawRectangle(drawPen, x0, y0, x1, y1);
						}
					}

					// Draws the image onto itself.
					g.DrawImage(img, 0, 0);

					//Save with "_out" appended to filename
					string fileExtension = Path.GetExtension(fileName);
					string fileNoExtension = Path.GetFileNameWithoutExtension(fileName);
					string folder = Path.GetDirectoryName(fileName);
					// A bare file name has an empty directory, so the output goes to the current
					// folder.
					if (folder.Length == 0) folder = ".";
					// The image is saved under a new name, since it stays open from FromFile and
					// the source file cannot be overwritten.
					img.Save(folder + @"\" + fileNoExtension + "_out" + fileExtension);
				}
			}
		}

		///<summary>Property to get image height</summary>
		public int GetHeight()
		{
			return this.height;
		}

		///<summary>Property to get image width</summary>
		public int GetWidth()
		{
			return this.width;
		}
		///<summary>Property to get grayscale image</summary>
		public byte[] GetGrayScale()
		{
			return this.grayScale;
		}
	}
}
