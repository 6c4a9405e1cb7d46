/*
 * Builds the report section for a cantilevered steel beam. SetGYCalInfo1 is the entry point: it
 * writes the section-type labels, computes and checks a wall tie force and stress, then hands off
 * to the support and beam routines in a fixed order. 第一部分水平钢梁 reads BraceDistances and the
 * reactions in BeamResult.AllZZFL, fills up to five numbered report slots for each list and blanks
 * the unused slots, then checks beam bending stress against 215. Results pass through shared
 * fields such as wallTieForce, steelNetModulus and maxBendingMoment, so each step that sets them
 * must run before the step that reads them.
 */
using System;
using System.Collections.Generic;
using ProjectSetting;
using static LXLModel.LXLModel;

namespace IxlaTec
{
    public partial class IxlaTec : CalBaseClass
    {
        private void SetGYCalInfo1()
        {
            SetGYInfo(x6451549640e58415);
            ReportCalculation();
            CalculateLoads();
            string lx = string.Empty;
            // The flag that chose the labels above also decides whether wind acts on the tie. True
            // gives 1.4 × windLoad × wallTieArea; false gives zero, so the tie force below is then
            // just the constant 5.
            if (x6451549640e58415)
            {
                wallTieWindForce = 1.4 * windLoad * wallTieArea;
                lx = "工字钢";
            }
            else
            {
                wallTieWindForce = 0;
                lx = "槽钢";
            }
            SetReportField("悬挑型钢类型说明", string.Concat("悬挑型钢采用", lx, "。"));
            wallTieForce = wallTieWindForce + 5;
            // Stress is compared against 205000 but shown divided by 1000 and rounded to two
            // places. For example, 180000 is shown as 180 in green slot 3, while 205000 or more
            // goes to slot 4 in blue.
            wallTieStress = wallTieForce / (wallTieStabilityFactor * tubeArea);
            string calxb = string.Empty;
            if (wallTieStress < 205000)
            {
                calxb = string.Concat("、", Math.Round(wallTieStress / 1000.0, 2), "<Textsize=12 face=\"宋体\">f</Text>");
                SetReportField("型钢强度计算3", calxb, null, RtfColor.cGreen, RtfColor.WindowsWhite, null, RtfType.PlainText);
            }
            else
            {
                calxb = string.Concat("、", Math.Round(wallTieStress / 1000.0, 2), "<Textsize=12 face=\"宋体\">f</Text>");
                SetReportField("型钢强度计算4", calxb, null, RtfColor.cCommentBlue, RtfColor.WindowsWhite, null, RtfType.PlainText);
            }
            CheckSupports();
            第一部分水平钢梁();
            xf555b3e801e9cf60();
            x5db933776db08d6c();
            xc182ba6436047725();
        }

        /// <summary>
        /// Writes the two type labels. A false flag blanks both fields instead of leaving earlier
        /// text in them.
        /// </summary>
        private void SetGYInfo(bool 是否为工字钢)
        {
            string lx = string.Empty;
            string bc = string.Empty;
            if (!是否为工字钢)
            {
                lx = "";
                bc = "";
            }
            else
            {
                lx = "钢丝绳吊拉体系 ";
                bc = "型钢";
            }
            SetReportField("悬挑型钢类型", lx);
            SetReportField("悬挑型钢类型型号类型", bc);
        }

        private void 第一部分水平钢梁()
        {
            List<string> zzflList = new List<string>();
            int index = 1;
            string[] values = BraceDistances.Split(';');
            for (int s = 0; s < values.Length; s++)
            {
                zzflList.Add(string.Concat("R", index, " = ", values[s], " kN"));
                SetReportField("支座反力" + index, zzflList[index - 1]);
                index++;
            }
            int d = 5;
            // Blanks the slots above the used ones, counting down from 5. With three entries it
            // clears 支座反力5 and 支座反力4; with five or more it clears nothing.
            for (int e = 0; e < 5 - BraceDistances.Split(';').Length; e++)
            {
                SetReportField("支座反力" + d, "");
                d--;
            }
            // Inner pole values leave out bracingAndNetWeight, factored by 1.2 in the design
            // force, while outer poles carry the full load.
            innerPoleAxialForce = poleAxialForce - 1.2 * bracingAndNetWeight;
            innerPoleStandardLoad = totalDeadLoad + totalLiveLoad - bracingAndNetWeight;
            outerPoleAxialForce = poleAxialForce;
            outerPoleStandardLoad = totalDeadLoad + totalLiveLoad;
            steelDesignWeight = 1.2 * steelWeight;
            x9c49ff74c7be7f05();
            List<string> middleList = new List<string>();
            int g = 1;
            foreach (double h in BeamResult.AllZZFL)
            {
                int count = BeamResult.AllZZFL.Count;
                // The first reaction and the last two are skipped, and g is 1-based, so middle
                // supports are numbered from N1. With six reactions, g = 2, 3, 4 become N1 to N3,
                // and the blanking loop then clears slots 5 and 4.
                if (g != 1 && g != count && g != count - 1)
                {
                    int i = g - 1;
                    middleList.Add(string.Concat("N", i, " = ", Math.Round(h, 2), " kN"));
                    SetReportField("中间支座反力" + i, middleList[i - 1]);
                }
                g++;
            }
            int j = 5;
            for (int k = 0; k < 5 - (BeamResult.AllZZFL.Count - 3); k++)
            {
                SetReportField("中间支座反力" + j, "");
                j--;
            }
            // Both section moduli are multiplied by 1000; for steelNetModulusCm3 read as cm³ this
            // gives mm³.
            steelNetModulus = 1000 * steelNetModulusCm3;
            x76242bb5215efb61 = 1000 * xda71bf6f7c07c3bc;
            SetDoubleField("型钢净截面抵抗矩", steelNetModulus);
            SetDoubleField("型钢截面抵抗矩", x76242bb5215efb61);
            SetDoubleField("型钢自重设计值", steelDesignWeight);
            double maxZZFL = BeamResult.LeftMaxZZFL;
            maxBendingMoment = BeamResult.MaxWJ;
            SetDoubleField("最大支座反力", maxZZFL);
            double maxZZFLN = 1000 * maxZZFL;
            SetDoubleField("最大支座反力N", maxZZFLN);
            SetDoubleField("最大弯矩", maxBendingMoment);
            // The moment is multiplied by 1e6, and the value SetDoubleField returns is what enters
            // the stress.
            double maxWJ = SetDoubleField("最大弯矩Nmm", maxBendingMoment * 1000000);
            // Stress is the bending term over 1.05 times the net modulus plus the reaction in N
            // over the second modulus. Below 215 it is reported in green, otherwise in blue, each
            // under its own slot name.
            double stress = maxWJ / (1.05 * steelNetModulus) + maxZZFLN / x76242bb5215efb61;
            SetDoubleField("水平钢梁强度", stress);
            string str = string.Empty;
            if (stress < 215)
            {
                str = string.Concat("、", Math.Round(stress, 2), "<Textsize=12 face=\"宋体\">f</Text>");
                SetReportField("水平钢梁强度计算1", str, null, RtfColor.cGreen, RtfColor.WindowsWhite, null, RtfType.PlainText);
            }
            else
            {
                str = string.Concat("、", Math.Round(stress, 2), "<Textsize=12 face=\"宋体\">f</Text>");
                SetReportField("水平钢梁强度计算2", str, null, RtfColor.cCommentBlue, RtfColor.WindowsWhite, null, RtfType.PlainText);
            }
        }
    }
}
