/*
 * Works out the dead and live loads on the scaffold and checks pole stress and slenderness,
 * writing each step to the report through SetReportField. CalculateLoads drives the chain.
 * CalculateSelfWeight fills frameWeight and boardWeight, and the railing and bracing terms are
 * added to them in totalDeadLoad. CalculateDesignLoads then combines dead and live loads into pole
 * forces and a wind moment, which CheckStrength turns into stresses. All values pass through
 * shared instance fields, so the order of calls matters. CheckSupports works on its own from
 * wallTieForce and is not called from this chain.
 */
using System;
using ProjectSetting;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        /// <summary>
        /// Each step reads fields set by the one before: totalDeadLoad needs the self weight,
        /// CalculateDesignLoads needs both totals, and CheckStrength needs the design forces, so
        /// the calls must stay in this order.
        /// </summary>
        void CalculateLoads()
        {
            CalculateSelfWeight();
            // Railing weight scales with the number of working layers; for example 1.5 × 0.17 × 2
            // gives 0.51.
            railingWeight = longitudinalSpacing * railingLoad * workingLayers;
            string loadText;
            // The three branches share one bracing term and differ only in the net: half of
            // longitudinalSpacing × stepHeight × netLoad, all of it, or none.
            if (xf044b3c6321c2fa2 == "")
            {
                // The bracing term takes the diagonal length longitudinalSpacing ×
                // (x926c5c90a6cfc9d0 − 1) over the Cos of the angle and doubles it. It divides
                // that by a term built from the Tan of the same angle, stepHeight and
                // x926c5c90a6cfc9d0, then multiplies by barWeight. The per-step sum is scaled to
                // the whole height by / stepHeight × scaffoldHeight. An x926c5c90a6cfc9d0 of 1
                // makes both the length and its divisor zero, which yields NaN, and stepHeight
                // must be non-zero.
                bracingAndNetWeight = (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) / Cos(bracingAngle / 180 * PI) * 2 / (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) * Tan(bracingAngle / 180 * PI) / stepHeight * x926c5c90a6cfc9d0) * barWeight + longitudinalSpacing * stepHeight * netLoad / 2) / stepHeight * scaffoldHeight;
                loadText = "";
            }
            else if (xf044b3c6321c2fa2 == "")
            {
                bracingAndNetWeight = (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) / Cos(bracingAngle / 180 * PI) * 2 / (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) * Tan(bracingAngle / 180 * PI) / stepHeight * x926c5c90a6cfc9d0) * barWeight + longitudinalSpacing * stepHeight * netLoad) / stepHeight * scaffoldHeight;
                loadText = "";
            }
            else
            {
                bracingAndNetWeight = longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) / Cos(bracingAngle / 180 * PI) * 2 / (longitudinalSpacing * (x926c5c90a6cfc9d0 - 1) * Tan(bracingAngle / 180 * PI) / stepHeight * x926c5c90a6cfc9d0) * barWeight / stepHeight * scaffoldHeight;
                loadText = "";
            }
            // bracingAndNetWeight has been set by whichever branch ran above, so the dead load
            // always holds exactly one of the three net variants.
            totalDeadLoad = frameWeight + boardWeight + railingWeight + bracingAndNetWeight;
            SetReportField("", string.Concat("", loadText, ""));
            // Example: 1.5 × 1.05 × 2 layers × 3 / 2 gives a live load of 4.725.
            totalLiveLoad = longitudinalSpacing * transverseSpacing * workingLayers * liveLoad / 2;
            CalculateDesignLoads();
            CheckStrength();
        }

        /// <summary>
        /// Chooses one of two self-weight formulas by x889405f11cb785e6 and writes the chosen
        /// wording to the report.
        /// </summary>
        void CalculateSelfWeight()
        {
            string weightText;
            if (x889405f11cb785e6 != "")
            {
                // Here transverseSpacing × (crossbarCount + 1) is divided in floating point.
                // Example with spacings 1.5 and 1.05, crossbarCount 2, stepHeight 1.8, barWeight
                // 0.0384 and scaffoldHeight 20: (1.5 + 1.575 + 1.8) × 0.0384 + 4 × 0.013 = 0.2392,
                // then / 1.8 × 20 ≈ 2.658.
                frameWeight = ((longitudinalSpacing + transverseSpacing * (crossbarCount + 1) / 2 + stepHeight) * barWeight + (crossbarCount + 2) * 0.013) / stepHeight * scaffoldHeight;
                // x59dfcf19eb9c3746 widens the board width in this branch only.
                boardWeight = boardLoad * longitudinalSpacing * (transverseSpacing + x59dfcf19eb9c3746) * boardLayers / 2;
                weightText = "";
            }
            else
            {
                // crossbarCount is an int, so crossbarCount / 2 truncates in both places here: a
                // count of 3 gives 1.
                frameWeight = ((longitudinalSpacing * (crossbarCount / 2 + 1) + transverseSpacing / 2 + stepHeight) * barWeight + (crossbarCount / 2 + 2) * 0.013) / stepHeight * scaffoldHeight;
                boardWeight = boardLoad * longitudinalSpacing * transverseSpacing * boardLayers / 2;
                weightText = "";
            }
            SetReportField("", string.Concat("", weightText, ""));
        }

        /// <summary>
        /// Dead load takes factor 1.2; live load takes 1.4 on its own and 1.19 when combined with
        /// wind. Example with dead 5 and live 4.725: poleAxialForce 12.615 and poleWindAxialForce
        /// about 11.623.
        /// </summary>
        void CalculateDesignLoads()
        {
            poleAxialForce = 1.2 * totalDeadLoad + 1.4 * totalLiveLoad;
            poleWindAxialForce = 1.2 * totalDeadLoad + 1.19 * totalLiveLoad;
            // The wind moment grows with the square of stepHeight: 1.19 × 0.5 × 1.5 × 1.8² / 10 ≈
            // 0.289.
            windMoment = 1.19 * windLoad * longitudinalSpacing * Pow(stepHeight, 2) / 10;
            string combinationText;
            if (x6451549640e58415)
                combinationText = "";
            else
                combinationText = "";
            SetReportField("", string.Concat("", combinationText, ""));
        }

        /// <summary>
        /// Both stresses divide the axial force by poleStabilityFactor × tubeArea, and the wind
        /// case adds windMoment / tubeModulus; poleStabilityFactor, tubeArea and tubeModulus must
        /// be non-zero.
        /// </summary>
        void CheckStrength()
        {
            poleStress = poleAxialForce / (poleStabilityFactor * tubeArea);
            poleWindStress = poleWindAxialForce / (poleStabilityFactor * tubeArea) + windMoment / tubeModulus;

            string caseText;
            if (x6451549640e58415)
                caseText = "";
            else
                caseText = "";
            SetReportField("", string.Concat("", caseText, ""));

            string firstCheck;
            // Stresses are compared with 205000 and shown divided by 1000 to two places, so 180500
            // prints as 180.5. A stress exactly at the limit takes the RtfColor.自动 branch instead
            // of RtfColor.黑色.
            if (poleStress >= 205000)
            {
                firstCheck = string.Concat("", Math.Round(poleStress / 1000, 2), "");
                SetReportField("", firstCheck, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
            }
            else
            {
                firstCheck = string.Concat("", Math.Round(poleStress / 1000, 2), "");
                SetReportField("", firstCheck, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
            }

            string secondCheck;
            if (poleWindStress >= 205000)
            {
                secondCheck = string.Concat("", Math.Round(poleWindStress / 1000, 2), "");
                SetReportField("", secondCheck, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
            }
            else
            {
                secondCheck = string.Concat("", Math.Round(poleWindStress / 1000, 2), "");
                SetReportField("", secondCheck, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
            }

            string limitText;
            // Slenderness below 210 reports a fixed text; from 210 up the rounded value is added,
            // and both cases use RtfColor.自动.
            if (poleSlenderness < 210)
                limitText = "";
            else
                limitText = string.Concat("", Math.Round(poleSlenderness, 2), "");
            SetReportField("", limitText, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
        }

        /// <summary>
        /// Which check runs depends on the string read by GetFieldString; only the first two
        /// branches compute anything, and every branch sets the summary written at the end.
        /// </summary>
        void CheckSupports()
        {
            string summary;
            string countText;
            string mode = GetFieldString("");
            if (mode == "")
            {
                // Rounds the fastener count up: 25 / 8 = 3.125 becomes 4, while 24 / 8 stays 3;
                // fastenerCapacity must be non-zero.
                if (wallTieForce % fastenerCapacity == 0)
                    wallTieFastenerCount = (int)(wallTieForce / fastenerCapacity);
                else
                    wallTieFastenerCount = (int)(wallTieForce / fastenerCapacity) + 1;
                // The unrounded ratio is stored, while the rounded count drives the colour choice
                // below.
                SetDoubleField("", wallTieForce / fastenerCapacity);
                // More than two fasteners switches the report colour to RtfColor.自动.
                if (wallTieFastenerCount > 2)
                {
                    countText = string.Concat("", wallTieFastenerCount, "");
                    SetReportField("", countText, null, RtfColor.自动, RtfColor.无背景, null, RtfType.Header1);
                }
                else
                {
                    countText = string.Concat("", wallTieFastenerCount, "");
                    SetReportField("", countText, null, RtfColor.黑色, RtfColor.无背景, null, RtfType.Header1);
                }
                summary = "";
            }
            else if (mode == "")
            {
                // The weld stress divides the force by the perimeter times 3.5; a stress of
                // exactly 185 still takes the RtfColor.黑色 branch.
                wallTiePerimeter = PI * wallTieDiameter;
                wallTieWeldStress = wallTieForce / (wallTiePerimeter * 3.5);
                if (wallTieWeldStress <= 185)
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
