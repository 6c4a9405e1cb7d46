/*
 * Part of the IxlaTec calculation that turns the support reactions in SelectedLXLResult into brace
 * forces and checks the brace and its connection. Segment angles come from SegmentLengths, read in
 * reverse, together with either fixed angles or heights. Each interior reaction is then split into
 * an upper force r0 and a lower force L0. The largest upper force drives the required-diameter,
 * weld, bolt and shear checks, and the largest lower force drives the stability check, whose
 * buckling factor comes from the slenderness of the brace over T0. Each verdict goes to the report
 * in black or red.
 */
using System;
using ProjectSetting;
using LXLModel;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        private void CalculateBraceForces()
        {
            // The angle arrays hold five entries, so SegmentLengths may list at most five
            // segments.
            double[] af = new double[5], fai = new double[5], cos_af = new double[5], cos_fai = new double[5], sin_dt = new double[5];
            int i;
            i = 0;
            double[] ZZFLz = new double[5];
            int ii;
            // Fills ZZFLz back to front, so "3;4;5" gives {5, 4, 3, 0, 0}; double.Parse throws on
            // an empty or non-numeric entry.
            ii = this.SegmentLengths.Split(';').Length - 1;
            foreach (string item in this.SegmentLengths.Split(';'))
            {
                ZZFLz[ii] = double.Parse(item);
                ii = ii - 1;
            }
            // Loops over all five slots; unused slots hold 0, so in height mode they get
            // Atan(h/0), which is π/2 for a positive height.
            foreach (double Li in ZZFLz)
            {
                // Each angle is either a stored degree value converted to radians or the
                // arctangent of a height over the segment length.
                if (this.UpperAngleMode == "")
                {
                    fai[i] = this.UpperAngle / 180 * this.PI;
                }
                else
                {
                    fai[i] = Math.Atan(this.UpperHeight / Li);
                }
                if (this.LowerAngleMode == "")
                {
                    af[i] = this.LowerAngle / 180 * this.PI;
                }
                else
                {
                    af[i] = Math.Atan(this.LowerHeight / Li);
                }
                this.SetDoubleField("" + i, af[i] * 180 / this.PI);
                this.SetDoubleField("" + i, fai[i] * 180 / this.PI);
                cos_fai[i] = Cos(fai[i]);
                cos_af[i] = Cos(af[i]);
                // sin(af)cos(fai) + cos(af)sin(fai) equals sin(af + fai).
                sin_dt[i] = Sin(af[i]) * Cos(fai[i]) + Cos(af[i]) * Sin(fai[i]);
                i = i + 1;
            }

            double maxf, maxL, maxT;
            // The maxima start at double.MinValue, so the first reaction processed replaces them;
            // if no reaction is processed they stay there.
            maxf = double.MinValue;
            maxL = double.MinValue;
            maxT = double.MinValue;
            double[] r0 = new double[8];
            double[] L0 = new double[8];
            double[] Ft = new double[8];
            double[] QLJ = new double[8];
            double[] PLJ = new double[8];
            int id;
            id = 0;
            double T0;
            T0 = 0;
            LXLModel.LXLModel.LXLResult result = (LXLModel.LXLModel.LXLResult)this.SelectedLXLResult;
            foreach (double Li in result.AllZZFL)
            {
                // Skips the first and last two reactions. Reaction id uses the angles of segment
                // id − 1, so with six reactions ids 1 to 3 are used, and the five-entry angle
                // arrays keep id at 5 or less.
                if (id != 0 && id != result.AllZZFL.Count - 1 && id != result.AllZZFL.Count - 2)
                {
                    Ft[id] = Li;
                    this.SetDoubleField("直径L" + id, Ft[id]);
                    // Splits reaction Ft as r0 = Ft·cos(fai)/sin(af + fai) and L0 =
                    // Ft·cos(af)/sin(af + fai); with af = fai = 45°, both come to about 0.707·Ft.
                    QLJ[id] = Ft[id] * cos_fai[id - 1];
                    PLJ[id] = Ft[id] * cos_af[id - 1];
                    r0[id] = QLJ[id] / sin_dt[id - 1];
                    this.SetDoubleField("" + id, r0[id]);
                    if (maxf < r0[id])
                    {
                        maxf = r0[id];
                        // maxT is the fai of the segment with the largest upper force, and later
                        // splits that force into two components.
                        maxT = Math.Acos(cos_fai[id - 1]);
                        // T0 takes that segment's length only while id is within the segment
                        // count; otherwise it keeps its previous value, which starts at 0.
                        if (!(id > this.SegmentLengths.Split(';').Length))
                        {
                            T0 = ZZFLz[id - 1];
                        }
                    }
                    L0[id] = PLJ[id] / sin_dt[id - 1];
                    this.SetDoubleField("" + id, L0[id]);
                    if (maxL < L0[id])
                    {
                        maxL = L0[id];
                    }
                }
                id = id + 1;
            }

            JYDTable jydTable = new JYDTable();
            jydTable.AddColumn("");
            jydTable.AddColumn("锚杆锚固点上端钢绞线的容许轴力");
            jydTable.AddColumn("锚杆锚固点下端钢绞线的容许轴力");
            i = 0;
            // One row per segment, reading r0 and L0 at i + 1 because slot 0 belongs to the
            // skipped first reaction.
            while (i < this.SegmentLengths.Split(';').Length)
            {
                jydTable.AddRow(new object[] { "第" + (i + 1) + "计算单元算得的轴力", Math.Round(r0[i + 1], 2), Math.Round(L0[i + 1], 2) });
                i = i + 1;
            }
            SetReportField("计算单元受力情况", jydTable);

            // Brace length is the hypotenuse of T0 and LowerHeight, so 3 and 4 give 5.
            double braceLength = Pow(Pow(T0, 2) + Pow(this.LowerHeight, 2), 0.5);
            // RadiusOfGyration is divided by 100 first; a length of 5 and a radius of 2 give
            // 0.9·5/0.02 = 225.
            double lambda = 0.9 * braceLength / (this.RadiusOfGyration / 100);
            this.SetDoubleField("", lambda);
            this.SetDoubleField("", 4, this.RadiusOfGyration / 100);
            double lambdaN = lambda / 3.14 * Pow(0.0011407766990291263, 0.5);
            this.SetDoubleField("", lambdaN);
            string formula;
            double phi;
            // For λn up to 0.215, phi is 1 − 0.65·λn², so λn = 0.2 gives 0.974; above that, the
            // longer closed form applies.
            if (lambdaN <= 0.215)
            {
                formula = "";
                phi = 1 - 0.65 * Pow(lambdaN, 2);
            }
            else
            {
                formula = "";
                phi = 1 / (2 * Pow(lambdaN, 2)) * (0.965 + 0.3 * lambdaN + Pow(lambdaN, 2) - Pow(Pow(0.965 + 0.3 * lambdaN + Pow(lambdaN, 2), 2) - 4 * Pow(lambdaN, 2), 0.5));
            }
            SetReportField("", string.Concat("", formula, ""));
            this.SetDoubleField("", maxf);
            this.SetDoubleField("", maxL);
            this.SetDoubleField("", braceLength);
            this.SetDoubleField("", braceLength * 1000);

            // Solves force = stress·πd²/4 for d, giving d = √(4·1000·maxf/(π·AllowableStress)).
            double requiredDiameter = Sqrt(4 * maxf * 1000 / (this.PI * this.AllowableStress));
            // maxT splits the largest upper force: the sine part becomes Q and the cosine part
            // becomes DeltaSi on the weld.
            double axialComponent = maxf * Sin(maxT);
            double shearComponent = maxf * Cos(maxT);
            // The two weld lengths are summed and doubled; Q and DeltaSi divide the forces, times
            // 1000, by the throat times this length.
            double weldLength = (this.WeldLength1 + this.WeldLength2) * 2;
            double Q = axialComponent * 1000 / (this.WeldThroat * weldLength);
            double DeltaSi = shearComponent * 1000 / (this.WeldThroat * weldLength);
            // The combined stress is √((Q/1.22)² + DeltaSi²); the Q check below likewise allows
            // 1.22·WeldStrength.
            double R = Sqrt(Pow(Q / 1.22, 2) + Pow(DeltaSi, 2));
            // Half of maxf·1000, divided by the circular area π·d²/4 of BoltDiameter.
            double boltStress = maxf * 1000 / 2 / (Pow(this.BoltDiameter, 2) * this.PI / 4);
            this.SetDoubleField("角", maxT / this.PI * 180);
            this.SetDoubleField("", requiredDiameter);
            this.SetDoubleField("", axialComponent);
            this.SetDoubleField("", shearComponent);
            this.SetDoubleField("", axialComponent * 1000);
            this.SetDoubleField("", shearComponent * 1000);
            this.SetDoubleField("1R", R);
            this.SetDoubleField("", this.AllowableStress);
            this.SetDoubleField("", weldLength);
            this.SetDoubleField("", this.WeldStrength);
            this.SetDoubleField("1Q", Q);
            this.SetDoubleField("1DeltaSi", DeltaSi);
            this.SetDoubleField("", boltStress);
            this.SetDoubleField("", this.BoltStrength);

            double sigmaLimit = 1.22 * this.WeldStrength;
            string sigmaText;
            if (Q > sigmaLimit)
            {
                sigmaText = string.Concat(new object[] { "", Math.Round(Q, 2), "", Math.Round(sigmaLimit, 2), "" });
                SetReportField("", sigmaText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                sigmaText = string.Concat(new object[] { "", Math.Round(Q, 2), "", Math.Round(sigmaLimit, 2), "" });
                SetReportField("", sigmaText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }

            string tauText;
            if (DeltaSi > this.WeldStrength)
            {
                tauText = string.Concat(new object[] { "", Math.Round(DeltaSi, 2), "", Math.Round(this.WeldStrength, 2), "" });
                SetReportField("", tauText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                tauText = string.Concat(new object[] { "", Math.Round(DeltaSi, 2), "", Math.Round(this.WeldStrength, 2), "" });
                SetReportField("", tauText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }

            string combinedText;
            if (R > this.WeldStrength)
            {
                combinedText = string.Concat(new object[] { "", Math.Round(R, 2), "", Math.Round(this.WeldStrength, 2), "" });
                SetReportField("", combinedText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                combinedText = string.Concat(new object[] { "", Math.Round(R, 2), "", Math.Round(this.WeldStrength, 2), "" });
                SetReportField("", combinedText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }

            string boltText;
            if (boltStress > this.BoltStrength)
            {
                boltText = string.Concat(new object[] { "", Math.Round(boltStress, 2), "", Math.Round(this.BoltStrength, 2), "" });
                SetReportField("", boltText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                boltText = string.Concat(new object[] { "", Math.Round(boltStress, 2), "", Math.Round(this.BoltStrength, 2), "" });
                SetReportField("", boltText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }

            // Stability uses the largest lower force times 1000, divided by phi times SectionArea,
            // and passes below 215.
            double stableStress = 1000 * maxL / (phi * this.SectionArea);
            this.SetDoubleField("", 3, phi);
            this.SetDoubleField("", 1000 * maxL);
            this.SetDoubleField("", stableStress);
            this.SetDoubleField("", this.RadiusOfGyration);
            string stableText;
            if (stableStress < 215)
            {
                stableText = string.Concat("", Math.Round(stableStress, 2), "");
                SetReportField("", stableText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                stableText = string.Concat("", Math.Round(stableStress, 2), "");
                SetReportField("", stableText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }

            double shearWidth, shearThickness;
            // The sheared width and thickness come from the connection type: four sides of a
            // square, the circumference of a circle, or the stored defaults.
            if (this.ConnectionType == "")
            {
                shearWidth = 4 * this.SquareSideLength;
                shearThickness = this.SquareThickness;
            }
            else if (this.ConnectionType == "")
            {
                shearWidth = this.CircleDiameter * this.PI;
                shearThickness = this.CircleThickness;
            }
            else
            {
                shearWidth = this.DefaultShearWidth;
                shearThickness = this.DefaultShearThickness;
            }
            // Shear stress is maxf·1000 over width times thickness, and passes below 185.
            double shearForce = maxf * 1000;
            double shearStress = shearForce / (shearWidth * shearThickness);
            this.SetDoubleField("", shearForce);
            this.SetDoubleField("", shearWidth);
            this.SetDoubleField("", shearThickness);
            this.SetDoubleField("", shearStress);
            string shearText;
            if (shearStress < 185)
            {
                shearText = string.Concat("", Math.Round(shearStress, 2), "");
                SetReportField("", shearText, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                shearText = string.Concat("", Math.Round(shearStress, 2), "");
                SetReportField("", shearText, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }
        }
    }
}
