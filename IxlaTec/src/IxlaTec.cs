/*
 * CalA reads every calculation input into fields through GetFieldInt, GetFieldDouble,
 * GetFieldString and GetFieldBool, then uses the numbers it read to look up table rows with
 * FindFromDB. It combines those values with fixed factors into further fields that are shared with
 * the rest of the partial class. Results go out through SetReportField and SetDoubleField. The
 * last part parses the position list from input "A" against the length from input "Pd" into
 * positionList and lastSpacing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using LXLModel;

namespace IxlaTec
{
   public partial class IxlaTec:ProjectSetting.CalBaseClass
   {
       #region IxlaTec计算成员函数
       /// <summary>
       /// Every value here is a field, so each lookup depends on the reads above it. Each lookup
       /// reads only the first matching row, and when no row matches, the target fields keep their
       /// earlier values.
       /// </summary>
       private void CalA()
       {
		sectionNo = GetFieldInt("");
		designLoad = GetFieldDouble("");
		sizeB = GetFieldDouble("");
		typeText = GetFieldString("");
		gradeValue = GetFieldDouble("");
		pitch = GetFieldDouble("");
		lengthL = GetFieldDouble("");
		extraValue1 = GetFieldDouble("");
		boltTableNo = GetFieldInt("");
		extraValue2 = GetFieldDouble("");
		plateTableNo = GetFieldInt("");
		extraFlag = GetFieldBool("");
		sizeA = GetFieldDouble("");
		targetValue = GetFieldDouble("");
		layoutType = GetFieldString("");
		steelTableNo = GetFieldInt("");
		weldTableNo = GetFieldInt("");
		materialNo = GetFieldInt("");
		extraValue3 = GetFieldDouble("");
		reductionFactor = GetFieldDouble("");
		checkMode = GetFieldString("");
		codeName = GetFieldString("");
		extraValue4 = GetFieldDouble("");
		extraNo1 = GetFieldInt("");
		extraValue5 = GetFieldDouble("");
		gradeNo = GetFieldInt("");
		memberKind = GetFieldString("");
		memberNo = GetFieldInt("");
		skipCheck = GetFieldBool("");
		skipReport = GetFieldBool("");
		extraValue6 = GetFieldDouble("");
		sectionKind = GetFieldString("");
		profileNo = GetFieldInt("");
		tubeNo = GetFieldInt("");
		outerDiameter = GetFieldDouble("");
		wallThickness = GetFieldDouble("");
		// totalLength and positionText are the two named inputs, and only the steps from the
		// second skip test onward use them.
		totalLength = GetFieldDouble(("Pd"));
		extraValue7 = GetFieldDouble("");
		extraValue8 = GetFieldDouble("");
		positionText = GetFieldString(("A"));
		extraValue9 = GetFieldDouble("");
		extraValue10 = GetFieldDouble("");
		extraText1 = GetFieldString("");
		extraText2 = GetFieldString("");
		extraValue11 = GetFieldDouble("");
		extraValue12 = GetFieldDouble("");
		extraNo2 = GetFieldInt("");
		extraValue13 = GetFieldDouble("");
		extraText3 = GetFieldString("");
		extraText4 = GetFieldString("");
		steelGrade = GetFieldString("");
		extraValue14 = GetFieldDouble("");
		extraValue15 = GetFieldDouble("");
		extraValue16 = GetFieldDouble("");
		limitText = GetFieldString("");
		extraText5 = GetFieldString("");
		extraText6 = GetFieldString("");
		strengthText = GetFieldString("");
		extraValue17 = GetFieldDouble("");

		// The same skip test is repeated further down. When both flags are false, the method
		// returns early there without parsing positions.
		if (!skipCheck && !skipReport)
		{
			SetReportField("", "");
		}
		else
		{
			ReadPositions(positionText);
		}

		// Each lookup builds its filter by appending the number read above to a text prefix.
		string strSqlArray = "" + materialNo;
		DataRow[] drs_material = FindFromDB("", strSqlArray, string.Empty);
		if (drs_material.Length > 0)
		{
			materialValue = double.Parse(drs_material[0][""].ToString());
		}

		strSqlArray = "" + sectionNo;
		DataRow[] drs_section = FindFromDB("", strSqlArray, string.Empty);
		if (drs_section.Length > 0)
		{
			// The table values are rescaled by fixed factors. For example, a stored 250 gives
			// sectionValue6 = 2.5, which later divides both designLoad and productValue.
			sectionValue1 = double.Parse(drs_section[0][""].ToString()) / 10000;
			sectionValue2 = double.Parse(drs_section[0][""].ToString()) / 1000;
			sectionValue3 = double.Parse(drs_section[0][""].ToString()) / 1000;
			sectionValue4 = double.Parse(drs_section[0][""].ToString()) / 100000000;
			sectionValue5 = double.Parse(drs_section[0][""].ToString()) * 0.0098;
			sectionValue6 = double.Parse(drs_section[0][""].ToString()) / 100;
			sectionValue7 = double.Parse(drs_section[0][""].ToString()) / 1000000;
		}

		strSqlArray = "" + boltTableNo;
		DataRow[] drs_bolt = FindFromDB("", strSqlArray, string.Empty);
		if (drs_bolt.Length > 0)
		{
			boltValue = double.Parse(drs_bolt[0][""].ToString());
		}

		strSqlArray = "" + plateTableNo;
		DataRow[] drs_plate = FindFromDB("", strSqlArray, string.Empty);
		if (drs_plate.Length > 0)
		{
			plateValue1 = double.Parse(drs_plate[0][""].ToString());
			plateValue2 = double.Parse(drs_plate[0][""].ToString());
		}

		strSqlArray = "" + steelTableNo;
		DataRow[] drs_steel = FindFromDB("", strSqlArray, string.Empty);
		if (drs_steel.Length > 0)
		{
			steelValue = double.Parse(drs_steel[0][""].ToString());
		}

		strSqlArray = "" + weldTableNo;
		DataRow[] drs_weld = FindFromDB("", strSqlArray, string.Empty);
		if (drs_weld.Length > 0)
		{
			weldValue = double.Parse(drs_weld[0][""].ToString());
		}

		// For example, designLoad 50 over sectionValue6 2.5 gives loadRatio 20. Its ToString text
		// becomes part of the next filter.
		loadRatio = designLoad / sectionValue6;
		strSqlArray = "" + loadRatio.ToString();
		DataRow[] drs_ratio = FindFromDB("", strSqlArray, "");
		if (drs_ratio.Length > 0)
		{
			ratioValue = double.Parse(drs_ratio[0][""].ToString());
		}

		strSqlArray = string.Format("", gradeValue, gradeNo);
		DataRow[] drs_grade = FindFromDB("", strSqlArray, "");
		if (drs_grade.Length > 0)
		{
			gradeFactor = double.Parse(drs_grade[0][""].ToString());
		}

		// memberKind picks the member table. When it matches neither branch, memberTable stays
		// null and the whole block, including both stiffness values, is skipped.
		strSqlArray = "" + memberNo;
		string memberTable = null;
		if (memberKind == "")
		{
			memberTable = "";
		}
		else if (memberKind == "")
		{
			memberTable = "";
		}
		if (memberTable != null)
		{
			DataRow[] drs_member = FindFromDB(memberTable, strSqlArray, string.Empty);
			if (drs_member.Length > 0)
			{
				memberValue1 = double.Parse(drs_member[0][""].ToString());
				memberValue2 = double.Parse(drs_member[0][""].ToString());
				memberValue3 = double.Parse(drs_member[0][""].ToString());
				memberValue4 = double.Parse(drs_member[0][""].ToString());
				memberValue5 = double.Parse(drs_member[0][""].ToString());
				memberValue6 = double.Parse(drs_member[0][""].ToString());
				memberValue7 = double.Parse(drs_member[0][""].ToString()) * 0.0098;
			}
			// These lines run even when no member row matched, so they then use the earlier member
			// values. For example, memberValue6 = 10 gives 206000·1000/1000 = 206000, and
			// memberValue4 = 100 gives 206000·1e6/1e9 = 206.
			memberStiffness1 = 206000 * (memberValue6 * 100) / 1000;
			memberStiffness2 = 206000 * (memberValue4 * 10000) / 1000000000;
		}

		// sectionKind picks the profile table or the tube table. Any other value computes a hollow
		// round section from outerDiameter and wallThickness.
		if (sectionKind == "")
		{
			strSqlArray = "" + profileNo;
			DataRow[] drs_profile = FindFromDB("", strSqlArray, string.Empty);
			if (drs_profile.Length > 0)
			{
				profileValue1 = double.Parse(drs_profile[0][""].ToString());
				profileValue2 = double.Parse(drs_profile[0][""].ToString());
				radiusValue = double.Parse(drs_profile[0][""].ToString()) * 10;
				areaValue = double.Parse(drs_profile[0][""].ToString()) * 100;
			}
		}
		else if (sectionKind == "")
		{
			strSqlArray = "" + tubeNo;
			DataRow[] drs_tube = FindFromDB("", strSqlArray, string.Empty);
			if (drs_tube.Length > 0)
			{
				tubeValue1 = double.Parse(drs_tube[0][""].ToString());
				tubeValue2 = double.Parse(drs_tube[0][""].ToString());
				radiusValue = double.Parse(drs_tube[0][""].ToString()) * 10;
				areaValue = double.Parse(drs_tube[0][""].ToString()) * 100;
			}
		}
		else
		{
			// Here d = D − 2t is the inner diameter, the area is π(D²−d²)/4 and the radius is
			// √(D²+d²)/4. For example, D = 48 and t = 3.5 give d = 41, an area of about 489.3 and
			// a radius of about 15.78.
			areaValue = PI * (Pow(outerDiameter, 2) - Pow(outerDiameter - 2 * wallThickness, 2)) / 4;
			radiusValue = Pow(Pow(outerDiameter, 2) + Pow(outerDiameter - 2 * wallThickness, 2), 0.5) / 4;
		}

		// These three text choices set fixed constants. A value that matches no branch leaves the
		// field unchanged.
		if (limitText == "")
		{
			limitValue = 210;
		}
		else if (limitText == "")
		{
			limitValue = 300;
		}
		else if (limitText == "")
		{
			limitValue = 360;
		}

		if (steelGrade == "")
		{
			steelStrength = 160;
		}
		else if (steelGrade == "")
		{
			steelStrength = 200;
		}
		else if (steelGrade == "")
		{
			steelStrength = 220;
		}
		else if (steelGrade == "")
		{
			steelStrength = 220;
		}

		if (strengthText == "")
		{
			boltStrength = 140;
		}
		else if (strengthText == "")
		{
			boltStrength = 140;
		}
		else if (strengthText == "")
		{
			boltStrength = 190;
		}
		else if (strengthText == "")
		{
			boltStrength = 320;
		}

		// When the layout matches no branch, both values stay 0, and so does effectiveValue if the
		// else branch below is taken.
		double widthValue = 0;
		double heightValue = 0;
		if (layoutType == "")
		{
			widthValue = 2 * sizeA;
			heightValue = 2 * sizeB;
		}
		else if (layoutType == "")
		{
			widthValue = 3 * sizeA;
			heightValue = 2 * sizeB;
		}
		else if (layoutType == "")
		{
			widthValue = 3 * sizeA;
			heightValue = 3 * sizeB;
		}
		else if (layoutType == "")
		{
			widthValue = 4 * sizeA;
			heightValue = 3 * sizeB;
		}

		int rangeType;
		if (layoutType != "" && layoutType != "" && layoutType != "" && layoutType != "")
		{
			// The test is true when lengthL ≥ 3·sizeA or when pitch is not below 2·sizeB. For
			// example, sizeA = 1, sizeB = 1, lengthL = 2.5 and pitch = 1.5 give rangeType 0.
			if (lengthL >= 3 * sizeA || !(pitch < 2 * sizeB))
			{
				rangeType = 1;
			}
			else
			{
				rangeType = 0;
			}
			effectiveValue = lengthL * pitch;
		}
		else
		{
			if (layoutType != "" && layoutType != "")
			{
				rangeType = 1;
			}
			else
			{
				rangeType = 0;
			}
			effectiveValue = widthValue * heightValue;
		}

		// For example, sizeA = 2, sizeB = 1.5 and sectionValue2 = 1 give 2 + 1.5 + 0.975 = 4.475.
		perimeterValue = (sizeA + 
			sizeB + 0.325 * sizeA * sizeB) * 
			sectionValue2;
		// codeName picks one of three forms: the full plate term, half the plate term, or the
		// perimeter alone. Each is scaled by 1.2 and divided by sizeA·sizeB. For example,
		// perimeter 4.475, area 3 and plateValue2 0.5 with the full term give 1.2·3.7375/3 =
		// 1.495.
		if (checkMode == "")
		{
			if (codeName == "")
			{
				stressFactor = 1.2 * (
					perimeterValue + (
					sizeA * sizeB - perimeterValue) 
					* plateValue2) / (sizeA * sizeB);
			}
			else if (codeName == "")
			{
				stressFactor = 1.2 * (
					perimeterValue + (
					sizeA * sizeB - perimeterValue) 
					* plateValue2 * 0.5) / (sizeA * sizeB);
			}
			else
			{
				stressFactor = 1.2 * perimeterValue / (sizeA * sizeB);
			}
			designFactor = 1 * stressFactor;
		}
		else
		{
			if (codeName == "")
			{
				stressFactor = 1.2 * (
					perimeterValue + (
					sizeA * sizeB - perimeterValue) 
					* plateValue2) / (sizeA * sizeB);
				// Only in this checkMode branch do the first two forms get the extra factor of
				// 1.3.
				designFactor = 1.3 * stressFactor;
			}
			else if (codeName == "")
			{
				stressFactor = 1.2 * (
					perimeterValue + (
					sizeA * sizeB - perimeterValue) 
					* plateValue2 * 0.5) / (sizeA * sizeB);
				designFactor = 1.3 * stressFactor;
			}
			else
			{
				stressFactor = 1.2 * perimeterValue / (sizeA * sizeB);
				designFactor = 1.0 * stressFactor;
			}
		}

		capacityValue = 0.7 * designFactor * gradeFactor * reductionFactor;
		// This keeps the row whose value lies nearest targetValue. The strict comparison keeps the
		// first of equal distances. For example, a target of 10 against rows 8, 11 and 13 picks
		// 11. With no rows, selectedValue is left unchanged.
		strSqlArray = string.Format("", rangeType);
		DataRow[] drs_range = FindFromDB("", strSqlArray, "");
		double minDifference = double.MaxValue;
		foreach (DataRow row in drs_range)
		{
			double rowValue = double.Parse(row[""].ToString());
			double rowResult = double.Parse(row[""].ToString());
			if (minDifference > Math.Abs(rowValue - targetValue))
			{
				selectedValue = rowResult;
				minDifference = Math.Abs(rowValue - targetValue);
			}
		}

		productValue = selectedValue * sizeB;
		quotientValue = productValue / sectionValue6;
		// The value returned by SetDoubleField is rounded to an integer to form the FIT filter.
		// For example, 12.6 gives "FIT=13".
		double roundedValue = SetDoubleField("", 0, quotientValue);
		int fitNo = Convert.ToInt32(Round(roundedValue, 0));
		strSqlArray = "FIT=" + fitNo;
		DataRow[] drs_critical = FindFromDB("CRITICALLENGTH", strSqlArray, string.Empty);
		if (drs_critical.Length > 0)
		{
			tableValue = double.Parse(drs_critical[0]["X"].ToString());
		}

		string reportText;
		// In this case the positions are not parsed. positionList is emptied and lastSpacing is
		// simply totalLength.
		if (!skipCheck && !skipReport)
		{
			positionList.Clear();
			SetReportField("", "");
			reportText = "";
			SetReportField("", "" + reportText + "");
			lastSpacing = totalLength;
			return;
		}
		string headerText = "";
		reportText = "";
		SetReportField("", "" + headerText + "");
		SetReportField("", "" + reportText + "");

		// The first spacing is measured from zero and each later one from the previous position.
		// positionList stores each position times 1000.
		double maxSpacing = Double.MinValue;
		double spacing = 0;
		double[] positions = new double[positionText.Split(';').Length];
		positionList.Clear();
		// An empty text returns with positionList emptied and lastSpacing unchanged.
		if (positionText == string.Empty)
		{
			return;
		}
		int index;
		for (index = 0; index < positionText.Split(';').Length; index++)
		{
			positions[index] = Double.Parse(positionText.Split(';')[index]);
			positionList.Add(1000 * positions[index]);
			if (index == 0)
			{
				spacing = positions[index];
			}
			else
			{
				spacing = positions[index] - positions[index - 1];
			}
			if (maxSpacing < spacing)
			{
				maxSpacing = spacing;
			}
		}
		// After the loop, index equals the count, so positions[index − 1] is the last position.
		// For example, "1.5;3;4" with totalLength 6 gives a largest spacing of 1.5 and a remainder
		// of 2, so lastSpacing is 2.
		if (maxSpacing > totalLength - positions[index - 1])
		{
			lastSpacing = maxSpacing;
		}
		else
		{
			lastSpacing = totalLength - positions[index - 1];
		}
    }

    #endregion
    }
}
