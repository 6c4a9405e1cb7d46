/*
 * Holds the state shared by every part of IxlaTec and the DoCalculate entry point. Inputs,
 * intermediate results and report choices all live in these private fields, which the load,
 * support, rope and report methods read and overwrite in turn. A value is valid only once the
 * method that sets it has run in the current calculation. DoCalculate fixes the order in which the
 * parts run.
 */
using System;
using System.Collections.Generic;
using ProjectSetting;
using static LXLModel.LXLModel;

namespace IxlaTec
{
	/// <summary>
	/// 型钢悬挑脚手架计算：IxlaTec 各部分共用的字段、缺失的方法与计算入口。
	/// 字段的输入名在各部分中已隐去，故多数字段保持其默认值。
	/// </summary>
	public partial class IxlaTec : CalBaseClass
	{
		/// <summary>
		/// crossbarCount feeds integer division in one self-weight formula, wallTieFastenerCount
		/// holds the rounded-up fastener count, and xc9ccdbf105d20995 equal to 1 selects the first
		/// header title in SetReportDataOption.
		/// </summary>
		private int sectionNo, boltTableNo, plateTableNo, steelTableNo, weldTableNo;
		private int materialNo, extraNo1, gradeNo, memberNo, profileNo;
		private int tubeNo, extraNo2, crossbarCount, wallTieFastenerCount, xc9ccdbf105d20995;
		private double designLoad, sizeB, gradeValue, pitch, lengthL;
		private double extraValue1, extraValue2, sizeA, targetValue, extraValue3;
		private double reductionFactor, extraValue4, extraValue5, extraValue6, outerDiameter;
		private double wallThickness, totalLength, extraValue7, extraValue8, extraValue9;
		private double extraValue10, extraValue11, extraValue12, extraValue13, extraValue14;
		private double extraValue15, extraValue16, extraValue17, materialValue, sectionValue1;
		private double sectionValue2, sectionValue3, sectionValue4, sectionValue5, sectionValue6;
		private double sectionValue7, boltValue, plateValue1, plateValue2, steelValue;
		private double weldValue, loadRatio, ratioValue, gradeFactor, memberValue1;
		private double memberValue2, memberValue3, memberValue4, memberValue5, memberValue6;
		private double memberValue7, memberStiffness1, memberStiffness2, profileValue1, profileValue2;
		private double radiusValue, areaValue, tubeValue1, tubeValue2, limitValue;
		private double steelStrength, boltStrength, effectiveValue, perimeterValue, stressFactor;
		private double designFactor, capacityValue, selectedValue, productValue, quotientValue;
		private double tableValue, lastSpacing, crossbarLoad, liveLoad, boardLoad;
		private double barWeight, longitudinalSpacing, transverseSpacing, crossbarStandardLoad, crossbarOverhang;
		private double crossbarMoment, crossbarStress, tubeModulus, crossbarDeflection, tubeInertia;
		private double crossbarDeflectionLimit, crossbarReaction, barDesignWeight, crossbarStandardReaction, barStandardWeight;
		private double momentCoefficient, deflectionCoefficient, longitudinalMoment, longitudinalStress, longitudinalDeflection;
		private double longitudinalDeflectionLimit, longitudinalReaction, fastenerCount, fastenerCapacity, workingLayers;
		/// <summary>
		/// x926c5c90a6cfc9d0 enters the bracing formula reduced by one and as a multiplier in the
		/// divisor, so it must not equal 1.
		/// </summary>
		private double railingWeight, railingLoad, bracingAndNetWeight, x926c5c90a6cfc9d0, scaffoldHeight;
		private double bracingAngle, stepHeight, netLoad, frameWeight, boardWeight;
		/// <summary>
		/// x59dfcf19eb9c3746 is added to transverseSpacing for board weight in one self-weight
		/// branch only.
		/// </summary>
		private double totalDeadLoad, totalLiveLoad, x59dfcf19eb9c3746, boardLayers, poleAxialForce;
		/// <summary>
		/// poleStress and poleWindStress are compared with 205000 and printed divided by 1000, so
		/// they sit on a scale 1000 times the value shown.
		/// </summary>
		private double poleWindAxialForce, windMoment, windLoad, tubeArea, poleStress;
		/// <summary>
		/// wallTieForce is shared by the fastener and weld checks in CheckSupports.
		/// </summary>
		private double poleStabilityFactor, poleWindStress, poleSlenderness, wallTieForce, wallTiePerimeter;
		private double wallTieDiameter, wallTieWeldStress, wallTieWindForce, wallTieArea, wallTieStabilityFactor;
		private double wallTieStress, innerPoleAxialForce, innerPoleStandardLoad, outerPoleAxialForce, outerPoleStandardLoad;
		private double steelWeight, steelDesignWeight, steelNetModulusCm3, steelNetModulus, x76242bb5215efb61;
		private double xda71bf6f7c07c3bc, maxBendingMoment, BraceHeight, BraceAngle, BraceGyrationRadius;
		private double BraceArea, BraceSquareSide, BraceSquareThickness, BraceRoundDiameter, BraceRoundThickness;
		private double BraceOtherPerimeter, BraceOtherThickness, BraceTieCoefficientArg1, BraceTieCoefficientArg2, BraceTieSafetyFactor;
		/// <summary>
		/// These feed CalculateRopeForces: RopeAllowableStress sizes the rope, the two weld lengths
		/// and RopeWeldThroat give the weld area, and RopeBoltDiameter the bolt area.
		/// </summary>
		private double RopeAllowableStress, RopeWeldLength2, RopeWeldLength1, RopeWeldThroat, RopeBoltDiameter;
		private double RopeWeldStrength, RopeBoltStrength, TieAngle, TieHeight, StrutAngle;
		private double StrutHeight, StrutGyrationRadius, TieCoefficientArg1, TieCoefficientArg2, TieSafetyFactor;
		private double StrutArea, SquareSide, SquareDepth, RoundDiameter, RoundDepth;
		private double OtherPerimeter, OtherDepth, UpperAngle, UpperHeight, LowerAngle;
		private double LowerHeight, RadiusOfGyration, AllowableStress, WeldLength1, WeldLength2;
		private double WeldThroat, BoltDiameter, WeldStrength, BoltStrength, SectionArea;
		private double SquareSideLength, SquareThickness, CircleDiameter, CircleThickness, DefaultShearWidth;
		private double DefaultShearThickness;
		private string typeText, layoutType, checkMode, codeName, memberKind;
		private string sectionKind, positionText, extraText1, extraText2, extraText3;
		private string extraText4, steelGrade, limitText, extraText5, extraText6;
		/// <summary>
		/// x889405f11cb785e6 selects the self-weight formula.
		/// </summary>
		private string strengthText, x889405f11cb785e6, crossbarStressText, crossbarDeflectionText, longitudinalStressText;
		/// <summary>
		/// xf044b3c6321c2fa2 selects how net load enters the bracing weight; BraceDistances holds
		/// ';'-separated distances that CalculateRopeForces reads in reverse order.
		/// </summary>
		private string longitudinalDeflectionText, xf044b3c6321c2fa2, BraceDistances, SupportDistances, TieAngleInputType;
		private string StrutAngleInputType, AnchorType, SegmentLengths, UpperAngleMode, LowerAngleMode;
		/// <summary>
		/// x95e05a162be95439 decides whether SetReportDataOption runs a force calculation, TieType
		/// picks between the two tie variants, and x6488943b96285d47 picks the chtl name.
		/// </summary>
		private string ConnectionType, x95e05a162be95439, TieType, BraceAngleInputType, x6488943b96285d47;
		private string BraceConnectionType;
		/// <summary>
		/// x6451549640e58415 picks the combination and case wording; hasStrut and hasTie together
		/// select one of four layouts in SetReportDataOption.
		/// </summary>
		private bool extraFlag, skipCheck, skipReport, x6451549640e58415, hasStrut;
		private bool hasTie;
		/// <summary>
		/// Starts as an empty list, never null.
		/// </summary>
		private List<double> positionList = new List<double>();
		/// <summary>
		/// BeamResult.AllZZFL supplies the support reactions that CalculateRopeForces turns into
		/// rope forces, so it must be set before that method runs.
		/// </summary>
		private LXLResult BeamResult;
		private object CalResult, SelectedLXLResult;

		/// <summary>
		/// SetReportDataOption runs third and may start a force calculation that reads BeamResult
		/// and BraceDistances, which must already be filled by then; AddCalBook runs last, once all
		/// report fields are in place.
		/// </summary>
		public override void DoCalculate(int docType)
		{
			CalA();
			SetGYCalInfo1();
			SetReportDataOption();
			AddCalBook("型钢悬挑脚手架");
		}

		// 以下方法被各部分调用，但其内容不在源码中。
		private void ReadPositions(string s)
		{
			throw new NotImplementedException();
		}
		private void x3800576d1b52e991()
		{
			throw new NotImplementedException();
		}
		private void x9c49ff74c7be7f05()
		{
			throw new NotImplementedException();
		}
		private void xf555b3e801e9cf60()
		{
			throw new NotImplementedException();
		}
		private void x5db933776db08d6c()
		{
			throw new NotImplementedException();
		}
		private void xc182ba6436047725()
		{
			throw new NotImplementedException();
		}
		private double GetTieCoefficient(double a, double b)
		{
			throw new NotImplementedException();
		}
		private double SelectTieSize(double f)
		{
			throw new NotImplementedException();
		}
	}
}
