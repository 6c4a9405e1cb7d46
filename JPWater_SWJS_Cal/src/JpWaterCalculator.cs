/*
 * Computes one settlement value from inputs on the calculation form and writes it back to the
 * report, along with D + C and an equation image. DoCalculate fixes the order: fields are read,
 * the S list is multiplied into _sTotal, D and C are summed, then the chosen equation uses both.
 * The SelectEquation field decides which of the two formulas runs and which image is shown.
 */
using System;
using System.Drawing;
using ProjectSetting;
using System.Collections.Generic;

namespace JPWater_SWJS_Cal
{
    class JpWaterCalculator : ProjectSetting.CalBaseClass
    {
        public override void DoCalculate(int docType)
        {
            AddCalBook("沉降計算");
            {
                #region Initial
                ReadInputFields();
                #endregion

                _sTotal = SumSValues();
                _dPlusC = _fieldD + _fieldC;

                CalculateSettlement();

                SetEquationImage();

                WriteResults();
            }
        }

        private void SetEquationImage()
        {
            Image JPImage = null;

            // Any value other than "JP", including "SP", shows the secondary image.
            if (_selectEquation == "JP") JPImage = Resource1.PrimaryImage;
            else JPImage = Resource1.SecondaryImage;

            SetReportField("Image1", string.Empty, null, RtfColor.Auto, RtfColor.Auto, JPImage, RtfType.Image);
        }
        
        private void ReadInputFields()
        {
            _fieldD = GetFieldDouble("D75"); //D
            _fieldC = GetFieldDouble("C75"); //C
            _fieldF = GetFieldDouble("F75"); //F
            _fieldH = GetFieldDouble("H75"); //H
            _fieldL = GetFieldDouble("L75"); //L
            _fieldS = GetFieldString("S75"); //S
            _fieldN = GetFieldInt("N75"); //N
            _fieldQ = GetFieldDouble("Q75"); //Q
            _selectEquation = GetFieldString("SelectEquation"); //SelectEquation
        }

        private Double _fieldD = 0;
        private Double _fieldC = 0;
        private Double _fieldF = 0;
        private string _fieldS = string.Empty;
        private double _fieldL = 0;
        private Double _fieldH = 0;
        private int _fieldN = 0;
        private Double _fieldQ = 0;
        private string _selectEquation = string.Empty;
        /// <summary>
        /// Holds the parsed S items; it is cleared on each sum so repeated runs do not pile up
        /// entries.
        /// </summary>
        private List<Double> _sValues = new List<Double>();
        private Double _sTotal = 0;
        private Double _dPlusC = 0;
        private Double _result = 0;

        private Double SumSValues()
        {
            Double x = 0;

            {
                string[] Walues = _fieldS.Split(',');

                while (true)
                {
                    _sTotal = 1;
                    _sValues.Clear();

                    for (int i = 0; i < Walues.Length; i++)
                    {
                        string TempStr = Walues[i];

                        if (TempStr != string.Empty)
                            x = Convert.ToDouble(TempStr);
                        else
                            continue;

                        _sValues.Add(x);
                        _sTotal *= x;
                    }

                    break;
                }
            }

            return (_sTotal);
        }

        private void CalculateSettlement()
        {
            // SP rounds both logarithms, and their difference, to two places before use. It then
            // takes F minus the square root of F² less Q/(1.366H) times that difference.
            if (_selectEquation == "SP")
            {
                Double temp = Math.Round(Math.Log10(_dPlusC), 2) - 1.0 / _fieldN * Math.Round(Math.Log10(_sTotal), 2);
                temp = Math.Round(temp, 2);
                temp = _fieldQ / (1.366 * _fieldH) * temp;
                temp = Math.Pow(_fieldF, 2) - temp;
                temp = Math.Sqrt(temp);
                _result = _fieldF - temp;
                _result = Math.Round(_result, 2);
            }

            // JP computes 0.366·Q/(L·H)·(log10(D + C) − log10(S)/N), where 1.0 keeps the division
            // by the integer N in floating point. With Q = 100, L = 10, H = 5, D + C = 100, S = 10
            // and N = 1, this is 0.732, stored as 0.73. Any other equation name leaves _result at
            // its last value.
            if (_selectEquation == "JP")
            {
                _result = 0.366 * _fieldQ / (_fieldL * _fieldH) * (Math.Log10(_dPlusC) - 1.0 / _fieldN * Math.Log10(_sTotal));
                _result = Math.Round(_result, 2);
            }
        }

        private void WriteResults()
        {
            // S78 receives D + C and S79 the rounded result.
            SetReportField("S78", _dPlusC);
            SetReportField("S79", _result);
        }
    }
}
