namespace LXLModel
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using JYDLXLDrawing;

	/// <summary>
	/// Ready-made beam cases for the calculators. Each one rebuilds the model in the LXLDrawing
	/// it is given (the calculator's LXL), solves it and draws the diagrams. Lengths are passed in
	/// mm and turned into m; loads are magnitudes in kN/m or kN acting downwards on the drawing;
	/// EI is in kN·m². Results are in kN and kN·m.
	/// </summary>
	public static class LXLModel
	{
		private static readonly RectangleF	Area = new RectangleF(0f,0f,500f,100f);

		/// <summary>
		/// Results of a helper. Reactions are up positive; the maxima are absolute values.
		/// </summary>
		public class LXLResult
		{
			/// <summary>All support reactions (支座反力), from left to right.</summary>
			public List<double>	AllZZFL = new List<double>();
			/// <summary>Reaction of the leftmost support.</summary>
			public double		LeftMaxZZFL;
			/// <summary>Largest absolute support reaction.</summary>
			public double		MaxZZFL;
			/// <summary>Largest absolute bending moment (弯矩).</summary>
			public double		MaxWJ;
			/// <summary>Largest absolute shear force (剪力).</summary>
			public double		MaxJL;
			/// <summary>Calculation sketch (结构简图).</summary>
			public Bitmap		JgBmp;
			/// <summary>Moment diagram.</summary>
			public Bitmap		WjBmp;
			/// <summary>Shear diagram.</summary>
			public Bitmap		JlBmp;
			/// <summary>Deflection diagram.</summary>
			public Bitmap		WyBmp;
		}

		/// <summary>
		/// Simply supported beam (简支梁) of span spanMm with a uniform load q over the whole span
		/// and a point load p at mid-span. The span is modelled as n equal units (n &lt; 1 counts
		/// as 1; the results do not depend on n). draw = true fills JgBmp, WjBmp, JlBmp and WyBmp.
		/// ea is kept but not used.
		/// </summary>
		public static LXLResult 剪支梁_均布载荷_集中载荷(LXLDrawing lxl,double spanMm,int n,bool draw,double q,double p,double ea,double ei)
		{
			double span = spanMm / 1000;
			int count = Math.Max(n,1);
			lxl.BeginInit();
			lxl.AddNode(0,true);
			for(int i=1;i<count;i++)
			{
				lxl.AddNode(span * i / count,false);
			}
			lxl.AddNode(span,true);
			for(int i=0;i<count;i++)
			{
				lxl.AddUnit(i,i + 1,ea,ei);
				lxl.AddUnitJBLoad(i,-q,LoadDirectEnum.Down);
			}
			if(p!=0)
			{
				// The unit that holds mid-span; with an even n the load sits at the end of the
				// left middle unit.
				int unit = (count - 1) / 2;
				double unitLength = span / count;
				lxl.AddUnitJZLoad(unit,span / 2 - unit * unitLength,-p,LoadDirectEnum.Down);
			}
			lxl.EndInitAndDoCal(Area);
			return MakeResult(lxl,draw);
		}

		/// <summary>
		/// Calculation sketch of a common uniformly loaded beam (常见均布载荷计算简图): spans
		/// equal spans of spanMm on roller supports under a uniform load q. Only the sketch is
		/// returned (500 x 150).
		/// </summary>
		public static Bitmap 常见均布载荷计算简图(LXLDrawing lxl,double spanMm,int spans,double q)
		{
			double span = spanMm / 1000;
			lxl.BeginInit();
			for(int i=0;i<=spans;i++)
			{
				lxl.AddNode(span * i,true);
			}
			for(int i=0;i<spans;i++)
			{
				// The stiffness does not change the sketch; 1 keeps the model solvable.
				lxl.AddUnit(i,i + 1,1,1);
				lxl.AddUnitJBLoad(i,-q,LoadDirectEnum.Down);
			}
			lxl.EndInitAndDoCal(Area);
			Bitmap bmp = new Bitmap(500,150);
			lxl.Render(RendTypeEnum.ASDM,bmp);
			return bmp;
		}

		/// <summary>
		/// Continuous beam of a shallow trench support (浅基坑连续梁) under a uniform line load q:
		/// a top cantilever of topMm, then count supports evenly spread over midMm, then a bottom
		/// cantilever of botMm (either cantilever may be 0). count is rounded to a whole number
		/// and must be at least 2. All four bitmaps are drawn.
		/// </summary>
		public static LXLResult 浅基坑连续梁线荷载(LXLDrawing lxl,double midMm,double topMm,double botMm,double count,double q,double ea,double ei)
		{
			int supports = (int)Math.Round(count);
			if(supports<2)
			{
				throw new ArgumentOutOfRangeException("count",count,"支撑道数至少为 2");
			}
			if(!(midMm>0) || topMm<0 || botMm<0)
			{
				throw new ArgumentOutOfRangeException("midMm",midMm,"长度不正确");
			}
			double mid = midMm / 1000;
			double top = topMm / 1000;
			double bot = botMm / 1000;
			lxl.BeginInit();
			int nodes = 0;
			if(top>0)
			{
				lxl.AddNode(0,false);
				nodes++;
			}
			for(int i=0;i<supports;i++)
			{
				lxl.AddNode(top + mid * i / (supports - 1),true);
				nodes++;
			}
			if(bot>0)
			{
				lxl.AddNode(top + mid + bot,false);
				nodes++;
			}
			for(int i=0;i+1<nodes;i++)
			{
				lxl.AddUnit(i,i + 1,ea,ei);
				lxl.AddUnitJBLoad(i,-q,LoadDirectEnum.Down);
			}
			lxl.EndInitAndDoCal(Area);
			return MakeResult(lxl,true);
		}

		private static LXLResult MakeResult(LXLDrawing lxl,bool draw)
		{
			LXLResult result = new LXLResult();
			result.AllZZFL.AddRange(lxl.SiteFL);
			foreach(double r in result.AllZZFL)
			{
				result.MaxZZFL = Math.Max(result.MaxZZFL,Math.Abs(r));
			}
			result.LeftMaxZZFL = result.AllZZFL.Count>0 ? result.AllZZFL[0] : 0;
			result.MaxWJ = lxl.MaxWJ;
			result.MaxJL = lxl.MaxJJ;
			if(draw)
			{
				result.JgBmp = new Bitmap(500,150);
				lxl.Render(RendTypeEnum.ASDM,result.JgBmp);
				result.WjBmp = new Bitmap(500,125);
				lxl.Render(RendTypeEnum.M,result.WjBmp);
				result.JlBmp = new Bitmap(500,125);
				lxl.Render(RendTypeEnum.Q,result.JlBmp);
				result.WyBmp = new Bitmap(500,125);
				lxl.Render(RendTypeEnum.WY,result.WyBmp);
			}
			return result;
		}
	}
}
