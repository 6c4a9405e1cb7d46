using System;
using System.Linq;
using static LXLModel.LXLModel;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        private void CalculateRopeForces()
        {
            double[] array = new double[6];
            double[] forces = new double[6];
            double[] array2 = new double[10];
            double maxForce = double.MinValue;
            double maxAngle = double.MinValue;
            double[] heights = new double[5];

            int num = this.BraceDistances.Split(new char[]
            {
                ';'
            }).Length - 1;
            string[] array6 = this.BraceDistances.Split(new char[]
            {
                ';'
            });
            for (int i = 0; i < array6.Length; i++)
            {
                string s = array6[i];
                heights[num] = double.Parse(s);
                num--;
            }

            int num4 = 0;
            foreach (double num3 in this.BeamResult.AllZZFL)
            {
                bool flag;
                if (num4 == 0 || num4 == this.BeamResult.AllZZFL.Count - 1)
                {
                    flag = true;
                }
                else
                {
                    flag = (num4 == this.BeamResult.AllZZFL.Count - 2);
                }
                if (!flag)
                {
                    array2[num4] = num3;
                    base.SetDoubleField("sec5_N" + num4, array2[num4]);
                    if (this.BraceAngleInputType != "0")
                    {
                        array[num4] = System.Math.Atan(this.BraceHeight / heights[num4 - 1]);
                    }
                    else
                    {
                        array[num4] = this.BraceAngle / 180.0 * base.PI;
                    }
                    base.SetDoubleField("sec5_cos" + num4, array[num4] * 180.0 / base.PI);
                    forces[num4] = array2[num4] / base.Sin(array[num4]);
                    if (maxForce < forces[num4])
                    {
                        maxForce = forces[num4];
                        maxAngle = array[num4];
                    }
                    base.SetDoubleField("sec5_theta" + num4, forces[num4]);
                }
                num4++;
            }

            ProjectSetting.JYDTable table = new ProjectSetting.JYDTable();
            table.AddColumn("项目");
            table.AddColumn("计算值");
            for (int row = 0; row < this.BraceDistances.Split(new char[] { ';' }).Length; row++)
            {
                object[] cells = new object[2];
                cells[0] = string.Concat("钢丝绳轴向力N", row + 1, "（kN）");
                cells[1] = Math.Round(forces[row + 1], 2);
                table.AddRow(cells);
            }
            base.SetReportField("Sec5_Table", table);

            double num5 = base.Sqrt(4.0 * maxForce * 1000.0 / (base.PI * this.RopeAllowableStress));
            double num6 = maxForce * base.Sin(maxAngle);
            double num7 = maxForce * base.Cos(maxAngle);
            double weldLength = (this.RopeWeldLength1 + this.RopeWeldLength2) * 2.0;
            double sigma = num6 * 1000.0 / (this.RopeWeldThroat * weldLength);
            double tau = num7 * 1000.0 / (this.RopeWeldThroat * weldLength);
            double combined = base.Sqrt(base.Pow(sigma / 1.22, 2.0) + base.Pow(tau, 2.0));
            double stress = maxForce * 1000.0 / 2.0 / (base.Pow(this.RopeBoltDiameter, 2.0) * base.PI / 4.0);

            base.SetDoubleField("Sec5_M_Mw", maxForce);
            base.SetDoubleField("Sec5_N_Nw", maxAngle / base.PI * 180.0);
            base.SetDoubleField("Sec5_M_MwThnA", num5);
            base.SetDoubleField("Sec5_Ms1", num6);
            base.SetDoubleField("Sec5_Ns1", num7);
            base.SetDoubleField("Sec5_DivideMux", num6 * 1000.0);
            base.SetDoubleField("Sec5_DivideNux", num7 * 1000.0);
            base.SetDoubleField("Sec5_Jsb1", combined);
            base.SetDoubleField("Sec5_Nper", this.RopeAllowableStress);
            base.SetDoubleField("Sec5_N_NwRA", weldLength);
            base.SetDoubleField("Sec5_M_Me", this.RopeWeldStrength);
            base.SetDoubleField("Sec5_M_RT", sigma);
            base.SetDoubleField("Sec5_LA", tau);
            base.SetDoubleField("Sec5_FZ", stress);
            base.SetDoubleField("Sec5_ElaMe", this.RopeBoltStrength);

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

            double weldStrength = this.RopeWeldStrength;
            string text2 = string.Empty;
            if (!(tau > weldStrength))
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

            double combinedLimit = this.RopeWeldStrength;
            string text3 = string.Empty;
            if (!(combined > combinedLimit))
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
