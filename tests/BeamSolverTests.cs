namespace AQSoft.Tests
{
	using System;
	using System.Drawing;
	using JYDLXLDrawing;
	using Xunit;

	public class BeamSolverTests
	{
		// Helper with a point load: the span is split into 2 units, so P = 20 kN sits on the free
		// middle node. M = qL²/8 + PL/4, w = 5qL⁴/384EI + PL³/48EI.
		[Fact]
		public void SimpleSpanHelperWithPointLoad()
		{
			LXLDrawing lxl = new LXLDrawing();
			LXLModel.LXLModel.LXLResult r = LXLModel.LXLModel.剪支梁_均布载荷_集中载荷(lxl,6000,2,true,10,20,1,2000);
			AssertValues(new double[] { 40, 40 },r.AllZZFL);
			Assert.Equal(40,r.LeftMaxZZFL,6);
			Assert.Equal(75,r.MaxWJ,6);
			Assert.Equal(40,r.MaxJL,6);
			Assert.Equal(5 * 10 * Math.Pow(6,4) / (384 * 2000) + 20 * Math.Pow(6,3) / (48 * 2000),lxl.MaxWY,9);
			Assert.True(IsDrawn(r.JgBmp) && IsDrawn(r.WjBmp) && IsDrawn(r.JlBmp) && IsDrawn(r.WyBmp));
		}

		// 1 m cantilevers each side of a 4 m span, q = 10: R = 30, 30; support moment 5,
		// mid-span 20 - 5 = 15; shear 20 inside the span.
		[Fact]
		public void TrenchHelperWithCantilevers()
		{
			LXLDrawing lxl = new LXLDrawing();
			LXLModel.LXLModel.LXLResult r = LXLModel.LXLModel.浅基坑连续梁线荷载(lxl,4000,1000,1000,2,10,1,1000);
			AssertValues(new double[] { 30, 30 },r.AllZZFL);
			Assert.Equal(15,r.MaxWJ,6);
			Assert.Equal(20,r.MaxJL,6);
			Assert.True(IsDrawn(r.WyBmp));
		}

		// Three 1 m spans, q = 10: R = 0.4qL, 1.1qL, 1.1qL, 0.4qL.
		[Fact]
		public void UniformLoadSketch()
		{
			LXLDrawing lxl = new LXLDrawing();
			Bitmap bmp = LXLModel.LXLModel.常见均布载荷计算简图(lxl,1000,3,10);
			AssertValues(new double[] { 4, 11, 11, 4 },lxl.SiteFL);
			Assert.Equal(500,bmp.Width);
			Assert.True(IsDrawn(bmp));
		}

		// The formwork calculator's main-beam model: 3 spans of 0.9 m with point loads every 0.3 m.
		[Theory]
		[InlineData(RendTypeEnum.ASDM)]
		[InlineData(RendTypeEnum.M)]
		[InlineData(RendTypeEnum.Q)]
		[InlineData(RendTypeEnum.WY)]
		public void RenderDrawsEachType(RendTypeEnum type)
		{
			LXLDrawing lxl = new LXLDrawing();
			lxl.BeginInit();
			for(int i=0;i<4;i++)
			{
				lxl.Add可动铰支座1(new PointF(0.9f * i,0f),0f);
			}
			for(int i=0;i<3;i++)
			{
				lxl.AddUnit(i,i + 1,100,50);
			}
			for(double pos=0;pos<=2.7 + 1e-9;pos+=0.3)
			{
				int unit = Math.Min((int)(pos / 0.9),2);
				lxl.AddUnitJZLoad(unit,pos - unit * 0.9,-1.0,LoadDirectEnum.Down);
			}
			lxl.EndInitAndDoCal(new RectangleF(0f,0f,500f,100f));
			double total = 0;
			foreach(double r in lxl.SiteFL)
			{
				total += r;
			}
			Assert.Equal(10,total,5);
			Bitmap bmp = new Bitmap(500,125);
			lxl.Render(type,bmp);
			Assert.True(IsDrawn(bmp));
		}

		private static void AssertValues(double[] expected,System.Collections.Generic.IList<double> actual)
		{
			Assert.Equal(expected.Length,actual.Count);
			for(int i=0;i<expected.Length;i++)
			{
				Assert.Equal(expected[i],actual[i],6);
			}
		}

		private static bool IsDrawn(Bitmap bmp)
		{
			for(int x=0;x<bmp.Width;x++)
			{
				for(int y=0;y<bmp.Height;y++)
				{
					Color c = bmp.GetPixel(x,y);
					if(c.R<200 || c.G<200 || c.B<200)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
