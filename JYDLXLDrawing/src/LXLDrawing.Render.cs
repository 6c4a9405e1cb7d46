namespace JYDLXLDrawing
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Linq;
	using JYDLXLDrawing.Args;

	public partial class LXLDrawing
	{
		private const float	Margin = 30f;

		/// <summary>
		/// Draws the model (ASDM) or one of its diagrams (M, Q, WY) onto the whole bitmap, which
		/// is cleared to white first. Labels assume kN and m: loads in kN or kN/m, moments in kN·m,
		/// shears in kN, deflections shown in mm. The diagrams need EndInitAndDoCal first.
		/// </summary>
		public void Render(RendTypeEnum type,Bitmap bmp)
		{
			using(Graphics g = Graphics.FromImage(bmp))
			using(Font font = new Font(FontFamily.GenericSansSerif,8f))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.Clear(Color.White);
				switch(type)
				{
					case RendTypeEnum.ASDM:
						RenderModel(g,font,bmp.Width,bmp.Height);
						break;
					case RendTypeEnum.M:
						RenderDiagram(g,font,bmp.Width,bmp.Height,type,-1,1,"0.###");
						break;
					case RendTypeEnum.Q:
						RenderDiagram(g,font,bmp.Width,bmp.Height,type,1,1,"0.###");
						break;
					case RendTypeEnum.WY:
						RenderDiagram(g,font,bmp.Width,bmp.Height,type,1,1000,"0.###");
						break;
				}
			}
		}

		#region 绘图

		/// <summary>
		/// Maps model X onto pixels: the area's horizontal extent (or the whole bitmap), less a
		/// margin on each side.
		/// </summary>
		private void GetXMapping(int width,out double minX,out float left,out float scale)
		{
			minX = double.MaxValue;
			double maxX = double.MinValue;
			foreach(Unit unit in _units)
			{
				minX = Math.Min(minX,_nodes[unit.N1].X);
				maxX = Math.Max(maxX,_nodes[unit.N2].X);
			}
			float areaLeft = 0f;
			float areaRight = width;
			if(_area.Width>0)
			{
				areaLeft = Math.Max(_area.Left,0f);
				areaRight = Math.Min(_area.Right,width);
			}
			left = areaLeft + Margin;
			float right = Math.Max(areaRight - Margin,left + 1f);
			scale = (float)((right - left) / (maxX - minX));
		}

		private void RenderModel(Graphics g,Font font,int width,int height)
		{
			double minX;
			float left;
			float scale;
			GetXMapping(width,out minX,out left,out scale);
			float beamY = height * 0.5f;
			float loadHeight = Math.Min(height * 0.3f,40f);
			using(Pen beamPen = new Pen(Color.Black,2f))
			using(Pen thinPen = new Pen(Color.Black,1f))
			using(Pen loadPen = new Pen(Color.Red,1f))
			using(Brush textBrush = new SolidBrush(Color.Black))
			using(Brush loadBrush = new SolidBrush(Color.Red))
			{
				List<double> dimensionX = new List<double>();
				dimensionX.Add(minX);
				for(int u=0;u<_units.Count;u++)
				{
					Unit unit = _units[u];
					float x1 = left + (float)(_nodes[unit.N1].X - minX) * scale;
					float x2 = left + (float)(_nodes[unit.N2].X - minX) * scale;
					g.DrawLine(beamPen,x1,beamY,x2,beamY);
					dimensionX.Add(_nodes[unit.N2].X);
				}

				// Uniform loads: a row of arrows under a line, one label per run of adjacent units
				// with the same load (the helpers split one span into several units).
				float top = beamY - loadHeight * 0.6f;
				int run = 0;
				while(run<_units.Count)
				{
					double q = UniformLoad(run);
					int end = run;
					while(end + 1<_units.Count && _units[end + 1].N1==_units[end].N2 && UniformLoad(end + 1)==q)
					{
						end++;
					}
					if(q!=0)
					{
						float x1 = left + (float)(_nodes[_units[run].N1].X - minX) * scale;
						float x2 = left + (float)(_nodes[_units[end].N2].X - minX) * scale;
						g.DrawLine(loadPen,x1,top,x2,top);
						int arrows = Math.Max(2,(int)((x2 - x1) / 12f));
						for(int i=0;i<=arrows;i++)
						{
							DrawArrow(g,loadPen,x1 + (x2 - x1) * i / arrows,top,beamY - 2f,q>0);
						}
						DrawCentredText(g,font,loadBrush,"q=" + Format(Math.Abs(q),"0.###") + "kN/m",(x1 + x2) / 2,top - font.Height - 1f);
					}
					run = end + 1;
				}

				// Dimensions between the supports and the beam ends; free nodes inside the beam
				// are not marked.
				foreach(Node node in _nodes)
				{
					if(node.IsSupport)
					{
						dimensionX.Add(node.X);
					}
				}
				double maxX = dimensionX.Max();
				List<double> marks = dimensionX.Where(x => x==minX || x==maxX || IsSupportAt(x)).Distinct().OrderBy(x => x).ToList();
				float dimY = beamY + loadHeight * 0.8f;
				for(int i=0;i<marks.Count;i++)
				{
					float x = left + (float)(marks[i] - minX) * scale;
					g.DrawLine(thinPen,x,dimY - 3f,x,dimY + 3f);
					if(i>0)
					{
						float xPrev = left + (float)(marks[i - 1] - minX) * scale;
						g.DrawLine(thinPen,xPrev,dimY,x,dimY);
						DrawCentredText(g,font,textBrush,Format(marks[i] - marks[i - 1],"0.###"),(xPrev + x) / 2,dimY + 2f);
					}
				}

				foreach(JZLoadArgs load in _jzLoads)
				{
					Unit unit = _units[load.Unit];
					float x = left + (float)(_nodes[unit.N1].X + load.Position - minX) * scale;
					DrawArrow(g,loadPen,x,beamY - loadHeight,beamY - 2f,load.Value>0);
					DrawCentredText(g,font,loadBrush,Format(Math.Abs(load.Value),"0.##"),x,beamY - loadHeight - font.Height);
				}

				// Roller supports: a triangle under the node and a ground line.
				foreach(Node node in _nodes)
				{
					if(!node.IsSupport)
					{
						continue;
					}
					float x = left + (float)(node.X - minX) * scale;
					float h = Math.Min(loadHeight * 0.4f,10f);
					PointF[] triangle = new PointF[] { new PointF(x,beamY), new PointF(x - h * 0.6f,beamY + h), new PointF(x + h * 0.6f,beamY + h) };
					g.DrawPolygon(thinPen,triangle);
					g.DrawLine(thinPen,x - h,beamY + h + 2f,x + h,beamY + h + 2f);
				}
			}
		}

		/// <summary>
		/// Draws one diagram. ySign is +1 to draw positive values above the axis, -1 below;
		/// factor scales the values for the labels (1000 turns m into mm).
		/// </summary>
		private void RenderDiagram(Graphics g,Font font,int width,int height,RendTypeEnum type,int ySign,double factor,string format)
		{
			double minX;
			float left;
			float scale;
			GetXMapping(width,out minX,out left,out scale);
			float axisY = height * 0.5f;
			float half = Math.Max(height * 0.5f - font.Height - 4f,1f);

			double maxAbs = 0;
			foreach(UnitResult r in _unitResults)
			{
				foreach(double v in ValuesOf(r,type))
				{
					maxAbs = Math.Max(maxAbs,Math.Abs(v));
				}
			}
			double yScale = maxAbs>0 ? half / maxAbs : 0;

			// Largest and smallest value, for the labels.
			double maxValue = double.MinValue;
			double minValue = double.MaxValue;
			PointF maxPoint = PointF.Empty;
			PointF minPoint = PointF.Empty;

			using(Pen axisPen = new Pen(Color.Black,1f))
			using(Pen linePen = new Pen(Color.Blue,1f))
			using(Brush fillBrush = new SolidBrush(Color.FromArgb(96,Color.SkyBlue)))
			using(Brush textBrush = new SolidBrush(Color.Black))
			{
				// One outline over all units, left to right, closed on the axis.
				List<int> order = Enumerable.Range(0,_units.Count).OrderBy(u => _nodes[_units[u].N1].X).ToList();
				List<PointF> outline = new List<PointF>();
				foreach(int u in order)
				{
					UnitResult r = _unitResults[u];
					List<double> values = ValuesOf(r,type);
					double x0 = _nodes[_units[u].N1].X;
					for(int i=0;i<r.S.Count;i++)
					{
						float x = left + (float)(x0 + r.S[i] - minX) * scale;
						float y = axisY - ySign * (float)(values[i] * yScale);
						PointF point = new PointF(x,y);
						if(outline.Count==0)
						{
							outline.Add(new PointF(x,axisY));
						}
						outline.Add(point);
						if(values[i]>maxValue)
						{
							maxValue = values[i];
							maxPoint = point;
						}
						if(values[i]<minValue)
						{
							minValue = values[i];
							minPoint = point;
						}
					}
				}
				float firstX = outline[0].X;
				float lastX = outline[outline.Count - 1].X;
				outline.Add(new PointF(lastX,axisY));
				PointF[] polygon = outline.ToArray();
				g.FillPolygon(fillBrush,polygon);
				g.DrawLines(linePen,polygon);
				g.DrawLine(axisPen,firstX,axisY,lastX,axisY);

				if(maxAbs>0)
				{
					// Rounding leaves tiny values where the diagram should be zero; they get no label.
					double tiny = 1e-6 * maxAbs;
					if(maxValue>tiny)
					{
						DrawValueLabel(g,font,textBrush,maxValue * factor,format,maxPoint,axisY,width);
					}
					if(minValue<-tiny)
					{
						DrawValueLabel(g,font,textBrush,minValue * factor,format,minPoint,axisY,width);
					}
				}
			}
		}

		private bool IsSupportAt(double x)
		{
			foreach(Node node in _nodes)
			{
				if(node.IsSupport && node.X==x)
				{
					return true;
				}
			}
			return false;
		}

		private static List<double> ValuesOf(UnitResult r,RendTypeEnum type)
		{
			if(type==RendTypeEnum.M)
			{
				return r.M;
			}
			if(type==RendTypeEnum.Q)
			{
				return r.V;
			}
			return r.W;
		}

		/// <summary>
		/// Writes a value next to its point, on the far side from the axis, kept inside the bitmap.
		/// </summary>
		private static void DrawValueLabel(Graphics g,Font font,Brush brush,double value,string format,PointF point,float axisY,int width)
		{
			string text = Format(value,format);
			SizeF size = g.MeasureString(text,font);
			float x = Math.Min(Math.Max(point.X - size.Width / 2,0f),Math.Max(width - size.Width,0f));
			float y = point.Y<=axisY ? point.Y - size.Height : point.Y + 1f;
			g.DrawString(text,font,brush,x,y);
		}

		/// <summary>
		/// A vertical arrow between y1 and y2 with its head at y2 (down) or at y1 (up).
		/// </summary>
		private static void DrawArrow(Graphics g,Pen pen,float x,float y1,float y2,bool up)
		{
			g.DrawLine(pen,x,y1,x,y2);
			float tip = up ? y1 : y2;
			float back = up ? 4f : -4f;
			g.DrawLine(pen,x,tip,x - 2.5f,tip + back);
			g.DrawLine(pen,x,tip,x + 2.5f,tip + back);
		}

		private static void DrawCentredText(Graphics g,Font font,Brush brush,string text,float x,float y)
		{
			SizeF size = g.MeasureString(text,font);
			g.DrawString(text,font,brush,x - size.Width / 2,y);
		}

		private static string Format(double value,string format)
		{
			return value.ToString(format,CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
