/*
 * Turns beam support reactions into tie-rope forces and checks the rope, its weld and its bolt.
 * Distances come from the ';'-separated BraceDistances and reactions from BeamResult.AllZZFL. Each
 * interior support gives an angle and a force of reaction over Sin(angle), and these go to
 * numbered report fields and a two-column table. The largest force and its angle then size the
 * rope and drive the weld and bolt checks, each reported in black when it passes and red when it
 * fails.
 */
using System;
using System.Linq;
using static LXLModel.LXLModel;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        /// <summary>
        /// forces and angles accept support indices only up to 5, so an AllZZFL with more than 8
        /// entries reaches an index beyond them and throws.
        /// </summary>
        private void CalculateRopeForces()
        {
            double[] angles = new double[6];
            double[] forces = new double[6];
            double[] reactions = new double[10];
            double maxForce = double.MinValue;
            double maxAngle = double.MinValue;
            double[] distances = new double[5];

            // Values are stored in reverse: "1.2;2.4;3.6" gives distances[2] = 1.2, distances[1] =
            // 2.4 and distances[0] = 3.6. double.Parse throws on an empty or non-numeric entry,
            // and more than five entries overrun distances.
            int index = this.BraceDistances.Split(new char[]
            {
                ';'
            }).Length - 1;
            string[] values = this.BraceDistances.Split(new char[]
            {
                ';'
            });
            for (int i = 0; i < values.Length; i++)
            {
                distances[index] = double.Parse(values[i]);
                index--;
            }

            // The first, last and second-to-last reactions are skipped; for five reactions only
            // indices 1 and 2 are used, each paired with distances[index − 1].
            int supportIndex = 0;
            foreach (double reaction in this.BeamResult.AllZZFL)
            {
                bool skip;
                if (supportIndex == 0 || supportIndex == this.BeamResult.AllZZFL.Count - 1)
                {
                    skip = true;
                }
                else
                {
                    skip = (supportIndex == this.BeamResult.AllZZFL.Count - 2);
                }
                if (!skip)
                {
                    reactions[supportIndex] = reaction;
                    base.SetDoubleField("sec5_N" + supportIndex, reactions[supportIndex]);
                    // Unless BraceAngleInputType is "0", the angle comes from BraceHeight over the
                    // distance. With height 3 and distance 4, Math.Atan gives about 36.87°, whose
                    // sine of 0.6 turns a reaction of 10 into a force of about 16.67. Otherwise
                    // the fixed BraceAngle is used for every support.
                    if (this.BraceAngleInputType != "0")
                    {
                        angles[supportIndex] = System.Math.Atan(this.BraceHeight / distances[supportIndex - 1]);
                    }
                    else
                    {
                        angles[supportIndex] = this.BraceAngle / 180.0 * base.PI;
                    }
                    // The angle is stored in degrees under the sec5_cos key, and the force under
                    // sec5_theta.
                    base.SetDoubleField("sec5_cos" + supportIndex, angles[supportIndex] * 180.0 / base.PI);
                    forces[supportIndex] = reactions[supportIndex] / base.Sin(angles[supportIndex]);
                    // The strict comparison keeps the first support when two forces tie, and
                    // maxAngle always stays paired with maxForce. If no support qualifies, both
                    // keep double.MinValue into the checks below.
                    if (maxForce < forces[supportIndex])
                    {
                        maxForce = forces[supportIndex];
                        maxAngle = angles[supportIndex];
                    }
                    base.SetDoubleField("sec5_theta" + supportIndex, forces[supportIndex]);
                }
                supportIndex++;
            }

            ProjectSetting.JYDTable table = new ProjectSetting.JYDTable();
            table.AddColumn("项目");
            table.AddColumn("计算值");
            // One row per BraceDistances entry, reading forces[row + 1] because index 0 is always
            // skipped; a row whose support was skipped shows 0.
            for (int row = 0; row < this.BraceDistances.Split(new char[] { ';' }).Length; row++)
            {
                object[] cells = new object[2];
                cells[0] = string.Concat("钢丝绳轴向力N", row + 1, "（kN）");
                cells[1] = Math.Round(forces[row + 1], 2);
                table.AddRow(cells);
            }
            base.SetReportField("Sec5_Table", table);

            // Forces are multiplied by 1000 before stresses are formed, matching the kN labels in
            // the table and the N/mm² texts in the checks.
            double requiredDiameter = base.Sqrt(4.0 * maxForce * 1000.0 / (base.PI * this.RopeAllowableStress));
            double verticalForce = maxForce * base.Sin(maxAngle);
            double horizontalForce = maxForce * base.Cos(maxAngle);
            // Both weld lengths are counted twice, and the largest force is split into vertical
            // and horizontal parts at maxAngle. Example: lengths 100 and 100 with throat 6 give a
            // length of 400 and an area of 2400, so a vertical part of 10 gives a sigma of about
            // 4.17.
            double weldLength = (this.RopeWeldLength1 + this.RopeWeldLength2) * 2.0;
            double sigma = verticalForce * 1000.0 / (this.RopeWeldThroat * weldLength);
            double tau = horizontalForce * 1000.0 / (this.RopeWeldThroat * weldLength);
            // The combined value divides sigma by 1.22 before adding the squares, the same 1.22
            // that scales the limit for sigma alone.
            double combined = base.Sqrt(base.Pow(sigma / 1.22, 2.0) + base.Pow(tau, 2.0));
            // Half of the largest force goes to each of two bolt sections of area
            // RopeBoltDiameter² × PI / 4.
            double stress = maxForce * 1000.0 / 2.0 / (base.Pow(this.RopeBoltDiameter, 2.0) * base.PI / 4.0);

            // Sec5_N_Nw receives maxAngle in degrees and Sec5_M_MwThnA the required diameter; the
            // rest hold intermediate values and the strengths they are checked against.
            base.SetDoubleField("Sec5_M_Mw", maxForce);
            base.SetDoubleField("Sec5_N_Nw", maxAngle / base.PI * 180.0);
            base.SetDoubleField("Sec5_M_MwThnA", requiredDiameter);
            base.SetDoubleField("Sec5_Ms1", verticalForce);
            base.SetDoubleField("Sec5_Ns1", horizontalForce);
            base.SetDoubleField("Sec5_DivideMux", verticalForce * 1000.0);
            base.SetDoubleField("Sec5_DivideNux", horizontalForce * 1000.0);
            base.SetDoubleField("Sec5_Jsb1", combined);
            base.SetDoubleField("Sec5_Nper", this.RopeAllowableStress);
            base.SetDoubleField("Sec5_N_NwRA", weldLength);
            base.SetDoubleField("Sec5_M_Me", this.RopeWeldStrength);
            base.SetDoubleField("Sec5_M_RT", sigma);
            base.SetDoubleField("Sec5_LA", tau);
            base.SetDoubleField("Sec5_FZ", stress);
            base.SetDoubleField("Sec5_ElaMe", this.RopeBoltStrength);

            // Each check passes when the value is not greater than its limit, so equality passes;
            // because comparisons with NaN are false, a NaN value also takes the passing branch.
            double limit = 1.22 * this.RopeWeldStrength;
            string text = string.Empty;
            if (!(sigma > limit))
            {
                text = string.Concat(new object[]
                {
                    "σf=",
                    Math.Round(sigma, 2),
                    "N/mm²≤βf·ffw=",
                    Math.Round(limit, 2),
                    "N/mm²，满足要求"
                });
                base.SetReportField("Sec5_Jsb2", text, null, ProjectSetting.RtfColor.Black, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }
            else
            {
                text = string.Concat(new object[]
                {
                    "σf=",
                    Math.Round(sigma, 2),
                    "N/mm²>βf·ffw=",
                    Math.Round(limit, 2),
                    "N/mm²，不满足要求"
                });
                base.SetReportField("Sec5_Jsb2", text, null, ProjectSetting.RtfColor.Red, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }

            string text2 = string.Empty;
            // Shear is checked against RopeWeldStrength without the 1.22 factor.
            if (!(tau > this.RopeWeldStrength))
            {
                text2 = string.Concat(new object[]
                {
                    "τf=",
                    Math.Round(tau, 2),
                    "N/mm²≤ffw=",
                    Math.Round(this.RopeWeldStrength, 2),
                    "N/mm²，满足要求"
                });
                base.SetReportField("Sec5_Jsb3", text2, null, ProjectSetting.RtfColor.Black, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }
            else
            {
                text2 = string.Concat(new object[]
                {
                    "τf=",
                    Math.Round(tau, 2),
                    "N/mm²>ffw=",
                    Math.Round(this.RopeWeldStrength, 2),
                    "N/mm²，不满足要求"
                });
                base.SetReportField("Sec5_Jsb3", text2, null, ProjectSetting.RtfColor.Red, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }

            string text3 = string.Empty;
            // The combined weld stress uses the same unfactored limit as the shear check.
            if (!(combined > this.RopeWeldStrength))
            {
                text3 = string.Concat(new object[]
                {
                    "√((σf/βf)²+τf²)=",
                    Math.Round(combined, 2),
                    "N/mm²≤ffw=",
                    Math.Round(this.RopeWeldStrength, 2),
                    "N/mm²，满足要求"
                });
                base.SetReportField("Sec5_Jsb4", text3, null, ProjectSetting.RtfColor.Black, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }
            else
            {
                text3 = string.Concat(new object[]
                {
                    "√((σf/βf)²+τf²)=",
                    Math.Round(combined, 2),
                    "N/mm²>ffw=",
                    Math.Round(this.RopeWeldStrength, 2),
                    "N/mm²，不满足要求"
                });
                base.SetReportField("Sec5_Jsb4", text3, null, ProjectSetting.RtfColor.Red, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }

            string text4 = string.Empty;
            // The bolt check compares the stress from the halved force with RopeBoltStrength.
            if (!(stress > this.RopeBoltStrength))
            {
                text4 = string.Concat(new object[]
                {
                    "σ=",
                    Math.Round(stress, 2),
                    "N/mm²≤f=",
                    Math.Round(this.RopeBoltStrength, 2),
                    "N/mm²，满足要求"
                });
                base.SetReportField("Sec5_P", text4, null, ProjectSetting.RtfColor.Black, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }
            else
            {
                text4 = string.Concat(new object[]
                {
                    "σ=",
                    Math.Round(stress, 2),
                    "N/mm²>f=",
                    Math.Round(this.RopeBoltStrength, 2),
                    "N/mm²，不满足要求"
                });
                base.SetReportField("Sec5_P", text4, null, ProjectSetting.RtfColor.Red, ProjectSetting.RtfColor.White, null, ProjectSetting.RtfType.Normal);
            }
        }
    }
}
