/*
 * Part of the IxlaTec calculation for the braces. Each interior support reaction in BeamResult
 * becomes an axial force along its brace. The largest of these sets the brace length through its
 * distance in BraceDistances and is checked for stability and for the stress of the connection
 * weld. Results go to the report, with passing checks in black and failing ones in red.
 */
using System;
using ProjectSetting;
using static LXLModel.LXLModel;

namespace IxlaTec
{
	public partial class IxlaTec : ProjectSetting.CalBaseClass
	{
		private void CalculateBraces()
		{
            double[] R = new double[10];
            double[] axialForces = new double[10];
            double[] theta = new double[10];

            double maxR = double.MinValue;
            int maxindex = 0;
            double X = 0, L = 0;
            double[] K = new double[5];

            // Distances are stored back to front in K, which holds five values, so BraceDistances
            // may list at most five.
            int k = BraceDistances.Split(';').Length - 1;
            string[] sts = BraceDistances.Split(';');
            for (int j = 0; j < sts.Length; j++)
            {
                K.SetValue(double.Parse(sts[j]), k);
                k--;
            }

            int m = 0;
            foreach (double o in BeamResult.AllZZFL)
            {
                // The first and last two reactions are skipped; reaction m uses distance K[m − 1].
                if (m == 0 || m == BeamResult.AllZZFL.Count - 1 || m == BeamResult.AllZZFL.Count - 2)
                {
                    m++;
                    continue;
                }
                R[m] = o;
                base.SetDoubleField("大于0距离的分项系数" + m, R[m]);
                // Any input type other than the HPB300 literal derives the angle from BraceHeight
                // over the distance; that literal uses BraceAngle, given in degrees.
                if (BraceAngleInputType != "HPB300")
                    theta[m] = Math.Atan(BraceHeight / K[m - 1]);
                else
                    theta[m] = BraceAngle / 180 * base.PI;
                base.SetDoubleField("分项系数" + m, theta[m] * 180 / base.PI);
                // The axial force is R/sin θ, so a reaction of 10 at 30° gives 20.
                axialForces[m] = R[m] / base.Sin(theta[m]);
                if (maxR < axialForces[m])
                {
                    maxR = axialForces[m];
                    // The brace with the largest force supplies X, the distance later used for the
                    // brace length.
                    maxindex = m - 1;
                    X = K[maxindex];
                }
                base.SetDoubleField("轴力" + m, axialForces[m]);
                m++;
            }

            JYDTable ta = new JYDTable();
            JYDTable.JYDColumn column = ta.AddColumn("强度值(kN)");
            JYDTable.JYDColumn column_1 = ta.AddColumn("验算结果");
            for (int p = 0; p < BraceDistances.Split(';').Length; p++)
            {
                // Rows read slot p + 1, since slot 0 belongs to the skipped first reaction.
                ta.AddRow(new object[] { "轴力值" + (p + 1) + "(kN)", Math.Round(axialForces[p + 1], 2) });
            }
            base.SetReportField("表格", ta);

            // The length is √(X² + BraceHeight²); the slenderness and coefficient steps then
            // follow the same formulas as CalculateBraceForces.
            L = base.Pow(base.Pow(X, 2) + base.Pow(BraceHeight, 2), 0.5);
            double lambda = 0.9 * L / (BraceGyrationRadius / 100);
            base.SetDoubleField("C", 4, BraceGyrationRadius / 100);
            base.SetDoubleField("剪切、端面承压强度用的计算公式的分母项中的系数", lambda);
            double lambdaN = lambda / 3.14 * base.Pow(0.0011407766990291263, 0.5);
            base.SetDoubleField("T12", lambdaN);

            string sType = "";
            double coefficient = 0;
            if (lambdaN <= 0.215)
            {
                sType = "修正后";
                coefficient = 1 - 0.65 * base.Pow(lambdaN, 2);
            }
            else
            {
                sType = "修正前";
                coefficient = 1 / (2 * base.Pow(lambdaN, 2)) * (0.965 + 0.3 * lambdaN + base.Pow(lambdaN, 2) - base.Pow(base.Pow(0.965 + 0.3 * lambdaN + base.Pow(lambdaN, 2), 2) - 4 * base.Pow(lambdaN, 2), 0.5));
            }
            base.SetReportField("添加公式", "(" + sType + ")");

            // The stress is 1000·maxR/(coefficient·BraceArea) and passes below 215.
            double sigma = 1000 * maxR / (coefficient * BraceArea);
            base.SetDoubleField("N", maxR);
            base.SetDoubleField("F1", 1000 * maxR);
            base.SetDoubleField("a", BraceGyrationRadius);
            base.SetDoubleField("长度", L);
            base.SetDoubleField("系数B", coefficient);
            base.SetDoubleField("系数A", BraceArea);
            base.SetDoubleField("F2", BraceArea / 100);
            base.SetDoubleField("检查", sigma);

            string sLst = "";
            if (sigma < 215)
            {
                sLst = "φT=" + Math.Round(sigma, 2) + ",验算满足";
                base.SetReportField("结论", sLst, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
            }
            else
            {
                sLst = "φT=" + Math.Round(sigma, 2) + ",验算不满足";
                base.SetReportField("结论", sLst, null, RtfColor.Red, RtfColor.White, null, RtfType.Normal);
            }

            // The weld perimeter and thickness come from the connection type: four square sides, a
            // circle's circumference, or the stored other values.
            double weldLength = 0, weldThickness = 0;
            if (BraceConnectionType == "单杠双面焊缝")
            {
                weldLength = 4 * BraceSquareSide;
                weldThickness = BraceSquareThickness;
            }
            else if (BraceConnectionType == "C22")
            {
                weldLength = BraceRoundDiameter * base.PI;
                weldThickness = BraceRoundThickness;
            }
            else
            {
                weldLength = BraceOtherPerimeter;
                weldThickness = BraceOtherThickness;
            }

            double Q = maxR * 1;
            base.SetDoubleField("T", 1000 * Q);
            double tau = 1000 * Q / (weldLength * weldThickness);
            base.SetDoubleField("φlc", Q);
            base.SetDoubleField("φbg", weldLength);
            base.SetDoubleField("单杠双面焊缝T", weldThickness);
            base.SetDoubleField("单杠双面焊缝剪力", tau);

            string sResult = "";
            // A stress below 185 passes and returns early; otherwise the failing verdict is
            // written in red.
            if (tau < 185)
            {
                sResult = "φbg=" + Math.Round(tau, 2) + ",验算满足";
                base.SetReportField("结论2", sResult, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
                return;
            }
            sResult = "φbg=" + Math.Round(tau, 2) + ",验算不满足";
            base.SetReportField("结论2", sResult, null, RtfColor.Red, RtfColor.White, null, RtfType.Normal);
        }
    }
}
