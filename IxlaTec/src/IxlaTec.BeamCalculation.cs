using System;
using LXLModel;
using ProjectSetting;
namespace IxlaTec
{
	public partial class IxlaTec:ProjectSetting.CalBaseClass
	{
		private void ReportCalculation()
		{
			string strCondition = string.Empty;
			string strResult = string.Empty;
			if (x889405f11cb785e6 == "")
			{
				CalculateBeam();
				strResult = "";
				strCondition = "";
				base.SetReportField("", "" + strCondition + "");
			}
			else
			{
				strResult = "";
				x3800576d1b52e991();
				base.SetReportField("", "");
			}
			base.SetReportField("", "" + strResult + "");
		}

		private void CalculateBeam()
		{
			double dblRatio = 0;
			int nSpan = 0;
			string strText;
			bool bOver;

			x2395ef32cf20a1ca = xe50f75060eac4974 / (x323ddea227e87f05 + 1) * (1.2 * xcf3a3eef4216727a + 1.4 * xbec79252d948ecd8) + 1.2 * xf40fa194c03b1aba * xdb4cd232e9e07b92;
			x91cd2f8cac3125cf = xe50f75060eac4974 / (x323ddea227e87f05 + 1) * (xcf3a3eef4216727a + xbec79252d948ecd8) + xf40fa194c03b1aba * xdb4cd232e9e07b92;
			x5b728e1fea4d7069 = x2395ef32cf20a1ca * base.Pow(xf40fa194c03b1aba, 2d) / 8d * (1d - base.Pow(x01ec8535a377ff25 / xf40fa194c03b1aba, 2d));
			x68d765f7fe209ba6 = x5b728e1fea4d7069 / x9d007d79b26e5331;
			if (x68d765f7fe209ba6 / 1000d <= 205d)
			{
				xb4dbfe7765f4adfb = "" + Math.Round(x68d765f7fe209ba6 / 1000d, 2) + "";
				base.SetReportField("", xb4dbfe7765f4adfb, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				xb4dbfe7765f4adfb = "" + Math.Round(x68d765f7fe209ba6 / 1000d, 2) + "";
				base.SetReportField("", xb4dbfe7765f4adfb, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			x246d26f25d96c278 = 5d * x91cd2f8cac3125cf * base.Pow(xf40fa194c03b1aba, 4d) / (7.9104e+10 * x7b28e8a789372508);
			xf7cada5558f0ce87 = xf40fa194c03b1aba / 0.15;
			bOver = !(x246d26f25d96c278 * 1000d <= xf7cada5558f0ce87) || !(x246d26f25d96c278 <= 0.01);
			if (!bOver)
			{
				x925ade3364dcb73e = "" + Math.Round(x246d26f25d96c278 * 1000d, 2) + "" + Math.Round(xf7cada5558f0ce87, 2) + "";
				base.SetReportField("", x925ade3364dcb73e, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				x925ade3364dcb73e = "" + Math.Round(x246d26f25d96c278 * 1000d, 2) + "" + Math.Round(xf7cada5558f0ce87, 2) + "";
				base.SetReportField("", x925ade3364dcb73e, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			x36b103723e703d06 = x2395ef32cf20a1ca * xf40fa194c03b1aba / 2d;
			xfc76f754dde20ad0 = 1.2 * xdb4cd232e9e07b92;
			xa07ae85eba497265 = x91cd2f8cac3125cf * xf40fa194c03b1aba / 2d;
			x0691117d9225f356 = xdb4cd232e9e07b92;
			nSpan = x323ddea227e87f05;
			switch (nSpan)
			{
				case 1:
					x12c1d6cbe26bf48f = 0.175;
					x6650a9a61c6142e3 = 1.146;
					break;
				case 2:
					x12c1d6cbe26bf48f = 0.2;
					x6650a9a61c6142e3 = 1.883;
					break;
				case 3:
					x12c1d6cbe26bf48f = 0.375;
					x6650a9a61c6142e3 = 2.6435;
					break;
				case 4:
					x12c1d6cbe26bf48f = 0.48;
					x6650a9a61c6142e3 = 3.354129698;
					break;
				case 5:
					x12c1d6cbe26bf48f = 0.583333333333;
					x6650a9a61c6142e3 = 3.993465942;
					break;
				case 6:
					x12c1d6cbe26bf48f = 0.6857143;
					x6650a9a61c6142e3 = 4.756852502;
					break;
			}

			x5b728e1fea4d7069 = x2395ef32cf20a1ca * xf40fa194c03b1aba * xf40fa194c03b1aba / 8d * (1d - x01ec8535a377ff25 / xf40fa194c03b1aba * (x01ec8535a377ff25 / xf40fa194c03b1aba));
			x2bd08c9c56b5f2e9 = x12c1d6cbe26bf48f * x36b103723e703d06 * xe50f75060eac4974 + xfc76f754dde20ad0 * base.Pow(xe50f75060eac4974, 2d) / 8d;
			xe1ba169f4bc19da3 = x2bd08c9c56b5f2e9 / x9d007d79b26e5331;
			if (xe1ba169f4bc19da3 / 1000d < 205d)
			{
				x42c0d1462c3c7e13 = "" + Math.Round(xe1ba169f4bc19da3 / 1000d, 2) + "";
				base.SetReportField("", x42c0d1462c3c7e13, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				x42c0d1462c3c7e13 = "" + Math.Round(xe1ba169f4bc19da3 / 1000d, 2) + "";
				base.SetReportField("", x42c0d1462c3c7e13, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			xae01ee06a3629674 = x6650a9a61c6142e3 * xa07ae85eba497265 * Math.Pow(xe50f75060eac4974, 3d) / (2.06e+10 * x7b28e8a789372508) + 0.677 * x0691117d9225f356 * Math.Pow(xe50f75060eac4974, 4d) / (2.06e+10 * x7b28e8a789372508);
			x0bade9b3025feb85 = xe50f75060eac4974 / 0.15;
			bOver = !(xae01ee06a3629674 * 1000d <= x0bade9b3025feb85 & xae01ee06a3629674 <= 0.01);
			if (!bOver)
			{
				xb15e66421d72e2b8 = "" + Math.Round(xae01ee06a3629674 * 1000d, 2) + "" + Math.Round(x0bade9b3025feb85, 2) + "";
				base.SetReportField("", xb15e66421d72e2b8, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				xb15e66421d72e2b8 = "" + Math.Round(xae01ee06a3629674 * 1000d, 2) + "" + Math.Round(x0bade9b3025feb85, 2) + "";
				base.SetReportField("", xb15e66421d72e2b8, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			xbe5b35eb4cb673e2 = (x36b103723e703d06 * x323ddea227e87f05 + xfc76f754dde20ad0 * xe50f75060eac4974) / 2d;
			x7b783c12cab7954a = (int)(xbe5b35eb4cb673e2 / xf93bbe8f40e2d277) + 1d;
			dblRatio = xbe5b35eb4cb673e2 / xf93bbe8f40e2d277;
			base.SetDoubleField("", dblRatio);
			strText = string.Empty;
			if (x7b783c12cab7954a <= 2d)
			{
				strText = "" + x7b783c12cab7954a + "";
				base.SetReportField("", strText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				strText = "" + x7b783c12cab7954a + "";
				base.SetReportField("", strText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}
		}
	}
}
