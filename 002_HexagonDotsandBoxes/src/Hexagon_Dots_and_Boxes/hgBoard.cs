/*
 * Draws and runs a hexagonal dots-and-boxes board as a Windows Forms control. Played edges are
 * kept in vList, the hexagon and side picks in hgPlayedList and captured hexagons in sList.
 * AddVector appends an edge, scans for newly closed hexagons and repaints, and the Paint handler
 * redraws fills, dots and lines from those lists. Mouse input goes through GetClickedhg, which
 * turns a pixel into a hexagon plus side index; MouseDown passes it to hgClicked subscribers, and
 * MouseMove previews the edge in the colour returned by hgShadow. Changing any dimension calls
 * ResetBoard, which empties all three lists and resizes the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Hexagon_Dots_and_Boxes
{
	public class hgBoard : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Hexagon radius in pixels, from centre to a corner, used by every drawing routine.
		/// </summary>
		private float hgr;
		/// <summary>
		/// Hexagons in the top row; the middle row holds lWidth+lHeight-1.
		/// </summary>
		private int lWidth;
		/// <summary>
		/// Rows from the top row down to the middle one; the board has 2*lHeight-1 rows of
		/// hexagons.
		/// </summary>
		private int lHeight;
		private int pointr;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// hgBoard
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "hgBoard";
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(hgBoard_MouseMove);
			this.Paint += new System.Windows.Forms.PaintEventHandler(hgBoard_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(hgBoard_MouseDown);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The pens are created in the constructor and disposed here; bList holds shared system
		/// brushes, so it is left alone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				foreach (Pen[] pens in new Pen[][] { pList, dpList, spList })
					foreach (Pen pen in pens) pen.Dispose();
			}
			base.Dispose(disposing);
		}

		#region "Board Dimensions"
		/// <summary>
		/// Setting any of the four dimensions discards the game in progress, because ResetBoard
		/// rebuilds every list.
		/// </summary>
		public int bWidth
		{
			get { return lWidth; }
			set
			{
				lWidth = value;
				ResetBoard();
			}
		}

		public int bHeight
		{
			get { return lHeight; }
			set
			{
				lHeight = value;
				ResetBoard();
			}
		}

		public float hgR
		{
			get { return hgr; }
			set
			{
				hgr = value;
				ResetBoard();
			}
		}

		public int pointR
		{
			get { return pointr; }
			set
			{
				pointr = value;
				ResetBoard();
			}
		}

		/// <summary>
		/// The assigned value is ignored and the height is derived instead; with lHeight 3 and hgr
		/// 30 it is 3 + 150 + 90 + 20 = 263.
		/// </summary>
		public new int Height
		{
			get { return base.Height; }
			set
			{
				// Make sure that the user can not change the size of the board - Disable it.
				base.Height = (int)(3 + (2 * lHeight - 1) * hgr + 2 * lHeight * hgr / 2 + 20);
			}
		}

		/// <summary>
		/// The assigned value is ignored; with the defaults the width is 4 + (int)(5*30*1.732) + 20
		/// = 4 + 259 + 20 = 283.
		/// </summary>
		public new int Width
		{
			get { return base.Width; }
			set
			{
				// Make sure that the user can not change the size of the board - Disable it.
				base.Width = 4 + (int)((lWidth + lHeight - 1) * hgr * System.Math.Sqrt(3)) + 20;
			}
		}
		#endregion

		#region "Linewidth"
		private int lLineWidth = 2;

		/// <summary>
		/// Thin pens take the value, while last-move and shadow pens take triple it; all three
		/// arrays have six entries, so one index walks them together.
		/// </summary>
		public int LineWidth
		{
			get { return lLineWidth; }
			set
			{
				lLineWidth = value;
				for (int i = 0; i <= pList.GetUpperBound(0); i++)
				{
					pList[i].Width = lLineWidth;
					dpList[i].Width = lLineWidth * 3;
					spList[i].Width = lLineWidth * 3;
				}
			}
		}
		#endregion

		#region Public Functions
		/// <summary>
		/// Total edges on the board; the default 3 by 3 gives 54 + 27 - 3 - 6 = 72.
		/// </summary>
		public int maxVectorsNum
		{
			get { return 6 * lHeight * lWidth + 3 * lHeight * lHeight - lWidth - 2 * lHeight; }
		}

		/// <summary>
		/// Reaches zero once every edge is played, since AddVector refuses duplicates.
		/// </summary>
		public int notPlayedVectors
		{
			get { return maxVectorsNum - vList.Count; }
		}


		public int curVectorsNum
		{
			get { return vList.Count; }
		}

		/// <summary>
		/// Matches the cells CreateCPList produces: the default 3 by 3 gives 18 - 3 - 6 + 9 + 1 =
		/// 19, in rows of 3, 4, 5, 4, 3.
		/// </summary>
		public int maxHexagonNum
		{
			get { return 2 * lWidth * lHeight - lWidth - 2 * lHeight + lHeight * lHeight + 1; }
		}
		#endregion


		#region "Delegates"
		public delegate void hgClickedDelegate(BaseClasses.sVector sv);
		private hgClickedDelegate hgClickedHandlers;
		/// <summary>
		/// Handlers are combined under lock(this), so concurrent subscriptions do not overwrite
		/// each other; MouseDown invokes the stored delegate directly.
		/// </summary>
		public event hgClickedDelegate hgClicked
		{
			add
			{
				lock (this)
				{
					hgClickedHandlers = (hgClickedDelegate)System.Delegate.Combine(hgClickedHandlers, value);
				}
			}
			remove
			{
				lock (this)
				{
					hgClickedHandlers = (hgClickedDelegate)System.Delegate.Remove(hgClickedHandlers, value);
				}
			}
		}

		/// <summary>
		/// Subscribers return the pen index for the hover preview, or -1 for none; with several
		/// handlers, the last one's return value is used.
		/// </summary>
		public delegate int hgShadowDelegate();
		private hgShadowDelegate hgShadowHandlers;
		public event hgShadowDelegate hgShadow
		{
			add
			{
				lock (this)
				{
					hgShadowHandlers = (hgShadowDelegate)System.Delegate.Combine(hgShadowHandlers, value);
				}
			}
			remove
			{
				lock (this)
				{
					hgShadowHandlers = (hgShadowDelegate)System.Delegate.Remove(hgShadowHandlers, value);
				}
			}
		}
		#endregion

		#region "Shadow"
		/// <summary>
		/// The edge most recently previewed; MouseMove skips redrawing while the pointer stays on
		/// it.
		/// </summary>
		BaseClasses.lVector LastShadow = new BaseClasses.lVector(new BaseClasses.lPoint(), new BaseClasses.lPoint(), -1);
		#endregion

		#region "Constructor and initializers"
		/// <summary>
		/// The pen and brush arrays share one colour order, so a single index picks the same player
		/// colour in every array.
		/// </summary>
		public hgBoard()
		{
			// This call is required by the designer.
			InitializeComponent();

			// Set standard values
			hgr = 30;
			lWidth = 3;
			lHeight = 3;
			pointr = 2;
			this.ResizeRedraw = true;
			// Add any initialization after the InitializeComponent() call
			pList = new Pen[] {
				new Pen(Color.Blue, 2),
				new Pen(Color.Red, 2),
				new Pen(Color.Green, 2),
				new Pen(Color.Purple, 2),
				new Pen(Color.Goldenrod, 2),
				new Pen(Color.DarkOrange, 2)
			};
			dpList = new Pen[] {
				new Pen(Color.Blue, 6),
				new Pen(Color.Red, 6),
				new Pen(Color.Green, 6),
				new Pen(Color.Purple, 6),
				new Pen(Color.Goldenrod, 6),
				new Pen(Color.DarkOrange, 6)
			};
			spList = new Pen[] {
				new Pen(Color.FromArgb(128, 0, 0, 255), 6),
				new Pen(Color.FromArgb(128, 255, 0, 0), 6),
				new Pen(Color.FromArgb(128, 0, 128, 0), 6),
				new Pen(Color.FromArgb(128, 128, 0, 128), 6),
				new Pen(Color.FromArgb(128, 218, 165, 32), 6),
				new Pen(Color.FromArgb(128, 255, 140, 0), 6)
			};
			bList = new Brush[] {
				Brushes.DeepSkyBlue,
				Brushes.HotPink,
				Brushes.LightGreen,
				Brushes.MediumPurple,
				Brushes.Khaki,
				Brushes.SandyBrown
			};
			lLineWidth = 2;
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			ResetBoard();
		}

		/// <summary>
		/// Capacities come from the current dimensions. The -1 assignments only trigger the
		/// overriding Width and Height setters, which compute the real size.
		/// </summary>
		public void ResetBoard()
		{
			vList = new BaseClasses.VectorList(maxVectorsNum);
			hgPlayedList = new HexagonList(maxVectorsNum);
			sList = new HexagonList(maxHexagonNum);
			this.Refresh();
			this.Width = -1;
			this.Height = -1;
		}
		#endregion

		#region "Draw board and vectors"

		private Pen[] pList;
		private Pen[] dpList;
		private Pen[] spList;
		private Brush[] bList;
		public BaseClasses.VectorList vList;
		public HexagonList hgPlayedList;
		public HexagonList sList;

		/// <summary>
		/// Fills are drawn first, so dots and lines stay visible on captured hexagons.
		/// </summary>
		private void hgBoard_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			FillHexagons(e.Graphics);
			DrawDots(e.Graphics);
			DrawLines(e.Graphics);
		}

		/// <summary>
		/// Dots lie in 2*lHeight rows centred on xOfset, and row length grows by two per row to the
		/// middle, then shrinks. For 3 by 3, xz runs 7, 9, 11, 11, 9, 7, giving 54 dots. newY flips
		/// at each dot so a row zigzags by r/2, and the starting sign reverses between the upper
		/// and lower halves.
		/// </summary>
		private void DrawDots(Graphics graph)
		{
			float m_r = hgr;
			int w = lWidth;
			int h = lHeight;
			int ww = w * 2;
			int hh = h * 2;
			float r = m_r / 2;
			int pr = pointr;
			int pr2 = pointr * 2;
			float yd = r * 3;
			float xd = (float)System.Math.Sqrt(3) * r;
			float rz = r / 2;
			float xOfset = 0;
			float yOfset = 0;
			xOfset += ((w + h - 1) * xd + 10);
			yOfset += r / 2 + 10;
			for (int i = 0; i <= hh - 1; i++)
			{
				int xz = ww + 1 + System.Math.Abs(System.Math.Abs(i * 2 - hh + 1) - hh + 1);
				int jStart;
				jStart = (xz - 1) / 2;
				float newY = System.Math.Sign((i - h) * 2 + 1) * rz;
				for (int j = -jStart; j <= jStart; j++)
				{
					newY = -newY;
					float newX = xd * j;
					graph.FillEllipse(Brushes.Black, xOfset + newX - pr, yOfset + newY - pr + i * yd, pr2, pr2);
				}
			}
		}

		/// <summary>
		/// Each edge is drawn thin in its owner's colour, then the last entry is drawn again thick
		/// to mark the latest move.
		/// </summary>
		private void DrawLines(Graphics graph)
		{
			foreach (BaseClasses.lVector tv in vList)
			{
				DrawLine(graph, tv, false);
			}
			if (vList.Count > 0)
			{
				DrawLine(graph, vList[vList.Count - 1], true);
			}
		}

		private void FillHexagons(Graphics graph)
		{
			foreach (BaseClasses.sVector hg in sList)
			{
				FillHexagon(graph, hg);
			}
		}

		private void DrawLine(Graphics Graph, BaseClasses.lVector tv, bool Thick)
		{
			System.Drawing.PointF p1;
			p1 = GetPointPos(tv.Points[0]);
			System.Drawing.PointF p2;
			p2 = GetPointPos(tv.Points[1]);
			// lValue indexes the six-entry pen arrays, so it must be 0 to 5.
			Graph.DrawLine((Thick ? dpList[tv.lValue] : pList[tv.lValue]), p1, p2);
		}

		/// <summary>
		/// Maps a dot index (x column, y dot row) to pixels. Rows step 1.5*hgR, and x steps half a
		/// hexagon width. Each row is shifted right by its distance from the middle; for lHeight 3,
		/// row 0 is shifted by xd*(|0-5|-1)/2 = 2*xd, while rows 2 and 3 are not shifted. The
		/// parity term raises or lowers alternate dots by hgR/4, in opposite sense above and below
		/// the middle.
		/// </summary>
		private System.Drawing.PointF GetPointPos(BaseClasses.lPoint lp)
		{
			float rz = hgR / 4;
			float xPos = 0;
			float yPos = 0;
			// Sqrt(3) lengdeenhet = spisslengde + line + spisslengde til neste hg
			float xd = (float)System.Math.Sqrt(3) * hgR / 2;
			yPos += rz + 10;
			yPos += ((lp.x % 2) * 2 - 1) * System.Math.Sign((lp.y - lHeight) * 2 + 1) * rz;
			yPos += lp.y * rz * 6;
			xPos += 10 + xd * (lp.x);
			xPos += xd * (System.Math.Abs(lp.y * 2 - (lHeight * 2 - 1)) - 1) / 2;
			return new System.Drawing.PointF(xPos, yPos);
		}

		/// <summary>
		/// Turns hexagon (x, y) plus side index l into the two dots of that side, in GetPointPos
		/// indices. Sides 0 and 5 lie on dot row y, sides 2 and 3 lie on row y+1, and sides 1 and 4
		/// join the two rows. Below the middle, hexagon x starts at y-lHeight+1, so columns are
		/// pulled back by 2*(y-lHeight); on the middle row both ends of a vertical side share a
		/// column. Example: hexagon (0,0) side 0 gives dots (1,0) and (2,0).
		/// </summary>
		public BaseClasses.lVector GethgqVector(BaseClasses.sVector sv)
		{
			BaseClasses.lPoint p1;
			BaseClasses.lPoint p2;
			int c1X = 0;
			int c2X = 0;
			int c1Y = 0;
			int c2Y = 0;
			BaseClasses.lPoint hgPos;
			hgPos = new BaseClasses.lPoint(sv.x, sv.y);
			switch (sv.l)
			{
				// "  __"
				case 0:
					c2Y = c1Y = hgPos.y;
					if (hgPos.y < lHeight)
					{
						c1X = hgPos.x * 2 + 1;
						c2X = c1X + 1;
					}
					else
					{
						c1X = hgPos.x * 2 - (hgPos.y - lHeight) * 2;
						c2X = c1X + 1;
					}
					break;
				// " |"
				case 1:
					c1Y = hgPos.y;
					c2Y = c1Y + 1;
					if (hgPos.y < lHeight - 1)
					{
						c1X = hgPos.x * 2 + 2;
						c2X = c1X + 1;
					}
					else if (hgPos.y == lHeight - 1)
					{
						c2X = c1X = hgPos.x * 2 + 2;
					}
					else
					{
						c1X = hgPos.x * 2 - (hgPos.y - lHeight) * 2 + 1;
						c2X = c1X - 1;
					}
					break;
				// " _|x"
				case 2:
					c2Y = c1Y = hgPos.y + 1;
					if (hgPos.y < lHeight - 1)
					{
						c1X = hgPos.x * 2 + 2;
						c2X = c1X + 1;
					}
					else
					{
						c1X = hgPos.x * 2 - (hgPos.y - lHeight) * 2;
						c2X = c1X - 1;
					}
					break;
				// "__|x"
				case 3:
					c2Y = c1Y = hgPos.y + 1;
					if (hgPos.y < lHeight - 1)
					{
						c1X = hgPos.x * 2 + 2;
						c2X = c1X - 1;
					}
					else
					{
						c1X = hgPos.x * 2 - (hgPos.y - lHeight) * 2 - 1;
						c2X = c1X - 1;
					}
					break;
				//"|"
				case 4:
					c1Y = hgPos.y;
					c2Y = c1Y + 1;
					if (hgPos.y < lHeight - 1)
					{
						c1X = hgPos.x * 2 + 0;
						c2X = c1X + 1;
					}
					else if (hgPos.y == lHeight - 1)
					{
						c2X = c1X = hgPos.x * 2 + 0;
					}
					else
					{
						c1X = hgPos.x * 2 - (hgPos.y - lHeight) * 2 - 1;
						c2X = c1X - 1;
					}
					break;
				//"  ¯"
				case 5:
					c2Y = c1Y = hgPos.y;
					if (hgPos.y < lHeight)
					{
						c1X = hgPos.x * 2 + 0;
						c2X = c1X + 1;
					}
					else
					{
						c1X = hgPos.x * 2 - (hgPos.y - lHeight) * 2;
						c2X = c1X - 1;
					}
					break;
			}
			// The colour is left at 0; callers assign lValue themselves.
			return new BaseClasses.lVector(new BaseClasses.lPoint(c1X, c1Y), new BaseClasses.lPoint(c2X, c2Y), 0);
		}


		/// <summary>
		/// Upper rows start at x 0 and gain one hexagon per row, while lower rows start at
		/// y-lHeight+1 and end at lWidth+lHeight-2. The list is rebuilt on every mouse event, so it
		/// matches the current dimensions.
		/// </summary>
		private List<CenterPosition> CreateCPList()
		{
			List<CenterPosition> cPoints = new List<CenterPosition>(maxHexagonNum);
			for (int y = 0; y <= lHeight * 2 - 2; y++)
			{
				int x;
				x = y < lHeight ? 0 : (y - lHeight) + 1;

				while (x < (y < lHeight ? lWidth + y : lWidth + lHeight - 1))
				{
					System.Drawing.PointF cPos;
					cPos = GethgCenterPos(x, y);
					cPoints.Add(new CenterPosition(x, y, cPos.X, cPos.Y));
					x++;
				}
			}
			return cPoints;
		}

		/// <summary>
		/// Centres are sqrt(3)*hgr apart across and 1.5*hgr apart down. The last term shifts each
		/// row a quarter width per row away from the middle, negative below it, which offsets the
		/// larger starting x of lower rows.
		/// </summary>
		private System.Drawing.PointF GethgCenterPos(int x, int y)
		{
			float xd = (float)System.Math.Sqrt(3) * hgr;
			float xPos = 0;
			float yPos = 0;
			yPos += hgR + 10;
			yPos += y * (hgR * 3 / 2);
			xPos += 10 + xd * x + xd / 4;
			xPos += xd * (lHeight * 2 - 1 - y * 2f) / 4;
			return new System.Drawing.PointF(xPos, yPos);
		}

		/// <summary>
		/// Any instance can act as the sort comparer, since Compare reads only its arguments.
		/// </summary>
		private class CenterPosition : IComparer<CenterPosition>
		{
			public BaseClasses.lPoint lHG;
			public BaseClasses.fPoint cPos;

			public CenterPosition(int x, int y, float xPos, float yPos)
			{
				this.lHG = new BaseClasses.lPoint(x, y);
				this.cPos = new BaseClasses.fPoint(xPos, yPos);
			}

			/// <summary>
			/// Orders by the length of cPos from the origin; after GetClickedhg offsets cPos by the
			/// click, that length is the distance to the click.
			/// </summary>
			public int Compare(hgBoard.CenterPosition x, hgBoard.CenterPosition y)
			{
				//calculate distance to center of the two centerpositions from mouseclick
				BaseClasses.fPoint xPos = x.cPos;
				BaseClasses.fPoint yPos = y.cPos;
				double xDist = System.Math.Sqrt(xPos.x * xPos.x + xPos.y * xPos.y);
				double yDist = System.Math.Sqrt(yPos.x * yPos.x + yPos.y * yPos.y);
				//If xDist < yDist return -1, If x Is yDist return 0 Else return 1
				if (xDist < yDist)
				{
					return -1;
				}
				else if (xDist == yDist)
				{
					return 0;
				}
				else
					return 1; //xDist > yDist
			}
		}

		/// <summary>
		/// The new Contains hides List.Contains and matches entries with sVector.Equals; it runs
		/// only when called through a HexagonList reference.
		/// </summary>
		public class HexagonList : List<BaseClasses.sVector>
		{
			public HexagonList(int capacity) : base(capacity)
			{
			}

			public new bool Contains(BaseClasses.sVector lv)
			{
				foreach (BaseClasses.sVector l in this)
				{
					if (BaseClasses.sVector.Equals(lv, l))
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// In sList, l holds the owner's colour index, so this counts one player's captured
			/// hexagons.
			/// </summary>
			public int CountC(int c)
			{
				int res = 0;
				foreach (BaseClasses.sVector hg in this)
				{
					if (hg.l == c)
					{
						res += 1;
					}
				}
				return res;
			}
		}

		/// <summary>
		/// An already played edge returns false with no change. Otherwise the edge is recorded, the
		/// whole board is rescanned through cHexagons, and each full hexagon not yet in sList gets
		/// lv's colour. Returns true only if this edge captured at least one hexagon.
		/// </summary>
		public bool AddVector(BaseClasses.lVector lv, BaseClasses.sVector sv)
		{
			bool elementPlaced = false;

			if (vList.Contains(lv))
			{
				return false;
			}
			vList.Add(lv);
			hgPlayedList.Add(sv);

			BaseClasses.cHexagons hexes = new BaseClasses.cHexagons(this);
			for (int y = 0; y < hexes.nH; y++)
			{
				for (int x = 0; x < hexes.nW; x++)
				{
					if (hexes.ishgFull(x, y))
					{
						BaseClasses.sVector hgg = new BaseClasses.sVector(x, y, lv.lValue);
						if (!this.sList.Contains(hgg))
						{
							this.sList.Add(hgg);
							FillHexagon(hgg);
							elementPlaced = true;
						}
					}
				}
			}
			DrawLine(lv);
			return elementPlaced;
		}

		/// <summary>
		/// Builds the side's dots, tags them with colour c, then defers to the other overload.
		/// </summary>
		public bool AddVector(BaseClasses.sVector sv, int c)
		{
			BaseClasses.lVector lv;
			lv = GethgqVector(sv);
			lv.lValue = c;
			return AddVector(lv, sv);
		}

		/// <summary>
		/// Repaints the board, then draws the newest edge thick straight onto the control; any
		/// exception from drawing is caught and ignored.
		/// </summary>
		private void DrawLine(BaseClasses.lVector lv)
		{
			this.Refresh();
			try
			{
				using (Graphics Graph = this.CreateGraphics())
				{
					Graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					DrawLine(Graph, lv, true);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Repainting draws every hexagon in sList, so a refresh is all a single fill needs.
		/// </summary>
		private void FillHexagon(BaseClasses.sVector sv)
		{
			this.Refresh();
		}

		/// <summary>
		/// Corners run clockwise from the top, hgr above and below the centre, with sides at plus
		/// or minus sqrt(3)*hgr/2. sv.l picks the brush, so it must be 0 to 5.
		/// </summary>
		private void FillHexagon(Graphics graph, BaseClasses.sVector sv)
		{
			float r = hgr / 2;
			float xd = (float)System.Math.Sqrt(3) * hgr / 2;
			System.Drawing.PointF cPos;
			cPos = GethgCenterPos(sv.x, sv.y);

			System.Drawing.PointF[] p;
			p = new System.Drawing.PointF[] { new System.Drawing.PointF(), new System.Drawing.PointF(), new System.Drawing.PointF(), new System.Drawing.PointF(), new System.Drawing.PointF(), new System.Drawing.PointF() };
			p[0].X = cPos.X + 0;
			p[0].Y = cPos.Y - hgr;

			p[1].X = cPos.X + xd;
			p[1].Y = cPos.Y - r;

			p[2].X = p[1].X;
			p[2].Y = cPos.Y + r;

			p[3].X = cPos.X + 0;
			p[3].Y = cPos.Y + hgr;

			p[4].X = cPos.X - xd;
			p[4].Y = p[2].Y;

			p[5].X = p[4].X;
			p[5].Y = p[1].Y;

			graph.FillPolygon(this.bList[sv.l], p);
		}
		#endregion

		#region "Mouse Dragging on Panel - for drawing hexagons"
		private void hgBoard_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			BaseClasses.sVector p;
			p = GetClickedhg(new System.Drawing.Point(e.X, e.Y));
			hgClickedHandlers(p);
		}

		/// <summary>
		/// Refresh wipes the previous preview before a new one is drawn, and an edge already played
		/// gets no preview.
		/// </summary>
		private void hgBoard_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			BaseClasses.sVector p;
			p = GetClickedhg(new System.Drawing.Point(e.X, e.Y));
			BaseClasses.lVector t;
			t = GethgqVector(p);
			int shade;
			shade = hgShadowHandlers();
			if (BaseClasses.lVector.Equals(t, LastShadow) || shade == -1)
			{
				return;
			}
			this.Refresh();
			if (vList.Contains(t))
			{
				return;
			}
			LastShadow = t;
			System.Drawing.PointF p1;
			p1 = GetPointPos(t.Points[0]);
			System.Drawing.PointF p2;
			p2 = GetPointPos(t.Points[1]);
			using (Graphics Graph = this.CreateGraphics())
			{
				Graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Graph.DrawLine(spList[shade], p1, p2);
			}
		}

		/// <summary>
		/// Offsets every centre by the click, sorts so the nearest hexagon comes first, then picks
		/// the side from the direction of that offset.
		/// </summary>
		private BaseClasses.sVector GetClickedhg(System.Drawing.Point lp)
		{
			List<CenterPosition> cPoints = CreateCPList();
			BaseClasses.fPoint mouseClick;
			mouseClick = new BaseClasses.fPoint(lp.X, lp.Y);
			int i;
			for (i = 0; i < cPoints.Count; i++)
			{
				cPoints[i].cPos.Sub(mouseClick);
			}
			//Sort cPoints. cPos points to the closest center position so cPoints[0] contains hg-position with center
			//closest to mouse click.
			cPoints.Sort(cPoints[0]);

			double theta;
			// Angle = 180 - degrees(atan2(y, -x)) lies in [0, 360). An offset of (-5, 0) gives
			// atan2(0, 5) = 0, so Angle 180 and side 1; an offset of (5, 0) gives Angle 0 and side
			// 4.
			theta = System.Math.Atan2(cPoints[0].cPos.y, -cPoints[0].cPos.x);
			float Angle;
			Angle = (float)(180 * theta / System.Math.PI);
			Angle = -Angle + 180;

			int lValue = 0;

			// Six 60-degree sectors centred on 0, 60 and so on up to 300; a boundary angle goes to
			// the first test it passes, so exactly 30 gives side 4.
			if (Angle <= 30 | Angle >= 330)
			{
				lValue = 4;
			}
			else if (Angle >= 30 & Angle <= 90)
			{
				lValue = 5;
			}
			else if (Angle >= 90 & Angle <= 150)
			{
				lValue = 0;
			}
			else if (Angle >= 150 & Angle <= 210)
			{
				lValue = 1;
			}
			else if (Angle >= 210 & Angle <= 270)
			{
				lValue = 2;
			}
			else if (Angle >= 270 & Angle <= 330)
			{
				lValue = 3;
			}
			return new BaseClasses.sVector(cPoints[0].lHG.x, cPoints[0].lHG.y, lValue);
		}
		#endregion

	}

}
