using System;
using ProjectSetting;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        void CalculateLoads()
        {
            CalculateSelfWeight();
            x84e80a3dd7e67107 = longitudinalSpacing * xea908b9e816d765e * x460ad266fd74699d;
            string loadText;
            if (xf044b3c6321c2fa2 == "")
            {
                x757cc713d9ead81d = (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) / Cos(xb4b48c73d80d1809 / 180 * PI) * 2 / (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) * Tan(xb4b48c73d80d1809 / 180 * PI) / xe24dd90acb923d68 * x926c5c90a6cfc9d0) * barWeight + longitudinalSpacing * xe24dd90acb923d68 * xf3c859d632cfd409 / 2) / xe24dd90acb923d68 * xa2c1639675cd9084;
                loadText = "";
            }
            else if (xf044b3c6321c2fa2 == "")
            {
                x757cc713d9ead81d = (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) / Cos(xb4b48c73d80d1809 / 180 * PI) * 2 / (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) * Tan(xb4b48c73d80d1809 / 180 * PI) / xe24dd90acb923d68 * x926c5c90a6cfc9d0) * barWeight + longitudinalSpacing * xe24dd90acb923d68 * xf3c859d632cfd409) / xe24dd90acb923d68 * xa2c1639675cd9084;
                loadText = "";
            }
            else
            {
                x757cc713d9ead81d = longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) / Cos(xb4b48c73d80d1809 / 180 * PI) * 2 / (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) * Tan(xb4b48c73d80d1809 / 180 * PI) / xe24dd90acb923d68 * x926c5c90a6cfc9d0) * barWeight / xe24dd90acb923d68 * xa2c1639675cd9084;
                loadText = "";
            }
            xa5922fc4a1aa4f6f = x23acab9dff521bb8 + x2f66fd671938fd12 + x84e80a3dd7e67107 + x757cc713d9ead81d;
            SetReportField("", string.Concat("", loadText, ""));
            x65b6d6f2ca97d177 = longitudinalSpacing * transverseSpacing * x460ad266fd74699d * liveLoad / 2;
            CalculateDesignLoads();
            CheckStrength();
        }

        void CalculateSelfWeight()
        {
            string weightText;
            if (x889405f11cb785e6 != "")
            {
                x23acab9dff521bb8 = ((longitudinalSpacing + transverseSpacing * (crossbarCount + 1) / 2 + xe24dd90acb923d68) * barWeight + (crossbarCount + 2) * 0.013) / xe24dd90acb923d68 * xa2c1639675cd9084;
                x2f66fd671938fd12 = boardLoad * longitudinalSpacing * (transverseSpacing + x59dfcf19eb9c3746) * xf4e33eb826634837 / 2;
                weightText = "";
            }
            else
            {
                x23acab9dff521bb8 = ((longitudinalSpacing * (crossbarCount / 2 + 1) + transverseSpacing / 2 + xe24dd90acb923d68) * barWeight + (crossbarCount / 2 + 2) * 0.013) / xe24dd90acb923d68 * xa2c1639675cd9084;
                x2f66fd671938fd12 = boardLoad * longitudinalSpacing * transverseSpacing * xf4e33eb826634837 / 2;
                weightText = "";
            }
            SetReportField("", string.Concat("", weightText, ""));
        }

        void CalculateDesignLoads()
        {
            xa01841fbf42ddc73 = 1.2 * xa5922fc4a1aa4f6f + 1.4 * x65b6d6f2ca97d177;
            xf1cd103536eabab1 = 1.2 * xa5922fc4a1aa4f6f + 1.19 * x65b6d6f2ca97d177;
            x2cf853800b175b3b = 1.19 * x433042f4e757e492 * longitudinalSpacing * Pow(xe24dd90acb923d68, 2) / 10;
            string combinationText;
            if (x6451549640e58415)
                combinationText = "";
            else
                combinationText = "";
            SetReportField("", string.Concat("", combinationText, ""));
        }

        void CheckStrength()
        {
            xac6f92e1b230fcba = xa01841fbf42ddc73 / (xafbf92fc50b46d8e * x19218ffab70283ef);
            x4b8d61db0b20ba72 = xf1cd103536eabab1 / (xafbf92fc50b46d8e * x19218ffab70283ef) + x2cf853800b175b3b / tubeModulus;

            string caseText;
            if (x6451549640e58415)
                caseText = "";
            else
                caseText = "";
            SetReportField("", string.Concat("", caseText, ""));

            string firstCheck;
            if (xac6f92e1b230fcba >= 205000)
            {
                firstCheck = string.Concat("", Math.Round(xac6f92e1b230fcba / 1000, 2), "");
                SetReportField("", firstCheck, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
            }
            else
            {
                firstCheck = string.Concat("", Math.Round(xac6f92e1b230fcba / 1000, 2), "");
                SetReportField("", firstCheck, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
            }

            string secondCheck;
            if (x4b8d61db0b20ba72 >= 205000)
            {
                secondCheck = string.Concat("", Math.Round(x4b8d61db0b20ba72 / 1000, 2), "");
                SetReportField("", secondCheck, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
            }
            else
            {
                secondCheck = string.Concat("", Math.Round(x4b8d61db0b20ba72 / 1000, 2), "");
                SetReportField("", secondCheck, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
            }

            string limitText;
            if (x7bec64b8c4fdb7ed < 210)
                limitText = "";
            else
                limitText = string.Concat("", Math.Round(x7bec64b8c4fdb7ed, 2), "");
            SetReportField("", limitText, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
        }

        void CheckSupports()
        {
            string summary;
            string countText;
            string mode = GetFieldString("");
            if (mode == "")
            {
                if (xacf0b5d6a560bfac % fastenerCapacity == 0)
                    x77db311e38def97f = (int)(xacf0b5d6a560bfac / fastenerCapacity);
                else
                    x77db311e38def97f = (int)(xacf0b5d6a560bfac / fastenerCapacity) + 1;
                double ratio = xacf0b5d6a560bfac / fastenerCapacity;
                SetDoubleField("", ratio);
                if (x77db311e38def97f > 2)
                {
                    countText = string.Concat("", x77db311e38def97f, "");
                    SetReportField("", countText, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
                }
                else
                {
                    countText = string.Concat("", x77db311e38def97f, "");
                    SetReportField("", countText, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
                }
                summary = "";
            }
            else if (mode == "")
            {
                x534642ca8b136546 = PI * xad9c4dddff4ea824;
                x04270a292e3f5cae = xacf0b5d6a560bfac / (x534642ca8b136546 * 3.5);
                if (x04270a292e3f5cae <= 185)
                {
                    countText = "";
                    SetReportField("", countText, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
                }
                else
                {
                    countText = "";
                    SetReportField("", countText, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
                }
                summary = "";
            }
            else if (mode == "")
            {
                summary = "";
            }
            else
            {
                summary = "";
            }
            SetReportField("", string.Concat("", summary, ""));
        }
    }
}
