/*
 * Resolves each middle support reaction of BeamResult.AllZZFL into the axial force of its inclined
 * brace, reports angle, reaction and force per support, and fills a table of brace forces. The
 * largest brace force then drives a tie selection through GetTieCoefficient and SelectTieSize. It
 * also sizes the lifting ring and its weld from that force's vertical and horizontal parts.
 * Distances come from the ';'-separated BraceDistances text, and every entry must parse as a
 * number.
 */
using System;
using ProjectSetting;
using static LXLModel.LXLModel;



namespace IxlaTec
{
    public partial class IxlaTec : CalBaseClass
    {
        #region 私有方法

        private void 计算支撑受力()
        {
            double[] 支撑受力 = new double[6];
            double[] 支撑力 = new double[6];
            double[] 支撑轴力 = new double[10];
            double maxForce = double.MinValue;
            double 最大支撑角度 = double.MinValue;
            double[] distances = new double[5];
            // Entries are stored in reverse: for "a;b;c", distances[2] = a, distances[1] = b and
            // distances[0] = c. The array holds at most five.
            int index = this.BraceDistances.Split(';').Length - 1;
            string[] values = this.BraceDistances.Split(';');
            for (int i = 0; i < values.Length; i++)
            {
                distances.SetValue(double.Parse(values[i]), index);
                index--;
            }
            int 支点序号 = 0;
            foreach (double reaction in this.BeamResult.AllZZFL)
            {
                int count = this.BeamResult.AllZZFL.Count;
                // Skips the first reaction and the last two, so support numbers start at 1 and
                // read distances at 支点序号 - 1. The angle arrays have six slots, so at most five
                // middle supports fit.
                if ((支点序号 != 0) && (支点序号 != count - 1) && (支点序号 != count - 2))
                {
                    支撑轴力[支点序号] = reaction;
                    base.SetDoubleField("c" + 支点序号, 支撑轴力[支点序号]);
                    // With the "安规" input, one fixed angle in degrees is used for every brace;
                    // otherwise each angle is atan(BraceHeight / distance).
                    if (this.BraceAngleInputType == "安规")
                    {
                        支撑受力[支点序号] = this.BraceAngle / 180.0 * base.PI;
                    }
                    else
                    {
                        支撑受力[支点序号] = Math.Atan(this.BraceHeight / distances[支点序号 - 1]);
                    }
                    base.SetDoubleField("a" + 支点序号, (支撑受力[支点序号] * 180.0) / base.PI);
                    // Brace force is the vertical reaction over the sine of its angle, so 10 kN at
                    // 30° gives 20 kN. maxForce keeps the largest force together with its angle.
                    支撑力[支点序号] = 支撑轴力[支点序号] / base.Sin(支撑受力[支点序号]);
                    if (maxForce < 支撑力[支点序号])
                    {
                        maxForce = 支撑力[支点序号];
                        最大支撑角度 = 支撑受力[支点序号];
                    }
                    base.SetDoubleField("b" + 支点序号, 支撑力[支点序号]);
                }
                支点序号++;
            }
            ProjectSetting.JYDTable data = new ProjectSetting.JYDTable();
            data.AddColumn("次梁支点");
            data.AddColumn("支点反力(kn)");
            // Adds one row per BraceDistances entry, read from 支撑力 at j + 1 because support
            // numbering starts at 1.
            for (int j = 0; j < this.BraceDistances.Split(';').Length; j++)
            {
                data.AddRow(new object[] { "支点" + (j + 1) + "受力值", Math.Round(支撑力[j + 1], 2) });
            }
            base.SetReportField("支点数值表格", data);
            double 荷载系数 = this.GetTieCoefficient(this.BraceTieCoefficientArg1, this.BraceTieCoefficientArg2);
            double requiredForce = maxForce * this.BraceTieSafetyFactor * 荷载系数;
            double tieSize = this.SelectTieSize(requiredForce);
            string str2 = string.Empty;
            string text = string.Empty;
            // A nonzero SelectTieSize result is shown as a shear stress. Zero instead writes the
            // 满足要求 conclusion, to a different field.
            if (tieSize != 0.0)
            {
                str2 = Math.Round(tieSize, 2).ToString() + "N/mm<sup> 2</sup>";
                text = "<span style=\"font-family:Symbol\">&t;</span> = <span style=\"font-family:'Times New Roman'\">" + str2 + "</span>";
                base.SetReportField("主梁抗剪验算", text, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
            }
            else
            {
                str2 = "满足要求";
                text = str2;
                base.SetReportField("主梁抗剪验算结论", text, null, RtfColor.Black, RtfColor.White, null, RtfType.Normal);
            }
            // Ring diameter is d = √(2F·1000 / (50π)), about 11.28 for F = 10 kN. The weld throat
            // is 0.7·d/2, and the combined stress is the resultant in N over 160 times the throat,
            // since 25600 is 160².
            double 计算直径 = base.Pow(2.0 * maxForce * 1000.0 / (base.PI * 50.0), 0.5);
            double 竖向分力 = maxForce * base.Sin(最大支撑角度);
            double 水平分力 = maxForce * base.Cos(最大支撑角度);
            double 有效厚度 = 0.7 * 计算直径 / 2.0;
            double 组合应力 = base.Sqrt((base.Pow(竖向分力 * 1000.0, 2.0) + base.Pow(水平分力 * 1000.0, 2.0)) / (25600.0 * base.Pow(有效厚度, 2.0)));
            base.SetDoubleField("最大支撑力", maxForce);
            base.SetDoubleField("最大支撑角度", 最大支撑角度 / base.PI * 180.0);
            base.SetDoubleField("荷载系数", 4, 荷载系数);
            base.SetDoubleField("设计荷载", requiredForce);
            base.SetReportField("主梁抗剪验算数值", str2);
            base.SetDoubleField("计算直径", 计算直径);
            base.SetDoubleField("竖向分力", 竖向分力);
            base.SetDoubleField("水平分力", 水平分力);
            base.SetDoubleField("竖向分力N", 竖向分力 * 1000.0);
            base.SetDoubleField("水平分力N", 水平分力 * 1000.0);
            base.SetDoubleField("组合应力", 组合应力);
            base.SetDoubleField("有效厚度", 有效厚度);
        }
        #endregion
    }
}
