/*
 * Provides the base class for calculators. A caller sets WorkUnit, calls Calculate, then reads
 * CalBookName and asks LoadCalBook or GetReportFieldInfo for each report tag. Calculate empties
 * the book list and the stored results and creates a new beam solver before DoCalculate runs, so
 * every run starts clean. Subclasses read inputs through the GetField helpers and store results
 * through SetReportField and SetDoubleField, which keep one ReportResult per tag.
 */
namespace ProjectSetting
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Data;
	using System.Drawing;

	/// <summary>
	/// Base of every calculator: reads its work unit's fields, stores the report results that
	/// the calc books ask for, and names the calc books it fills.
	/// </summary>
	public abstract class CalBaseClass
	{
		/// <summary>
		/// WorkUnit must be set before Calculate, because the GetField helpers and FindFromDB
		/// dereference it.
		/// </summary>
		private WorkUnit _workUnit = null;
		private StringCollection _calBookName = new StringCollection();
		/// <summary>
		/// Results are keyed by report tag. A later SetReportField call for the same tag replaces
		/// the earlier result.
		/// </summary>
		private Dictionary<string,ReportResult> _reportFields = new Dictionary<string,ReportResult>();
		/// <summary>
		/// The solver is recreated by every Calculate, so beam results never carry over from one
		/// run to the next.
		/// </summary>
		private JYDLXLDrawing.LXLDrawing _lxl = new JYDLXLDrawing.LXLDrawing();

		public WorkUnit WorkUnit
		{
			get{return _workUnit;}
			set{_workUnit = value;}
		}
		public StringCollection CalBookName
		{
			get{return _calBookName;}
		}
		public void Calculate(DOCTypeEnum docType)
		{
			// The lists are cleared first, so a DoCalculate that throws leaves only what it stored
			// before failing.
			_calBookName.Clear();
			_reportFields.Clear();
			_lxl = new JYDLXLDrawing.LXLDrawing();
			// The enum is passed as an int, so overrides compare docType against raw numbers.
			DoCalculate((int)docType);
		}
		public virtual void DoCalculate(int docType)
		{
		}
		protected void AddCalBook(string bookName)
		{
			// Book names are kept unique by exact, case-sensitive match, so adding a book twice
			// has no effect.
			if(!_calBookName.Contains(bookName))
				_calBookName.Add(bookName);
		}
		public bool LoadCalBook(string calBooName,string tag,int idx,ReportResult rptResult)
		{
			return DoLoadCalBook(calBooName,tag,idx,rptResult);
		}
		protected virtual bool DoLoadCalBook(string calBooName,string tag,int idx,ReportResult rptResult)
		{
			// The default ignores the book name and the index and answers only from the stored
			// tag.
			return GetReportFieldInfo(tag,rptResult);
		}
		public virtual bool GetReportFieldInfo(string tag,ReportResult rptResult)
		{
			ReportResult stored;
			// An unknown tag returns false and leaves rptResult untouched.
			if(!_reportFields.TryGetValue(tag,out stored))
				return false;
			// Values are copied into the caller's object, so the stored ReportResult itself is
			// never handed out.
			rptResult.result = stored.result;
			rptResult.ft = stored.ft;
			rptResult.foreColor = stored.foreColor;
			rptResult.backColor = stored.backColor;
			rptResult.img = stored.img;
			rptResult.type = stored.type;
			rptResult.extion1 = stored.extion1;
			return true;
		}

		/// <summary>
		/// The beam solver of the current calculation.
		/// </summary>
		protected JYDLXLDrawing.LXLDrawing LXL
		{
			get{return _lxl;}
		}

		#region 输入
		protected string GetFieldString(string field)
		{
			// A missing field gives an empty string, never null.
			return _workUnit.GetByField(field) ?? string.Empty;
		}
		protected double GetFieldDouble(string field)
		{
			string s = _workUnit.GetByField(field);
			// A missing or empty field gives 0. Otherwise double.Parse runs with the current
			// culture and throws FormatException on non-numeric text.
			return string.IsNullOrEmpty(s) ? 0 : double.Parse(s);
		}
		protected int GetFieldInt(string field)
		{
			string s = _workUnit.GetByField(field);
			// The text is parsed as a double and then truncated toward zero, so "12.7" gives 12
			// and "-2.5" gives -2.
			return string.IsNullOrEmpty(s) ? 0 : (int)double.Parse(s);
		}
		protected bool GetFieldBool(string field)
		{
			string s = _workUnit.GetByField(field);
			// Only "1" or "true" in any letter case count as true; null, "0" and "yes" all give
			// false.
			return s=="1" || string.Equals(s,"true",StringComparison.OrdinalIgnoreCase);
		}
		protected DataRow[] FindFromDB(string table,string filter,string sort)
		{
			return _workUnit.FindFromDB(table,filter,sort);
		}
		#endregion

		#region 输出
		/// <summary>
		/// Stores a number rounded to two decimals and returns the value as shown.
		/// </summary>
		protected double SetDoubleField(string field,double val)
		{
			// For example, 3.14159 is stored and returned as 3.14.
			return SetDoubleField(field,2,val);
		}
		protected double SetDoubleField(string field,int decimals,double val)
		{
			// Math.Round uses banker's rounding by default, so 0.125 rounded to two decimals gives
			// 0.12. The rounded value is also returned, so callers continue with the same number
			// the report shows.
			double shown = Math.Round(val,decimals);
			SetReportField(field,shown);
			return shown;
		}
		protected void SetReportField(string field,object val)
		{
			SetReportField(field,val,null,RtfColor.Auto,RtfColor.Auto,null,RtfType.Text);
		}
		protected void SetReportField(string field,object val,Font ft,RtfColor fore)
		{
			SetReportField(field,val,ft,fore,RtfColor.Auto,null,RtfType.Text);
		}
		protected void SetReportField(string field,object val,Font ft,RtfColor fore,RtfColor back,Image img,RtfType type)
		{
			ReportResult r = new ReportResult();
			r.result = val;
			r.ft = ft;
			r.foreColor = fore;
			r.backColor = back;
			r.img = img;
			r.type = type;
			// A JYDTable is always stored with type Table and is also placed in extion1, whatever
			// type the caller passed.
			if(val is JYDTable)
			{
				r.type = RtfType.Table;
				r.extion1 = new object[]{val};
			}
			// The indexer overwrites any earlier result stored under this tag.
			_reportFields[field] = r;
		}
		#endregion

		#region 数学
		protected double PI
		{
			// These helpers wrap Math directly. Their angles are in radians, so callers convert
			// degrees with PI/180.
			get{return Math.PI;}
		}
		protected double Pow(double x,double y)
		{
			return Math.Pow(x,y);
		}
		protected double Sin(double a)
		{
			return Math.Sin(a);
		}
		protected double Cos(double a)
		{
			return Math.Cos(a);
		}
		protected double Tan(double a)
		{
			return Math.Tan(a);
		}
		protected double Sqrt(double x)
		{
			return Math.Sqrt(x);
		}
		protected double Log10(double x)
		{
			return Math.Log10(x);
		}
		protected double Round(double x,int decimals)
		{
			return Math.Round(x,decimals);
		}
		#endregion
	}
}
