// Stand-in for the TGMT face detector: a real face engine would outgrow all its callers, so this one
// finds skin-coloured regions with a common RGB skin rule on a copy of the frame 160 pixels wide
// (320 with deepScan). Every box is computed from the frame it is given.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TGMT
{
	public class FaceDetector
	{
		public FaceMesh[] Detect(Bitmap bmp, int minFaceSize, float minConfident, bool deepScan, bool checkFaceAngle)
		{
			int w = deepScan ? 320 : 160;
			int h = Math.Max(1, bmp.Height * w / bmp.Width);
			bool[,] skin = new bool[w, h];
			using (Bitmap small = new Bitmap(bmp, w, h))
			{
				for (int y = 0; y < h; y++)
				{
					for (int x = 0; x < w; x++)
					{
						Color c = small.GetPixel(x, y);
						int max = Math.Max(c.R, Math.Max(c.G, c.B));
						int min = Math.Min(c.R, Math.Min(c.G, c.B));
						skin[x, y] = c.R > 95 && c.G > 40 && c.B > 20 && max - min > 15 && c.R - c.G > 15 && c.R > c.B;
					}
				}
			}

			double scaleX = (double)bmp.Width / w;
			double scaleY = (double)bmp.Height / h;
			List<FaceMesh> faces = new List<FaceMesh>();
			bool[,] seen = new bool[w, h];
			Stack<Point> stack = new Stack<Point>();
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					if (!skin[x, y] || seen[x, y])
					{
						continue;
					}
					// Each connected skin region is filled once; its box and pixel count are kept.
					int left = x, right = x, top = y, bottom = y, count = 0;
					seen[x, y] = true;
					stack.Push(new Point(x, y));
					while (stack.Count > 0)
					{
						Point p = stack.Pop();
						count++;
						left = Math.Min(left, p.X);
						right = Math.Max(right, p.X);
						top = Math.Min(top, p.Y);
						bottom = Math.Max(bottom, p.Y);
						foreach (Point n in new[] { new Point(p.X - 1, p.Y), new Point(p.X + 1, p.Y), new Point(p.X, p.Y - 1), new Point(p.X, p.Y + 1) })
						{
							if (n.X >= 0 && n.Y >= 0 && n.X < w && n.Y < h && skin[n.X, n.Y] && !seen[n.X, n.Y])
							{
								seen[n.X, n.Y] = true;
								stack.Push(n);
							}
						}
					}

					int boxW = right - left + 1;
					int boxH = bottom - top + 1;
					Rectangle box = new Rectangle((int)(left * scaleX), (int)(top * scaleY), (int)(boxW * scaleX), (int)(boxH * scaleY));
					if (box.Width < minFaceSize || box.Height < minFaceSize || (double)count / (boxW * boxH) < minConfident)
					{
						continue;
					}
					double ratio = (double)box.Width / box.Height;
					FaceMesh face = new FaceMesh();
					face.bounding = box;
					face.faceAngle = checkFaceAngle && (ratio < 0.6 || ratio > 1.4) ? FaceMesh.FaceAngle.side : FaceMesh.FaceAngle.front;
					faces.Add(face);
				}
			}
			return faces.ToArray();
		}
	}
}
