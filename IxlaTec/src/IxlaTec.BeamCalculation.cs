/*
 * Part of the IxlaTec calculation that checks crossbars and longitudinal bars. CalculateBeam works
 * out loads, bending stress, deflection and fastener count, and writes each figure to the report
 * in black when it passes and red when it fails. The longitudinal checks reuse the crossbar
 * reaction, so the steps must run in this order.
 */
using System;
using LXLModel;
using ProjectSetting;
namespace IxlaTec
{
	public partial class IxlaTec:ProjectSetting.CalBaseClass
	{
		/// <summary>
		/// Runs either CalculateBeam or x3800576d1b52e991, depending on x889405f11cb785e6, then
		/// writes strResult as the last report field.
		/// </summary>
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
			string strText;
			bool bOver;

			// Divides longitudinalSpacing over crossbarCount + 1 intervals, so a spacing of 1.5
			// with 2 crossbars gives 0.5. That width is multiplied by 1.2·boardLoad +
			// 1.4·liveLoad, and 1.2·transverseSpacing·barWeight is added. The next line repeats
			// this without the factors, for deflection.
			crossbarLoad = longitudinalSpacing / (crossbarCount + 1) * (1.2 * boardLoad + 1.4 * liveLoad) + 1.2 * transverseSpacing * barWeight;
			crossbarStandardLoad = longitudinalSpacing / (crossbarCount + 1) * (boardLoad + liveLoad) + transverseSpacing * barWeight;
			// Computes qL²/8·(1 − (a/L)²) with a = crossbarOverhang and L = transverseSpacing, so
			// a zero overhang gives the plain qL²/8.
			crossbarMoment = crossbarLoad * base.Pow(transverseSpacing, 2d) / 8d * (1d - base.Pow(crossbarOverhang / transverseSpacing, 2d));
			crossbarStress = crossbarMoment / tubeModulus;
			// Stress is divided by 1000 before it is compared with 205; a value equal to 205 still
			// passes here, while the longitudinal check below needs strictly less.
			if (crossbarStress / 1000d <= 205d)
			{
				crossbarStressText = "" + Math.Round(crossbarStress / 1000d, 2) + "";
				base.SetReportField("", crossbarStressText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				crossbarStressText = "" + Math.Round(crossbarStress / 1000d, 2) + "";
				base.SetReportField("", crossbarStressText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			crossbarDeflection = 5d * crossbarStandardLoad * base.Pow(transverseSpacing, 4d) / (7.9104e+10 * tubeInertia);
			crossbarDeflectionLimit = transverseSpacing / 0.15;
			// The check fails if deflection times 1000 exceeds the limit or if the raw deflection
			// exceeds 0.01.
			bOver = !(crossbarDeflection * 1000d <= crossbarDeflectionLimit) || !(crossbarDeflection <= 0.01);
			if (!bOver)
			{
				crossbarDeflectionText = "" + Math.Round(crossbarDeflection * 1000d, 2) + "" + Math.Round(crossbarDeflectionLimit, 2) + "";
				base.SetReportField("", crossbarDeflectionText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				crossbarDeflectionText = "" + Math.Round(crossbarDeflection * 1000d, 2) + "" + Math.Round(crossbarDeflectionLimit, 2) + "";
				base.SetReportField("", crossbarDeflectionText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			crossbarReaction = crossbarLoad * transverseSpacing / 2d;
			barDesignWeight = 1.2 * barWeight;
			crossbarStandardReaction = crossbarStandardLoad * transverseSpacing / 2d;
			barStandardWeight = barWeight;
			// Counts outside 1 to 6 match no case, so both coefficients keep whatever values the
			// fields last held.
			switch (crossbarCount)
			{
				case 1:
					momentCoefficient = 0.175;
					deflectionCoefficient = 1.146;
					break;
				case 2:
					momentCoefficient = 0.2;
					deflectionCoefficient = 1.883;
					break;
				case 3:
					momentCoefficient = 0.375;
					deflectionCoefficient = 2.6435;
					break;
				case 4:
					momentCoefficient = 0.48;
					deflectionCoefficient = 3.354129698;
					break;
				case 5:
					momentCoefficient = 0.583333333333;
					deflectionCoefficient = 3.993465942;
					break;
				case 6:
					momentCoefficient = 0.6857143;
					deflectionCoefficient = 4.756852502;
					break;
			}

			crossbarMoment = crossbarLoad * transverseSpacing * transverseSpacing / 8d * (1d - crossbarOverhang / transverseSpacing * (crossbarOverhang / transverseSpacing));
			// Adds the crossbar reaction, weighted by momentCoefficient and the span, to the
			// self-weight moment 1.2·barWeight·L²/8.
			longitudinalMoment = momentCoefficient * crossbarReaction * longitudinalSpacing + barDesignWeight * base.Pow(longitudinalSpacing, 2d) / 8d;
			longitudinalStress = longitudinalMoment / tubeModulus;
			if (longitudinalStress / 1000d < 205d)
			{
				longitudinalStressText = "" + Math.Round(longitudinalStress / 1000d, 2) + "";
				base.SetReportField("", longitudinalStressText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				longitudinalStressText = "" + Math.Round(longitudinalStress / 1000d, 2) + "";
				base.SetReportField("", longitudinalStressText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			longitudinalDeflection = deflectionCoefficient * crossbarStandardReaction * Math.Pow(longitudinalSpacing, 3d) / (2.06e+10 * tubeInertia) + 0.677 * barStandardWeight * Math.Pow(longitudinalSpacing, 4d) / (2.06e+10 * tubeInertia);
			longitudinalDeflectionLimit = longitudinalSpacing / 0.15;
			// Same pass rule as for the crossbar, written with the non-short-circuit &, so both
			// conditions are evaluated.
			bOver = !(longitudinalDeflection * 1000d <= longitudinalDeflectionLimit & longitudinalDeflection <= 0.01);
			if (!bOver)
			{
				longitudinalDeflectionText = "" + Math.Round(longitudinalDeflection * 1000d, 2) + "" + Math.Round(longitudinalDeflectionLimit, 2) + "";
				base.SetReportField("", longitudinalDeflectionText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				longitudinalDeflectionText = "" + Math.Round(longitudinalDeflection * 1000d, 2) + "" + Math.Round(longitudinalDeflectionLimit, 2) + "";
				base.SetReportField("", longitudinalDeflectionText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}

			longitudinalReaction = (crossbarReaction * crossbarCount + barDesignWeight * longitudinalSpacing) / 2d;
			// Truncates and then adds one: a ratio of 1.5 gives 2 fasteners and an exact 2.0 gives
			// 3; any count above 2 is shown in red.
			fastenerCount = (int)(longitudinalReaction / fastenerCapacity) + 1d;
			base.SetDoubleField("", longitudinalReaction / fastenerCapacity);
			strText = string.Empty;
			if (fastenerCount <= 2d)
			{
				strText = "" + fastenerCount + "";
				base.SetReportField("", strText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
			}
			else
			{
				strText = "" + fastenerCount + "";
				base.SetReportField("", strText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
			}
		}
	}
}
