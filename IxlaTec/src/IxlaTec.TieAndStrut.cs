/*
 * Splits each middle support reaction of the beam result into a tie tension and a strut
 * compression, using the two members' angles. It then checks the most loaded members: strut
 * stability and stress, tie size selection, ring and weld sizing, and anchor shear. sbByCal does
 * all of this in one pass, reading SupportDistances, the tie, strut and anchor inputs and
 * CalResult, and writes every value through SetDoubleField and SetReportField. Angle arrays are
 * indexed from 0 and force arrays from 1, so support k uses angle slot k - 1.
 */
using System;
using Microsoft.Win32;

using LXLModel;
using ProjectSetting;


namespace IxlaTec
{
	/// <summary>
	/// 拉杆、支杆计算类，派生自 ProjectSetting.CalBaseClass，
	/// 用以计算计算书中需要的计算和公式套打数据。
	/// </summary>
	public partial class IxlaTec : CalBaseClass
	{
		/// <summary>
		/// 实际进行算法计算
		/// </summary>
		private void sbByCal()
		{
			double[] strutAngles = new double[5];		//支杆倾角
			double[] tieAngles = new double[5];			//拉杆倾角
			double[] sinSum = new double[5];			//两杆夹角和的sin
			double[] tieCos = new double[5];			//拉杆倾角的cos
			double[] strutCos = new double[5];			//支杆倾角的cos
			int f = 0;
			double[] distances = new double[5];

			// SupportDistances is stored reversed, last entry first, in a five-slot array; more
			// than five entries do not fit.
			int n_i = SupportDistances.Split(';').Length - 1;
			string[] to = SupportDistances.Split(';');
			for (int i = 0; i < to.Length; i++)
			{
				distances[n_i] = double.Parse(to[i]);
				n_i--;
			}

			//计算各支点的拉杆、支杆倾角
			foreach (double distance in distances)
			{
				// All five slots get angles, including slots no entry filled, whose distance stays
				// 0. Each input type picks either a fixed angle in degrees converted to radians or
				// atan(height / distance).
				if (TieAngleInputType == "")
					tieAngles[f] = TieAngle / 180.0 * PI;
				else
					tieAngles[f] = Math.Atan(TieHeight / distance);

				if (StrutAngleInputType == "")
					strutAngles[f] = StrutAngle / 180.0 * PI;
				else
					strutAngles[f] = Math.Atan(StrutHeight / distance);

				SetDoubleField("" + f, strutAngles[f] * 180.0 / PI);
				SetDoubleField("" + f, tieAngles[f] * 180.0 / PI);
				tieCos[f] = Cos(tieAngles[f]);
				strutCos[f] = Cos(strutAngles[f]);
				// sinSum is sin(strut + tie) by the angle-sum identity. It is the common
				// denominator of both member forces below.
				sinSum[f] = Sin(strutAngles[f]) * Cos(tieAngles[f]) + Cos(strutAngles[f]) * Sin(tieAngles[f]);
				f++;
			}

			double maxTension = double.MinValue;		//拉杆最大拉力
			double maxCompression = double.MinValue;	//支杆最大压力
			double maxTieAngle = double.MinValue;
			double[] tensionForces = new double[8];
			double[] compressionForces = new double[8];
			double[] loads = new double[8];
			double[] tieParts = new double[8];
			double[] strutParts = new double[8];
			int s = 0;
			double strutDistance = 0;

			/***********以下将支座反力分解为拉杆拉力与支杆压力*****************/
			foreach (double load in ((LXLModel.LXLModel.LXLResult)CalResult).AllZZFL)
			{
				// Skips the first reaction and the last two. s keeps counting, so middle supports
				// start at s = 1.
				if (s == 0 || s == ((LXLModel.LXLModel.LXLResult)CalResult).AllZZFL.Count - 1 || s == ((LXLModel.LXLModel.LXLResult)CalResult).AllZZFL.Count - 2)
				{
					s++;
					continue;
				}

				loads[s] = load;
				SetDoubleField("" + s, loads[s]);
				tieParts[s] = loads[s] * tieCos[s - 1];
				strutParts[s] = loads[s] * strutCos[s - 1];
				// Tension = R·cos(tie)/sin(strut + tie) and compression = R·cos(strut)/sin(strut +
				// tie). With R = 10, tie 60° and strut 30°, the tie takes 5 and the strut 8.66.
				tensionForces[s] = tieParts[s] / sinSum[s - 1];
				SetDoubleField("" + s, tensionForces[s]);

				if (maxTension < tensionForces[s])
				{
					maxTension = tensionForces[s];
					// Acos of the stored cosine gives back the tie angle of the most tensioned
					// support. That support's distance becomes the strut span for the stability
					// check.
					maxTieAngle = Math.Acos(tieCos[s - 1]);
					// The distance is taken only when s is within the entry count; otherwise the
					// earlier span stays.
					if (s <= SupportDistances.Split(';').Length)
						strutDistance = distances[s - 1];
				}

				compressionForces[s] = strutParts[s] / sinSum[s - 1];
				SetDoubleField("" + s, compressionForces[s]);

				if (maxCompression < compressionForces[s])
					maxCompression = compressionForces[s];

				s++;
			}

			JYDTable table = new JYDTable();
			table.AddColumn("");
			table.AddColumn("");
			table.AddColumn("");
			for (int v = 0; v < SupportDistances.Split(';').Length; v++)
			{
				table.AddRow(new object[] { "" + (v + 1) + "", Math.Round(tensionForces[v + 1], 2), Math.Round(compressionForces[v + 1], 2) });
			}
			SetReportField("", table);

			/***********以下计算支杆稳定*****************/
			double strutLength = Pow(Pow(strutDistance, 2) + Pow(StrutHeight, 2), 0.5);
			// Strut length is the hypotenuse of the chosen span and StrutHeight. Slenderness is
			// 0.9 times that length over StrutGyrationRadius / 100.
			double slenderness = 0.9 * strutLength / (StrutGyrationRadius / 100.0);
			SetDoubleField("", slenderness);
			SetDoubleField("", 4, StrutGyrationRadius / 100.0);
			double gle = slenderness / 3.14 * Pow(0.0011407766990291263, 0.5);		//正则化长细比
			SetDoubleField("", gle);

			string text1 = string.Empty;
			double stability = 0;							//稳定系数
			// The stability factor switches formula at a normalized slenderness of 0.215; for
			// example, 0.1 gives 1 - 0.65·0.01 = 0.9935. text1 carries the matching formula text
			// for the report.
			if (gle <= 0.215)
			{
				text1 = "α1=1-0.65γc";
				stability = 1 - 0.65 * Pow(gle, 2);
			}
			else
			{
				text1 = "α1γc=0.965+0.3γc+γc^2-((0.965+0.3γc+γc^2)^2-4γc^2)^0.5";
				stability = 1 / (2 * Pow(gle, 2)) * (0.965 + 0.3 * gle + Pow(gle, 2) - Pow(Pow(0.965 + 0.3 * gle + Pow(gle, 2), 2) - 4 * Pow(gle, 2), 0.5));
			}

			SetReportField("", "" + text1 + "");
			SetDoubleField("", maxTension);
			SetDoubleField("", maxCompression);
			SetDoubleField("", strutLength);
			SetDoubleField("", strutLength * 1000);

			/***********以下计算拉杆选型*****************/
			double coefficient = GetTieCoefficient(TieCoefficientArg1, TieCoefficientArg2);
			// Required tie force is the largest tension times TieSafetyFactor and the
			// GetTieCoefficient result. A SelectTieSize result of 0 is reported in red, any other
			// size in black.
			double requiredForce = maxTension * TieSafetyFactor * coefficient;
			double tieSize = SelectTieSize(requiredForce);

			string sizeText = string.Empty;
			string sizeReport = string.Empty;
			if (tieSize == 0)
			{
				sizeText = "";
				sizeReport = sizeText;
				SetReportField("", sizeReport, null, RtfColor.Red, RtfColor.White, null, RtfType.Normal);
			}
			else
			{
				sizeText = Math.Round(tieSize, 2).ToString() + "";
				sizeReport = "" + sizeText + "";
				SetReportField("", sizeReport, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
			}

			/***********以下计算吊环及焊缝*****************/
			double ringDiameter = Pow(2 * maxTension * 1000 / (PI * 50), 0.5);
			// Ring and weld use the same sizing as the brace check: diameter from the largest
			// tension, its two parts at the tie angle, and a weld ratio of the resultant over 160
			// times the 0.7·d/2 throat.
			double verticalForce = maxTension * Sin(maxTieAngle);
			double horizontalForce = maxTension * Cos(maxTieAngle);
			double throat = 0.7 * ringDiameter / 2;
			double weldRatio = Sqrt((Pow(verticalForce * 1000, 2) + Pow(horizontalForce * 1000, 2)) / (25600 * Pow(throat, 2)));

			SetDoubleField("", maxTieAngle / PI * 180);
			SetDoubleField("", 4, coefficient);
			SetDoubleField("", requiredForce);
			SetReportField("", sizeText);
			SetDoubleField("", ringDiameter);
			SetDoubleField("", verticalForce);
			SetDoubleField("", horizontalForce);
			SetDoubleField("", verticalForce * 1000);
			SetDoubleField("", horizontalForce * 1000);
			SetDoubleField("", weldRatio);
			SetDoubleField("", throat);

			// Compressive stress is maxCompression × 1000 over stability times StrutArea. It is
			// shown in red at 215 or above.
			double compressiveStress = 1000 * maxCompression / (stability * StrutArea);
			SetDoubleField("", 3, stability);
			SetDoubleField("", 1000 * maxCompression);
			SetDoubleField("", compressiveStress);
			SetDoubleField("", StrutGyrationRadius);

			string stressText = string.Empty;
			if (compressiveStress < 215)
			{
				stressText = "" + Math.Round(compressiveStress, 2) + "";
				SetReportField("", stressText, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
			}
			else
			{
				stressText = "" + Math.Round(compressiveStress, 2) + "";
				SetReportField("", stressText, null, RtfColor.Red, RtfColor.White, null, RtfType.Normal);
			}

			/***********以下计算锚固抗剪*****************/
			double perimeter = 0;
			double depth = 0;
			// Perimeter and depth come from one of three input sets picked by AnchorType: four
			// times SquareSide, π times RoundDiameter, or OtherPerimeter, each with its own depth.
			if (AnchorType == "")
			{
				perimeter = 4 * SquareSide;
				depth = SquareDepth;
			}
			else if (AnchorType == "")
			{
				perimeter = RoundDiameter * PI;
				depth = RoundDepth;
			}
			else
			{
				perimeter = OtherPerimeter;
				depth = OtherDepth;
			}

			double force = maxTension * 1000;
			// Shear is the largest tension in N over perimeter × depth; 20 kN over 100 × 200 gives
			// 1.0. Values of 185 or more are shown in red.
			double shearStress = force / (perimeter * depth);
			SetDoubleField("", force);
			SetDoubleField("", perimeter);
			SetDoubleField("", depth);
			SetDoubleField("", shearStress);

			string shearText = string.Empty;
			if (shearStress < 185)
			{
				shearText = "" + Math.Round(shearStress, 2) + "";
				SetReportField("", shearText, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
			}
			else
			{
				shearText = "" + Math.Round(shearStress, 2) + "";
				SetReportField("", shearText, null, RtfColor.Red, RtfColor.White, null, RtfType.Normal);
			}
		}
	}
}
