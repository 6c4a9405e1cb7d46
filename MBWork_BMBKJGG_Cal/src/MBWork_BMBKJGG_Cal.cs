/*
 * Runs one complete structural check of a slab support arrangement, from inputs to report. It
 * reads the input fields and looks up material and section properties in database tables. It then
 * checks, in order, a panel, a secondary beam, a main beam, a vertical member and a staged pouring
 * sequence, writing each intermediate number and a pass or fail message into named report fields.
 * Everything happens in one method, so the order of steps is the path the data takes: the table
 * lookups feed the panel and secondary beam checks, and the secondary beam line load feeds a
 * three-span model whose largest support reaction drives the vertical member and pouring checks.
 */
using ProjectSetting;
using JYDLXLDrawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace MBWork_BMBKJGG_Cal
{
    /// <summary>
    /// Declares no fields of its own; all state lives in local variables of DoCalculate, and field
    /// access, table lookup and report output go through helpers called without qualification.
    /// </summary>
    public class MBWork_BMBKJGG_Cal:CalBaseClass
    {
        #region 覆盖基类函数

        /// <summary>
        /// Computes every report value in one pass; docType is not read in the body shown. Each
        /// check writes its message to one of two report keys, with pass results in black and
        /// failures in red, so the report template can show whichever key was filled.
        /// </summary>
        public override void DoCalculate(int docType)
        {
            double d1 = GetFieldDouble("F1");					// D1-主梁计算跨度
            double bay = GetFieldDouble("FIELD_02");
            double segmentLength = GetFieldDouble("FIELD_03");
            string beamType = GetFieldString("FIELD_04");
            string sectionType = GetFieldString("FIELD_05");
            string shapeType = GetFieldString("FIELD_06");
            // For this beam type the main beam shape input is ignored and forced to a fixed value,
            // which later steers the main beam stiffness, strength and shear branches.
            if (beamType == "OPTION_01")
            {
                shapeType = "OPTION_02";
            }
            double joistSpacing = GetFieldDouble("FIELD_07");
            double edgeLength = GetFieldDouble("FIELD_08");
            double totalLength = GetFieldDouble("FIELD_09");
            int steelId = GetFieldInt("FIELD_10");
            double formworkLoad = GetFieldDouble("FIELD_11");
            double extraWeight = GetFieldDouble("FIELD_12");
            double concreteWeight = GetFieldDouble("FIELD_13");
            double liveLoad = GetFieldDouble("FIELD_14");
            int ratioId = GetFieldInt("FIELD_15");
            int factorId = GetFieldInt("FIELD_16");
            string gradeCode = GetFieldString("FIELD_17");
            int pieceCount = GetFieldInt("FIELD_18");
            double sideA = GetFieldDouble("FIELD_19");
            // Each side length is reported scaled by 1000, while the unscaled value is kept for
            // the pouring-stage geometry near the end.
            SetDoubleField("RESULT_01", 1000 * sideA);
            double sideB = GetFieldDouble("FIELD_20");
            SetDoubleField("RESULT_02", 1000 * sideB);
            double slabThickness = GetFieldDouble("FIELD_21");
            double ratePercent = GetFieldDouble("FIELD_22");
            double memberLength = GetFieldDouble("FIELD_23");
            double allowBendStress = GetFieldDouble("FIELD_24");
            double allowShearStress = GetFieldDouble("FIELD_25");
            double rectWidth = GetFieldDouble("FIELD_26");
            double rectHeight = GetFieldDouble("FIELD_27");
            double roundDiameter = GetFieldDouble("FIELD_28");
            double timberWidth = GetFieldDouble("FIELD_29");
            double timberHeight = GetFieldDouble("FIELD_30");
            double barDiameter = GetFieldDouble("FIELD_31");
            double supportStep = GetFieldDouble("FIELD_32");
            string panelKey = GetFieldString("FIELD_33");
            string panelName = string.Empty;
            double panelThickness = GetFieldDouble("FIELD_34");

            // 执行计算
            // 面板材料
            string panelFilter = string.Format("FILTER_01" + panelKey);
            // Panel properties default to zero and stay zero when no table row matches the filter.
            // A zero modulus then makes the deflection formula divide by zero, giving an infinite
            // deflection rather than an exception.
            int panelModulus = 0;
            double panelAllowStress = 0;
            double panelAllowShear = 0;
            DataRow[] panelRows = FindFromDB("TABLE_01", panelFilter, string.Empty);
            // Only the first matching row is used, and its text cells are parsed with int.Parse
            // and double.Parse, so a non-numeric cell throws.
            if (panelRows.Length > 0)
            {
                panelName = panelRows[0]["COLUMN_01"].ToString();
                panelModulus = int.Parse(panelRows[0]["COLUMN_02"].ToString());
                panelAllowStress = double.Parse(panelRows[0]["COLUMN_03"].ToString());
                panelAllowShear = double.Parse(panelRows[0]["COLUMN_04"].ToString());
            }
            SetReportField("RESULT_03", panelName);
            SetDoubleField("RESULT_04", panelModulus);
            SetDoubleField("RESULT_05", panelAllowStress);
            SetDoubleField("RESULT_06", panelAllowShear);

            // 次梁材料
            string joistKey = GetFieldString("FIELD_35");
            // Secondary beam properties come from a two-stage lookup. The first table gives the
            // name plus two key columns, and those keys select the row in a second table that
            // holds the span length and the allowable stresses. If either stage finds nothing, the
            // values stay zero or empty.
            string joistName = string.Empty;
            string joistFilter = string.Format("FILTER_02" + joistKey);
            int joistLength = 0;
            double joistAllowStress = 0;
            double joistAllowShear = 0;
            DataRow[] joistRows = FindFromDB("TABLE_02", joistFilter, string.Empty);
            if (joistRows.Length > 0)
            {
                joistName = joistRows[0]["COLUMN_05"].ToString();
                // The filter pattern is filled from two columns of the first-stage row, so the
                // second lookup cannot run before the first one succeeds.
                string joistSpecFilter = string.Format("FILTER_03", joistRows[0]["COLUMN_06"].ToString(), joistRows[0]["COLUMN_07"].ToString());
                DataRow[] joistSpecRows = FindFromDB("TABLE_03", joistSpecFilter, string.Empty);
                if (joistSpecRows.Length > 0)
                {
                    joistLength = int.Parse(joistSpecRows[0]["COLUMN_08"].ToString());
                    joistAllowStress = double.Parse(joistSpecRows[0]["COLUMN_09"].ToString());
                    joistAllowShear = double.Parse(joistSpecRows[0]["COLUMN_10"].ToString());
                }
            }
            SetReportField("RESULT_07", joistName);
            SetDoubleField("RESULT_08", joistLength);
            SetDoubleField("RESULT_09", joistAllowStress);
            SetDoubleField("RESULT_10", joistAllowShear);

            // 钢管截面
            string steelFilter = "FILTER_04" + steelId;
            DataRow[] steelRows = FindFromDB("TABLE_04", steelFilter, string.Empty);
            // Tube section properties keep their zero defaults unless the row selected by the
            // steel id exists. The modulus is multiplied by 1000 when read, the unit weight
            // divided by 100, and the radius obtained by halving the diameter column.
            double steelModulus = 0;
            double steelInertia = 0;
            double steelArea = 0;
            double steelUnitWeight = 0;
            double tubeWall = 0;
            double tubeRadius = 0;
            double gyrationRadius = 0;
            if (steelRows.Length > 0)
            {
                steelModulus = double.Parse(steelRows[0]["COLUMN_11"].ToString()) * 1000;
                steelInertia = double.Parse(steelRows[0]["COLUMN_12"].ToString());
                gyrationRadius = double.Parse(steelRows[0]["COLUMN_13"].ToString());
                steelArea = double.Parse(steelRows[0]["COLUMN_14"].ToString());
                steelUnitWeight = double.Parse(steelRows[0]["COLUMN_15"].ToString()) / 100;
                tubeRadius = double.Parse(steelRows[0]["COLUMN_16"].ToString()) / 2;
                tubeWall = double.Parse(steelRows[0]["COLUMN_17"].ToString());
            }
            SetDoubleField("RESULT_11", steelModulus);
            SetDoubleField("RESULT_12", steelInertia);
            SetDoubleField("RESULT_13", steelArea);
            SetDoubleField("RESULT_14", 3, steelUnitWeight);
            SetDoubleField("RESULT_15", tubeWall);
            SetDoubleField("RESULT_16", tubeRadius);

            // A strength factor is looked up by its id; it is reused both in the pouring-stage
            // strength ratio and in the report.
            string factorFilter = "FILTER_05" + factorId;
            DataRow[] factorRows = FindFromDB("TABLE_05", factorFilter, string.Empty);
            double strengthFactor = 0;
            if (factorRows.Length > 0)
            {
                strengthFactor = double.Parse(factorRows[0]["COLUMN_18"].ToString());
            }
            SetDoubleField("RESULT_17", strengthFactor);

            // The ratio value found here is used only in the required-factor formula of the
            // pouring stage loop.
            string ratioFilter = "FILTER_06" + ratioId;
            DataRow[] ratioRows = FindFromDB("TABLE_06", ratioFilter, string.Empty);
            double ratioValue = 0;
            if (ratioRows.Length > 0)
            {
                ratioValue = double.Parse(ratioRows[0]["COLUMN_19"].ToString());
            }
            SetDoubleField("RESULT_18", ratioValue);

            string edgeText = string.Empty;
            // The edge text is only filled for one beam type; other types report an empty string.
            if (beamType == "OPTION_03")
            {
                edgeText = "TEXT_01" + edgeLength;
            }
            SetReportField("RESULT_19", edgeText);

            string materialText = string.Empty;
            double beamAllowStress = 0;
            double beamAllowShear = 0;
            // Two section types take their allowable bending and shear stresses from the secondary
            // beam table, and every other type uses the stresses typed in as inputs. The secondary
            // beam checks further down compare against these values.
            if (sectionType == "OPTION_04" || sectionType == "OPTION_05")
            {
                materialText = "TEXT_02";
                beamAllowStress = joistAllowStress;
                beamAllowShear = joistAllowShear;
            }
            else
            {
                materialText = "TEXT_03";
                beamAllowStress = allowBendStress;
                beamAllowShear = allowShearStress;
            }
            SetReportField("RESULT_20", "TEXT_04" + materialText + "TEXT_05");

            // 面板验算
            double panelSectionModulus = d1 * 1000 * Pow(panelThickness, 2) / 6;
            // The panel is checked as a strip whose width is the main span d1 in mm, so its
            // section modulus is b·t²/6. For example, d1 = 0.9 and a thickness of 15 give
            // 900·225/6 = 33750.
            double spanMm = d1 * 1000;
            SetDoubleField("RESULT_21", spanMm);
            // Dead load per strip is the sum of the two unit weights times strip width times slab
            // thickness, with the thickness first converted by dividing by 1000.
            double panelDeadLoad = (concreteWeight + extraWeight) * d1 * slabThickness / 1000;
            double thicknessM = slabThickness / 1000;
            SetDoubleField("RESULT_22", thicknessM);
            double panelFormLoad = formworkLoad * d1;
            double panelLiveLoad = liveLoad * d1;
            // Design load uses factors of 1.2 on the permanent parts and 1.4 on the live part; the
            // deflection check further down uses only the unfactored permanent load.
            double panelDesignLoad = 1.2 * (panelDeadLoad + panelFormLoad) + 1.4 * panelLiveLoad;
            // Moment uses the 0.1·q·l² coefficient with the secondary beam spacing as the span
            // between supports.
            double panelMoment = 0.1 * panelDesignLoad * Pow(joistSpacing, 2);
            SetDoubleField("RESULT_23", panelSectionModulus);
            SetDoubleField("RESULT_24", panelDeadLoad);
            SetDoubleField("RESULT_25", panelFormLoad);
            SetDoubleField("RESULT_26", panelLiveLoad);
            SetDoubleField("RESULT_27", panelDesignLoad);
            SetDoubleField("RESULT_28", panelMoment);
            double panelStress = panelMoment / panelSectionModulus;
            // The value returned by SetDoubleField is what the message text quotes, while the
            // comparison below uses the unrounded stress.
            double panelStressShown = SetDoubleField("RESULT_29", panelStress);
            SetDoubleField("RESULT_30", panelStressShown);
            string panelStressText = string.Empty;
            // The test is strict, so a stress exactly equal to the allowable value takes the
            // failure branch. The same holds for every check in this method.
            if (panelStress < panelAllowStress)
            {
                panelStressText = "TEXT_06" + panelStressShown + "TEXT_07" + panelAllowStress + "TEXT_08";
                SetReportField("RESULT_31", panelStressText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                panelStressText = "TEXT_09" + panelStressShown + "TEXT_10" + panelAllowStress + "TEXT_11";
                SetReportField("RESULT_32", panelStressText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }

            double panelDeflectionLoad = panelDeadLoad + panelFormLoad;
            // Moment of inertia of the same strip is b·t³/12, which pairs with the section modulus
            // above.
            double panelInertia = d1 * 1000 * Pow(panelThickness, 3) / 12;
            SetDoubleField("RESULT_33", panelDeflectionLoad);
            SetDoubleField("RESULT_34", panelInertia);
            // Deflection uses the 0.677·q·l⁴/(100·E·I) coefficient on the unfactored load, and the
            // limit below is the spacing divided by 250. For example, a spacing of 300 gives a
            // limit of 1.2.
            double panelDeflection = 0.677 * panelDeflectionLoad * Pow(joistSpacing, 4) / (100 * panelModulus * panelInertia);
            double panelDeflectionLimit = joistSpacing / 250;
            double panelDeflectionShown = SetDoubleField("RESULT_35", panelDeflection);
            SetDoubleField("RESULT_36", panelDeflectionShown);
            double panelLimitShown = SetDoubleField("RESULT_37", panelDeflectionLimit);
            SetDoubleField("RESULT_38", panelLimitShown);
            string panelDeflectionText = string.Empty;
            if (panelDeflection < panelDeflectionLimit)
            {
                panelDeflectionText = "TEXT_12" + panelDeflectionShown + "TEXT_13" + panelLimitShown + "TEXT_14";
                SetReportField("RESULT_39", panelDeflectionText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                panelDeflectionText = "TEXT_15" + panelDeflectionShown + "TEXT_16" + panelLimitShown + "TEXT_17";
                SetReportField("RESULT_40", panelDeflectionText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }

            // 次梁验算
            string joistSectionName = string.Empty;
            // The secondary beam section name, stiffness and shear stress are filled by whichever
            // of the three section-type branches below matches. If none matches, they stay zero,
            // and the bending and deflection divisions later produce infinity or NaN.
            string joistShapeName = string.Empty;
            double joistSectionModulus = 0;
            double joistInertia = 0;
            double unitArea = 0;
            double unitInertia = 0;
            double joistShearStress = 0;
            // The secondary beam loads are the same load components multiplied by the tributary
            // width, which is the spacing divided by 1000, instead of the main span.
            double joistDeadLoad = (concreteWeight + extraWeight) * joistSpacing / 1000 * slabThickness / 1000;
            double spacingM = joistSpacing / 1000;
            SetDoubleField("RESULT_41", spacingM);
            double joistFormLoad = formworkLoad * joistSpacing / 1000;
            double joistLiveLoad = liveLoad * joistSpacing / 1000;
            double joistDesignLoad = 1.2 * (joistDeadLoad + joistFormLoad) + 1.4 * joistLiveLoad;
            // The end reaction of a simply supported span is q·d1/2. It is reported both as
            // computed and multiplied by 1000, and the 1000-times value is what the shear formulas
            // use.
            double joistReaction = joistDesignLoad * d1 / 2;
            SetDoubleField("RESULT_42", joistReaction);
            double joistReactionN = joistReaction * 1000;
            SetDoubleField("RESULT_43", joistReactionN);
            double joistSpan = 0;
            // The three section-type tests are independent ifs, not else-ifs, so only the section
            // type value decides which branch runs. unitInertia and unitArea set here are
            // overwritten before the structural model uses them.
            if (sectionType == "OPTION_06")
            {
                joistSectionName = "TEXT_18";
                joistShapeName = "TEXT_19";
                // For a rectangle, W = b·h²/6 and I = b·h³/12. The shear stress is 1.5 times the
                // average, that is 3V/(2bh).
                joistSectionModulus = rectWidth * Pow(rectHeight, 2) / 6;
                joistInertia = rectWidth * Pow(rectHeight, 3) / 12;
                unitInertia = joistInertia * joistLength;
                unitArea = rectWidth * rectHeight * joistLength;
                joistShearStress = 3 * joistReaction * 1000 / (2 * rectWidth * rectHeight);
                joistSpan = joistLength;
            }
            if (sectionType == "OPTION_07")
            {
                joistSectionName = "TEXT_20";
                joistShapeName = "TEXT_21";
                // For a solid circle, W = πd³/32 and I = πd⁴/64. The shear stress is 4V/(3A),
                // where A = π(d/2)².
                joistSectionModulus = 3.141592654 * Pow(roundDiameter, 3) / 32;
                joistInertia = 3.141592654 * Pow(roundDiameter, 4) / 64;
                unitInertia = joistInertia * joistLength;
                unitArea = 3.141592654 * Pow(roundDiameter / 2, 2) * joistLength;
                joistShearStress = 4 * joistReaction * 1000 / (3 * PI * Pow(roundDiameter / 2, 2));
                joistSpan = joistLength;
            }
            if (sectionType == "OPTION_08")
            {
                joistSectionName = "TEXT_22";
                joistShapeName = "TEXT_23";
                // The tube branch takes its properties from the steel table, scaling the inertia
                // by 10000. Its shear stress is 2V divided by the ring area π(r² − (r − t)²).
                joistSectionModulus = steelModulus;
                joistInertia = steelInertia * 10000;
                unitInertia = steelInertia * memberLength;
                unitArea = steelArea * memberLength;
                joistShearStress = 2 * joistReaction * 1000 / (PI * Pow(tubeRadius, 2) - PI * Pow(tubeRadius - tubeWall, 2));
                joistSpan = memberLength;
            }
            SetDoubleField("RESULT_44", joistSpan);
            SetDoubleField("RESULT_45", joistSectionModulus);
            SetDoubleField("RESULT_46", joistInertia);
            double joistShearShown = SetDoubleField("RESULT_47", joistShearStress);
            SetReportField("RESULT_48", "TEXT_24" + joistShapeName + "TEXT_25");
            SetReportField("RESULT_49", "TEXT_26" + joistSectionName + "TEXT_27");

            // The secondary beam is treated as simply supported over d1: M = q·d1²/8. The line
            // load q·d1 is the point load applied at each secondary beam position in the main beam
            // model.
            double joistMoment = joistDesignLoad * Pow(d1, 2) / 8;
            double joistLineLoad = joistDesignLoad * d1;
            // The moment is multiplied by 1e6 before dividing by the section modulus, the same
            // scaling used for the main beam stress later.
            double joistBendStress = joistMoment * 1e6 / joistSectionModulus;
            SetDoubleField("RESULT_50", joistDeadLoad);
            SetDoubleField("RESULT_51", joistFormLoad);
            SetDoubleField("RESULT_52", joistLiveLoad);
            SetDoubleField("RESULT_53", joistDesignLoad);
            SetDoubleField("RESULT_54", 1000 * joistDesignLoad);
            SetDoubleField("RESULT_55", joistMoment);
            double joistMomentNmm = joistMoment * 1e6;
            SetDoubleField("RESULT_56", joistMomentNmm);
            SetDoubleField("RESULT_57", joistLineLoad);
            double joistStressShown = SetDoubleField("RESULT_58", joistBendStress);
            SetDoubleField("RESULT_59", joistStressShown);
            string joistStressText = string.Empty;
            if (joistBendStress < beamAllowStress)
            {
                joistStressText = "TEXT_28" + joistStressShown + "TEXT_29" + beamAllowStress + "TEXT_30";
                SetReportField("RESULT_60", joistStressText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                joistStressText = "TEXT_31" + joistStressShown + "TEXT_32" + beamAllowStress + "TEXT_33";
                SetReportField("RESULT_61", joistStressText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }
            string joistShearText = string.Empty;
            if (joistShearStress < beamAllowShear)
            {
                joistShearText = "TEXT_34" + joistShearShown + "TEXT_35" + beamAllowShear + "TEXT_36";
                SetReportField("RESULT_62", joistShearText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                joistShearText = "TEXT_37" + joistShearShown + "TEXT_38" + beamAllowShear + "TEXT_39";
                SetReportField("RESULT_63", joistShearText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }

            // Simply supported deflection 5·q·L⁴/(384·E·I) with L = d1·1000. Here the divisor
            // holds joistInertia times joistSpan, and the limit is the span in mm divided by 250.
            double joistDeflection = 5 * joistDesignLoad * Pow(d1 * 1000, 4) / (384 * joistInertia * joistSpan);
            double joistDeflectionLimit = d1 * 1000 / 250;
            double joistDeflectionShown = SetDoubleField("RESULT_64", joistDeflection);
            double joistLimitShown = SetDoubleField("RESULT_65", joistDeflectionLimit);
            string joistDeflectionText = string.Empty;
            if (joistDeflection < joistDeflectionLimit)
            {
                joistDeflectionText = "TEXT_40" + joistDeflectionShown + "TEXT_41" + joistLimitShown + "TEXT_42";
                SetReportField("RESULT_66", joistDeflectionText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                joistDeflectionText = "TEXT_43" + joistDeflectionShown + "TEXT_44" + joistLimitShown + "TEXT_45";
                SetReportField("RESULT_67", joistDeflectionText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }

            // 主梁计算模型
            if (beamType != "OPTION_09")
            {
                // The stiffness and area passed to the main beam model are recomputed here. Every
                // beam type except one uses the tube properties, and the remaining type chooses by
                // shape, with the last shape branch also using the tube.
                unitInertia = steelInertia * 10000 * memberLength / 1e9;
                unitArea = steelArea * 100 * memberLength / 1000;
            }
            else
            {
                if (shapeType == "OPTION_10")
                {
                    unitInertia = joistInertia * joistLength / 1e9;
                    unitArea = rectWidth * rectHeight * joistLength / 1000;
                }
                if (shapeType == "OPTION_11")
                {
                    unitInertia = joistInertia * joistLength / 1e9;
                    unitArea = 3.141592654 * Pow(roundDiameter / 2, 2) * joistLength / 1000;
                }
                if (shapeType == "OPTION_12")
                {
                    unitInertia = steelInertia * 10000 * memberLength / 1e9;
                    unitArea = steelArea * 100 * memberLength / 1000;
                }
            }

            // The model must be built in this order: begin, add supports, add units by support
            // index, add loads, then compute. The renders and the reaction and maximum values read
            // below are only taken after EndInitAndDoCal.
            LXL.BeginInit();
            LXL.Add可动铰支座1(new PointF(0f, 0f), 0f);
            LXL.Add可动铰支座1(new PointF((float)bay, 0f), 0f);
            LXL.Add可动铰支座1(new PointF((float)bay * 2f, 0f), 0f);
            LXL.Add可动铰支座1(new PointF((float)bay * 3f, 0f), 0f);
            // The three units join supports 0–1, 1–2 and 2–3, giving three equal spans of length
            // bay.
            LXL.AddUnit(0, 1, unitArea, unitInertia);
            LXL.AddUnit(1, 2, unitArea, unitInertia);
            LXL.AddUnit(2, 3, unitArea, unitInertia);
            // Secondary beam point loads are placed every spacing/1000 along the full length
            // 3·bay, starting at 0. Each load has magnitude joistLineLoad and is passed with a
            // negative sign and the Down direction.
            for (double loadPos = 0; loadPos <= 3 * bay; loadPos += joistSpacing / 1000)
            {
                // The unit index is the truncated quotient of position over bay. For example, with
                // bay 0.9, position 1.2 gives index 1 and a local offset of 0.3. A position of
                // exactly 3·bay gives index 3, which has no unit, so that load is put at the end
                // of unit 2 instead.
                int spanIndex = (int)(loadPos / bay);
                if (spanIndex == 3)
                {
                    LXL.AddUnitJZLoad(2, bay, -joistLineLoad, LoadDirectEnum.Down);
                }
                else
                {
                    LXL.AddUnitJZLoad(spanIndex, loadPos - spanIndex * bay, -joistLineLoad, LoadDirectEnum.Down);
                }
            }
            // The rectangle passed here is the drawing area for the computed model.
            LXL.EndInitAndDoCal(new RectangleF(0f, 0f, 500f, 100f));

            // Four diagrams are rendered into new bitmaps and each is attached to its own picture
            // field. The first bitmap is taller than the other three.
            Bitmap diagram = new Bitmap(500, 150);
            LXL.Render(RendTypeEnum.ASDM, diagram);
            SetReportField("RESULT_68", string.Empty, null, RtfColor.White, RtfColor.White, diagram, RtfType.EnumPICTURE);
            diagram = new Bitmap(500, 125);
            LXL.Render(RendTypeEnum.M, diagram);
            SetReportField("RESULT_69", string.Empty, null, RtfColor.White, RtfColor.White, diagram, RtfType.EnumPICTURE);
            diagram = new Bitmap(500, 125);
            LXL.Render(RendTypeEnum.Q, diagram);
            SetReportField("RESULT_70", string.Empty, null, RtfColor.White, RtfColor.White, diagram, RtfType.EnumPICTURE);
            diagram = new Bitmap(500, 125);
            LXL.Render(RendTypeEnum.WY, diagram);
            SetReportField("RESULT_71", string.Empty, null, RtfColor.White, RtfColor.White, diagram, RtfType.EnumPICTURE);

            // SiteFL is sorted in place so that its last element is the largest support reaction.
            // That value drives the support count, the vertical member load and the pouring
            // stages.
            Array.Sort(LXL.SiteFL);
            double maxReaction = LXL.SiteFL[LXL.SiteFL.Length - 1];
            double maxMoment = LXL.MaxWJ;
            // The maximum deflection is multiplied by 1000 before it is compared with the
            // millimetre-scale limits below.
            double maxDeflection = LXL.MaxWY * 1000;
            double maxShear = LXL.MaxJJ;
            SetDoubleField("T_ZLResult", maxMoment);

            double momentNmm = maxMoment * 1000;
            SetDoubleField("RESULT_72", momentNmm);
            double deflectionShown = SetDoubleField("RESULT_73", 4, maxDeflection);
            SetDoubleField("RESULT_74", maxShear);
            double shearN = maxShear * 1000;
            SetDoubleField("RESULT_75", shearN);
            SetDoubleField("RESULT_76", maxReaction);

            // 主梁强度验算
            double beamStressAllow;
            double beamSectionModulus;
            // Only when the beam type and shape match does the main beam use the secondary beam
            // allowable stress with a timber or round section modulus. In that case the timber
            // formula runs for one shape value and the round-bar formula for any other. All other
            // combinations use the tube section modulus and the input bending stress.
            if (beamType == "OPTION_13" && (shapeType == "OPTION_14" || shapeType == "OPTION_15"))
            {
                beamStressAllow = joistAllowStress;
                if (shapeType == "OPTION_16")
                {
                    beamSectionModulus = timberWidth * Pow(timberHeight, 2) / 6;
                }
                else
                {
                    beamSectionModulus = PI * Pow(barDiameter, 3) / 32;
                }
            }
            else
            {
                beamStressAllow = allowBendStress;
                beamSectionModulus = steelModulus;
            }
            // Stress is the model's maximum moment times 1e6 over the chosen section modulus,
            // matching the scaling of the secondary beam check.
            double beamBendStress = maxMoment * 1e6 / beamSectionModulus;
            SetDoubleField("RESULT_77", beamStressAllow);
            SetDoubleField("RESULT_78", beamSectionModulus);
            double beamStressShown = SetDoubleField("RESULT_79", beamBendStress);
            string beamStressText = string.Empty;
            if (beamBendStress < beamStressAllow)
            {
                beamStressText = "TEXT_46" + shapeType + "TEXT_47" + beamStressShown + "TEXT_48" + shapeType + "TEXT_49";
                SetReportField("RESULT_80", beamStressText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                beamStressText = "TEXT_50" + shapeType + "TEXT_51" + beamStressShown + "TEXT_52" + shapeType + "TEXT_53";
                SetReportField("RESULT_81", beamStressText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }

            // 主梁抗剪验算
            string shearFormulaText = string.Empty;
            string beamShearText = string.Empty;
            double beamShearStress;
            // For one beam type the shear formula follows the shape: 1.5 times the average for a
            // rectangle, 4/3 times the average for a circle, and 2V/A for a tube. Every other beam
            // type uses the tube formula. shearN is the model's maximum shear times 1000.
            if (beamType == "OPTION_17")
            {
                if (shapeType == "OPTION_18")
                {
                    beamShearStress = 3 * shearN / (2 * timberWidth * timberHeight);
                    shearFormulaText = "TEXT_54";
                }
                else if (shapeType == "OPTION_19")
                {
                    beamShearStress = 4 * shearN / (3 * PI * Pow(barDiameter / 2, 2));
                    shearFormulaText = "TEXT_55";
                }
                else
                {
                    beamShearStress = 2 * shearN / (PI * Pow(tubeRadius, 2) - PI * Pow(tubeRadius - tubeWall, 2));
                    shearFormulaText = "TEXT_56";
                }
            }
            else
            {
                beamShearStress = 2 * shearN / (PI * Pow(tubeRadius, 2) - PI * Pow(tubeRadius - tubeWall, 2));
                shearFormulaText = "TEXT_57";
            }
            SetReportField("RESULT_82", "TEXT_58" + shearFormulaText + "TEXT_59");
            double beamShearShown = SetDoubleField("RESULT_83", beamShearStress);
            // The main beam shear limit is the fixed number 125, not a value looked up earlier.
            if (beamShearStress < 125)
            {
                beamShearText = "TEXT_60" + shapeType + "TEXT_61" + beamShearShown + "TEXT_62" + shapeType + "TEXT_63";
                SetReportField("RESULT_84", beamShearText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                beamShearText = "TEXT_64" + shapeType + "TEXT_65" + beamShearShown + "TEXT_66" + shapeType + "TEXT_67";
                SetReportField("RESULT_85", beamShearText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }

            // 主梁挠度验算
            double deflectionLimit = bay * 1000 / 150;
            // Deflection fails if it reaches either bay·1000/150 or 10, whichever is smaller. For
            // example, a bay of 0.9 gives a limit of 6, so 10 never governs there, while a bay of
            // 1.8 gives 12 and the fixed 10 governs.
            double bayMm = bay * 1000;
            SetDoubleField("RESULT_86", bayMm);
            double limitShown = SetDoubleField("RESULT_87", deflectionLimit);
            string deflectionText = string.Empty;
            if (maxDeflection >= deflectionLimit || maxDeflection >= 10)
            {
                deflectionText = "TEXT_68" + shapeType + "TEXT_69" + deflectionShown + "TEXT_70" + shapeType + "TEXT_71" + limitShown + "TEXT_72";
                SetReportField("RESULT_88", deflectionText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                deflectionText = "TEXT_73" + shapeType + "TEXT_74" + deflectionShown + "TEXT_75" + shapeType + "TEXT_76" + limitShown + "TEXT_77";
                SetReportField("RESULT_89", deflectionText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }

            // 支撑
            string supportLabel = string.Empty;
            string noteA = string.Empty;
            string noteB = string.Empty;
            string noteC = string.Empty;
            int extraSupport;
            string supportText;
            // One beam type has no extra support and leaves the labels empty. All other types add
            // one support (extraSupport = 1), which also enters the joint count and the
            // self-weight below.
            if (beamType == "OPTION_20")
            {
                extraSupport = 0;
                supportText = "";
                noteA = "TEXT_78";
                noteB = "TEXT_79";
                noteC = "TEXT_80";
                supportLabel = "";
            }
            else
            {
                noteA = "TEXT_81";
                noteB = "TEXT_82";
                noteC = "TEXT_83";
                extraSupport = 1;
                supportText = "TEXT_84";
                // The support ratio is the largest reaction over the support step, plus 1.
                // Math.Round defaults to banker's rounding, so 12/8 + 1 = 2.5 rounds to 2 and
                // gives no warning, while 2.6 rounds to 3 and shows the red warning.
                double supportRatio = maxReaction / supportStep + 1;
                SetDoubleField("RESULT_90", 0, supportRatio);
                string supportWarning = string.Empty;
                if (Math.Round(supportRatio, 0) > 2)
                {
                    supportWarning = "TEXT_85";
                    SetReportField("RESULT_91", supportWarning, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
                }
                else
                {
                    SetReportField("RESULT_92", supportWarning, null, RtfColor.White, RtfColor.White, null, RtfType.EnumTEXT);
                }
                supportLabel = "TEXT_86";
            }
            SetReportField("RESULT_93", noteA);
            SetReportField("RESULT_94", noteB);
            SetReportField("RESULT_95", noteC);
            SetReportField("RESULT_96", supportLabel);
            SetReportField("RESULT_97", extraSupport);
            SetReportField("RESULT_98", supportText);

            // The joint count is the whole number of segments in the total length. For example,
            // 10/1.5 = 6.67 gives 6, so the total is 12 plus the extra support. Because the
            // quotient is not whole, the extra joint below is 1.
            double jointCount = (int)(totalLength / segmentLength);
            double jointTotal = jointCount * 2 + extraSupport;
            SetDoubleField("RESULT_99", jointTotal);
            double extraJoint;
            // The 1e-05 tolerance decides whether the length divides evenly into segments. Only
            // then is no extra joint added.
            if (Math.Abs(totalLength / segmentLength - jointCount) < 1e-05)
            {
                extraJoint = 0;
            }
            else
            {
                extraJoint = 1;
            }
            SetDoubleField("RESULT_100", extraJoint);
            // Self weight is the steel unit weight times the total length plus (d1/2 + bay/2) for
            // each joint. A constant 0.0135 is added per joint pair and per extra support. For
            // example, with length 10, segment 1.5, d1 = bay = 0.9, this gives (10 + 0.9·7)·w +
            // 12·0.0135 + extraSupport·0.0135.
            double beamSelfWeight = (totalLength + (d1 / 2 + bay / 2) * ((int)(totalLength / segmentLength) + extraJoint)) * steelUnitWeight + (int)(totalLength / segmentLength) * 2 * 0.0135 + extraSupport * 0.0135;
            // The member load is the largest model reaction plus 1.2 times the self weight, and
            // feeds both the stability check and the pouring stages.
            double totalReaction = maxReaction + 1.2 * beamSelfWeight;
            SetDoubleField("RESULT_101", beamSelfWeight);
            SetDoubleField("RESULT_102", totalReaction);
            double segmentMm = segmentLength * 1000;
            SetDoubleField("RESULT_103", segmentMm);
            double edgeMm = edgeLength * 1000;
            SetDoubleField("RESULT_104", edgeMm);

            // 立杆稳定性验算
            double effectiveLength = 0;
            string effectiveText = string.Empty;
            // The effective length is segment·1000, plus two edge lengths times 1000 for one beam
            // type. For example, a segment of 1.5 and an edge of 0.2 give 1500 + 400 = 1900.
            if (beamType == "OPTION_21")
            {
                effectiveLength = 1000 * segmentLength + 2000 * edgeLength;
                effectiveText = "TEXT_87" + segmentMm + "TEXT_88" + edgeMm + "TEXT_89" + effectiveLength + "TEXT_90";
            }
            else
            {
                effectiveLength = 1000 * segmentLength;
                effectiveText = "TEXT_91" + effectiveLength + "TEXT_92";
            }
            SetDoubleField("RESULT_105", effectiveLength);
            SetReportField("RESULT_106", effectiveText);
            // Slenderness is the effective length over the gyration radius times 10. For example,
            // 1900/(1.58·10) gives about 120.
            double slenderness = effectiveLength / (gyrationRadius * 10);
            double gyrationMm = gyrationRadius * 10;
            SetDoubleField("RESULT_107", gyrationMm);
            SetDoubleField("RESULT_108", 0, slenderness);
            string stabilityText = string.Empty;
            double stabilityFactor = 0;
            // The test rounds the slenderness, but the table key truncates it with an int cast, so
            // 120.3 looks up 120. If no row matches, the stability factor stays 0 and the stress
            // below becomes infinite.
            if (Math.Round(slenderness, 0) < 250)
            {
                stabilityText = "TEXT_93";
                string stabilityFilter = "FILTER_07" + (int)slenderness;
                DataRow[] stabilityRows = FindFromDB("TABLE_07", stabilityFilter, string.Empty);
                if (stabilityRows.Length > 0)
                {
                    stabilityFactor = double.Parse(stabilityRows[0]["COLUMN_20"].ToString());
                }
            }
            else
            {
                // At a rounded slenderness of 250 or more, the factor comes from 7320/λ² instead
                // of the table. For example, λ = 250 gives about 0.117.
                stabilityFactor = 7320 / Pow(slenderness, 2);
                stabilityText = "TEXT_94";
            }
            SetReportField("RESULT_109", stabilityFactor);
            SetReportField("RESULT_110", "TEXT_95" + stabilityText + "TEXT_96");
            // The vertical member stress is the load times 1000 over the stability factor times
            // the area times 100. It is compared with the fixed limit of 205 below.
            double columnStress = totalReaction * 1000 / (stabilityFactor * steelArea * 100);
            double reactionN = totalReaction * 1000;
            SetDoubleField("RESULT_111", reactionN);
            double areaMm = steelArea * 100;
            SetDoubleField("RESULT_112", areaMm);
            double columnStressShown = SetDoubleField("RESULT_113", columnStress);
            string columnStressText = string.Empty;
            if (columnStress < 205)
            {
                columnStressText = "TEXT_97" + columnStressShown + "TEXT_98";
                SetReportField("RESULT_114", columnStressText, null, RtfColor.Black, RtfColor.White, null, RtfType.EnumTEXT);
            }
            else
            {
                columnStressText = "TEXT_99" + columnStressShown + "TEXT_100";
                SetReportField("RESULT_115", columnStressText, null, RtfColor.Red, RtfColor.White, null, RtfType.EnumTEXT);
            }
            // The rate percentage is reported as a fraction with four decimals, and the pouring
            // loop reuses the same division by 100.
            SetDoubleField("RESULT_116", 4, ratePercent / 100);

            // 浇筑分层
            string sideText = string.Empty;
            double longSide = 0;
            // The longer side is reported both as entered and times 1000. The pouring loop
            // multiplies loads and demands by it.
            if (sideA < sideB)
            {
                longSide = sideB;
                sideText = "TEXT_101" + sideB;
            }
            else
            {
                longSide = sideA;
                sideText = "TEXT_102" + sideA;
            }
            SetReportField("RESULT_117", sideText);
            SetDoubleField("RESULT_118", longSide);
            SetDoubleField("RESULT_119", 1000 * longSide);
            // The slab thickness is reduced by a fixed 20 before it is converted to metres and
            // used in the layer demand formula.
            double netThickness = slabThickness - 20;
            double netThicknessM = SetDoubleField("RESULT_120", netThickness / 1000);
            int doubleCount = 2 * pieceCount;
            int tripleCount = 3 * pieceCount;
            SetDoubleField("RESULT_121", netThickness);
            SetReportField("RESULT_122", doubleCount);
            SetReportField("RESULT_123", tripleCount);
            int layerStep = 8;
            double sideRatio = 0;
            double shortSide = 0;
            // The side ratio is always the shorter side over the longer, so it lies in (0, 1] for
            // positive sides. Equal sides take the else branch and give 1.
            if (sideA > sideB)
            {
                shortSide = sideB;
                sideRatio = sideB / sideA;
            }
            else
            {
                shortSide = sideA;
                sideRatio = sideA / sideB;
            }
            SetDoubleField("RESULT_124", shortSide);

            // The table value nearest to the side ratio is chosen; on ties the first row read
            // wins, because the comparison is strict. An empty table leaves the factor at 0, so
            // every layer capacity becomes 0.
            DataRow[] ratioTableRows = FindFromDB("TABLE_08", string.Empty, string.Empty);
            double bestRatioDiff = double.MaxValue;
            double sideFactor = 0;
            foreach (DataRow row in ratioTableRows)
            {
                double candidate = double.Parse(row["COLUMN_21"].ToString());
                if (bestRatioDiff > Math.Abs(candidate - sideRatio))
                {
                    sideFactor = candidate;
                    bestRatioDiff = Math.Abs(candidate - sideRatio);
                }
            }
            SetDoubleField("RESULT_125", sideFactor);

            DataRow[] gradeRows = FindFromDB("TABLE_09", string.Empty, string.Empty);
            double bestGradeDiff = double.MaxValue;
            double gradeValue = 0;
            double gradeStrength = 0;
            // The layer state starts at depth 8 and count 2. Each pass records the current values,
            // then advances the depth to 8 times the new index (16, 24, …) and raises the count by
            // one.
            int layerIndex = 1;
            int layerCount = 2;
            int layerDepth = 8;
            int pourCount = 0;
            double layerLoad = 0;
            double layerLineLoad = 0;
            double layerCapacity = 0;
            double strengthPercent = 0;
            double strengthRatio = 0;
            double requiredFactor = 0;
            DataRow[] factorTableRows = FindFromDB("TABLE_10", string.Empty, string.Empty);
            double bestFactorDiff = double.MaxValue;
            double factorValue = 1;
            double layerDemand = 0;
            double totalDemand = 0;
            string layerLabel = string.Empty;
            List<int> layerCounts = new List<int>();
            List<int> pourCounts = new List<int>();
            List<int> layerDepths = new List<int>();
            List<double> layerLoads = new List<double>();
            List<double> layerLineLoads = new List<double>();
            List<double> layerCapacities = new List<double>();
            List<double> layerDemands = new List<double>();
            List<double> strengthRatios = new List<double>();
            List<double> strengthPercents = new List<double>();
            List<double> gradeStrengths = new List<double>();
            List<double> factorValues = new List<double>();
            List<double> requiredFactors = new List<double>();
            List<string> layerLabels = new List<string>();
            List<double> totalDemands = new List<double>();
            List<string> layerChecks = new List<string>();
            List<string> layerNotes = new List<string>();
            // At most nine stages are computed. The loop stops at the first pass whose previous
            // cumulative demand exceeded that pass's capacity, so the failing stage is still
            // recorded. On the first pass both are 0, so it always runs.
            for (int step = 0; step < 9; step++)
            {
                if (totalDemand > layerCapacity)
                {
                    break;
                }
                layerCounts.Add(layerCount);
                layerDepths.Add(layerDepth);
                pourCount = layerCount - 1;
                pourCounts.Add(pourCount);
                // The stage load is the layer count times the member load per d1·bay area, minus
                // 1.4 times the live panel load for each layer already poured.
                layerLoad = layerCount * (totalReaction / d1 / bay) - 1.4 * pourCount * panelLiveLoad;
                layerLoads.Add(layerLoad);
                layerLineLoad = longSide * layerLoad;
                layerLineLoads.Add(layerLineLoad);
                // The capacity is the nearest side factor times the line load times the short side
                // squared. It is compared with the cumulative demand at the end of the same pass.
                layerCapacity = sideFactor * layerLineLoad * Pow(shortSide, 2);
                layerCapacities.Add(layerCapacity);
                // strengthFactor cancels in this expression, so the percentage is
                // log10(depth)/log10(28)·100. For example, depth 8 gives 0.903/1.447·100 ≈ 62.4.
                // The ratio on the next line keeps the factor and equals strengthFactor exactly
                // when the depth is 28.
                strengthPercent = strengthFactor * Math.Log10(layerDepth) / Log10(28) / strengthFactor * 100;
                strengthPercents.Add(strengthPercent);
                strengthRatio = strengthFactor * Math.Log10(layerDepth) / Math.Log10(28);
                // The required factor is the rate fraction times the looked-up ratio value over
                // the strength ratio. The nearest table value to it is then taken.
                requiredFactor = ratePercent / 100 * ratioValue / strengthRatio;
                requiredFactors.Add(requiredFactor);
                bestFactorDiff = double.MaxValue;
                // bestFactorDiff is reset each pass so that every stage searches the whole table.
                // An empty table leaves factorValue at its initial 1.
                foreach (DataRow row in factorTableRows)
                {
                    double candidate = double.Parse(row["COLUMN_22"].ToString());
                    if (bestFactorDiff > Math.Abs(requiredFactor - candidate))
                    {
                        factorValue = candidate;
                        bestFactorDiff = Math.Abs(requiredFactor - candidate);
                    }
                }
                factorValues.Add(factorValue);
                bestGradeDiff = double.MaxValue;
                // This takes the smallest table value strictly above the strength ratio. If none
                // exceeds it, gradeValue keeps its value from the previous pass, starting at 0.
                foreach (DataRow row in gradeRows)
                {
                    double candidate = double.Parse(row["COLUMN_23"].ToString());
                    if (candidate > strengthRatio && bestGradeDiff > Math.Abs(candidate - strengthRatio))
                    {
                        gradeValue = candidate;
                        bestGradeDiff = Math.Abs(candidate - strengthRatio);
                    }
                }
                // The grade code is checked inside the loop, just before it is parsed, so an empty
                // code throws on the first stage after the earlier report fields are already set.
                if (string.IsNullOrEmpty(gradeCode))
                {
                    throw new Exception("ERROR_01");
                }
                // The first character of the grade code is dropped and the rest is parsed as a
                // number; for example, a code like "C30" yields 30. A code whose remainder is not
                // numeric makes double.Parse throw.
                gradeStrength = strengthRatio / gradeValue * double.Parse(gradeCode.Substring(1, gradeCode.Length - 1));
                gradeStrengths.Add(gradeStrength);
                // The layer demand is the factor times the long side times the net thickness
                // squared (in metres) times the strength ratio times 1000. The demands accumulate
                // across stages in totalDemand.
                layerDemand = factorValue * longSide * Pow(netThicknessM, 2) * strengthRatio * 1000;
                strengthRatios.Add(strengthRatio);
                layerDemands.Add(layerDemand);
                layerIndex++;
                layerLabel = "TEXT_103" + layerDepth + "TEXT_104";
                // The label uses the depth before this advance, while the note uses the new depth
                // minus 8. Both therefore name the same stage depth.
                layerDepth = layerStep * layerIndex;
                layerCount++;
                int shownCount = layerCount - 1;
                int shownDepth = layerDepth - 8;
                totalDemand += layerDemand;
                totalDemands.Add(totalDemand);
                // A stage passes while the cumulative demand stays at or below its own capacity.
                // Its note quotes the stage depth and layer count.
                if (totalDemand <= layerCapacity)
                {
                    layerChecks.Add("TEXT_105");
                    layerNotes.Add("TEXT_106" + shownDepth + "TEXT_107" + shownCount + "TEXT_108");
                }
                else
                {
                    layerChecks.Add("TEXT_109");
                    layerNotes.Add("TEXT_110" + shownDepth + "TEXT_111");
                }
                layerLabels.Add(layerLabel);
            }

            // Each recorded stage becomes one report row, with keys suffixed by its zero-based
            // index. All the lists have one entry per completed pass, so they have equal lengths.
            for (int row = 0; row < layerLabels.Count; row++)
            {
                SetReportField("ROW_01_" + row, layerCounts[row]);
                SetReportField("ROW_02_" + row, pourCounts[row]);
                SetReportField("ROW_03_" + row, layerDepths[row]);
                SetDoubleField("ROW_04_" + row, layerLoads[row]);
                SetDoubleField("ROW_05_" + row, layerLineLoads[row]);
                SetDoubleField("ROW_06_" + row, layerCapacities[row]);
                SetDoubleField("ROW_07_" + row, layerDemands[row]);
                SetDoubleField("ROW_08_" + row, strengthPercents[row]);
                SetDoubleField("ROW_09_" + row, strengthRatios[row]);
                SetDoubleField("ROW_10_" + row, strengthRatios[row] * 1000);
                SetDoubleField("ROW_11_" + row, gradeStrengths[row]);
                SetDoubleField("ROW_12_" + row, requiredFactors[row]);
                SetDoubleField("ROW_13_" + row, 3, factorValues[row]);
                SetDoubleField("ROW_14_" + row, totalDemands[row]);
                SetReportField("ROW_15_" + row, layerChecks[row]);
                SetReportField("ROW_16_" + row, layerNotes[row]);
                SetReportField("ROW_17_" + row, "TEXT_112" + layerLabels[row] + "TEXT_113");
            }

            // --------------------------------------------------计算书编辑---------------------------------------------
            // 计算简图
            Bitmap beamPicture0 = LXLModel.LXLModel.常见均布载荷计算简图(LXL, joistSpacing, 3, panelDesignLoad);      //绘制计算简图
            // This diagram draws the panel load over the secondary beam spacing with three spans,
            // and reuses the LXL instance after the main beam calculation.
            SetReportField("T_PICTURE0", string.Empty, null, RtfColor.White, RtfColor.White, beamPicture0, RtfType.EnumPICTURE);
            // The second diagram draws one span of d1 in mm with the secondary beam design load.
            Bitmap beamPicture10 = LXLModel.LXLModel.常见均布载荷计算简图(LXL, d1 * 1000, 1, joistDesignLoad);      //绘制计算简图
            SetReportField("T_PICTURE10", string.Empty, null, RtfColor.White, RtfColor.White, beamPicture10, RtfType.EnumPICTURE);

            // The book is added only after every field has been written, so a throw earlier in the
            // method (such as an empty grade code) skips it.
            AddCalBook("BOOK_01");
        }


        /// <summary>
        /// Overrides only to delegate unchanged to the base implementation, passing every argument
        /// through.
        /// </summary>
        protected override bool DoLoadCalBook(string calBooName, string tag, int idx, ReportResult rptResult)
        {
            return base.DoLoadCalBook(calBooName, tag, idx, rptResult);
        }

        #endregion
    }

}
