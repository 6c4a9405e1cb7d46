/*
 * Defines an abstract unit of work whose parameters come from a definition dataset and whose
 * calculation runs in a separately compiled assembly. BuildCal saves user-written C# or VB code in
 * the base directory, wraps it in a class deriving from CalBaseClass and compiles it to the path
 * that DoCalculate later loads, instantiates and runs. Report lookups consult the project's
 * key-value pairs, then the loaded calculator, then the unit's own values. ReInit reads license
 * flags from a hardware key and records whether they cover FunctionType, which IsInitOk then
 * reports. Parameter definitions are read from and saved to either a zip archive or plain files,
 * depending on IsDoing.
 */
namespace ProjectSetting
{
	using System;
	using System.IO;
	using System.Text;
	using System.Data;
	using System.CodeDom.Compiler;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using LMSoftDogDotNet;
	using DogIdDll;
	using Microsoft.CSharp;
	using Microsoft.VisualBasic;
	using System.Reflection;
	


	/// <summary>
	/// Derived types supply FunctionType and ParametersDefines; the unit's current values live in
	/// _keyValues, keyed by field name.
	/// </summary>
	public abstract class WorkUnit : MyObject, IBook
	{
		/// <summary>
		/// Null until DoCalculate loads a calculator, and set back to null by BuildCal;
		/// LoadCalBook, CalBooks and the calculator step of report lookups call through it without
		/// a check, so Calculate must have run first.
		/// </summary>
		private CalBaseClass		_calculator = null;
		/// <summary>
		/// UTC last-write time of the calculator DLL at the moment it was loaded; a different time
		/// on the next Calculate triggers a reload.
		/// </summary>
		private DateTime		_calWritten;
		protected IDBQuery			_dbQuery =null;
		/// <summary>
		/// Set only by ReInit, so it stays false until ReInit has been called.
		/// </summary>
		private bool				_isDogOk;
		public abstract ParametersDefineDataSet ParametersDefines
		{
			get;
			set;
		}
		public abstract FunctionTypeEnum FunctionType
		{
			get;
		}
		public CalBaseClass Calculator
		{
			get{return _calculator;}

		}
		public WorkUnit()
		{

			// Seeds one key-value row per parameter definition with its DefaultValue, so each
			// defined field has a value before any SetField.
			foreach(ParametersDefineDataSet.ParametersDefineRow defineRow in this.ParametersDefines.ParametersDefine)
			{
				_keyValues.KeyValuePair.AddKeyValuePairRow(defineRow.FieldName,defineRow.DefaultValue);
			}
		}
		public virtual bool GetReportFieldInfo(string tag,ReportResult rptResult)
		{
			return this.DoGetReportFieldInfo(tag,rptResult);
		}
		public bool LoadCalBook(string calBooName,string tag,int idx, ReportResult rptResult)
		{
			return DoLoadCalBook(calBooName,tag, idx, rptResult);
		}
		private bool DoLoadCalBook(string calBooName,string tag,int idx,ReportResult rptResult)
		{
			return _calculator.LoadCalBook(calBooName,tag,idx,rptResult);
		}
		/// <summary>
		/// Lookup order is the project's pairs, then the calculator, then this unit's pairs, and
		/// the first hit writes rptResult.result; for example, tag "PrjName" with a project row
		/// under NameField returns that value without touching the calculator.
		/// </summary>
		private bool DoGetReportFieldInfo(string tag,ReportResult rptResult)
		{
			Project project = this.Project;
			KeyValuePairDataSet.KeyValuePairRow rowFind = null;
			if(project!=null)
			{
				if(tag=="PrjName")
				{
					rowFind = project.KeyValuesPairs.KeyValuePair.FindByKey(this.NameField);
				}
				else
				{
					rowFind = project.KeyValuesPairs.KeyValuePair.FindByKey(tag);
				}
			}

			
			if(rowFind!=null)
			{
				rptResult.result = rowFind.Value;
				return true;
			}
			// Reached when there is no project or it has no matching row; this step needs a loaded
			// calculator.
			if(this._calculator.GetReportFieldInfo(tag,rptResult))
			{
				return true;
			}

			
			rowFind = this._keyValues.KeyValuePair.FindByKey(tag);
			if(rowFind!=null)
			{
				rptResult.result=rowFind.Value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a bit mask of license flags read from the hardware key, or 0 when the key object
		/// can't be created, LMDoglib.dll is missing from the base directory, its check fails, or
		/// opening or checking the key returns non-zero.
		/// </summary>
		private	int	DogFunctionType()
		{
			int dogFunctionType=0;
			LMSoftDogDotNet.CLMSoftDogClass dog;
			string dogDllPath;
			try
			{
				dog = new LMSoftDogDotNet.CLMSoftDogClass();
				
			}
			catch
			{
				return dogFunctionType;
			}

			dogDllPath = AppDomain.CurrentDomain.BaseDirectory;
			if(!dogDllPath.EndsWith("\\"))
				dogDllPath = dogDllPath+"\\";
			dogDllPath = dogDllPath +"LMDoglib.dll";
			if(!System.IO.File.Exists(dogDllPath))
			{
				return 0;
			}

			try
			{
				DogIdDll.LMDogClass dogCls = new DogIdDll.LMDogClass();
				dogCls.DogFile = dogDllPath;
				if(!dogCls.IsCheck())
				{
					return dogFunctionType;
				}
			}
			catch
			{
				return 0;
			}
			// Four open parameters and a start address, passed unchanged to DOGOPEN and DOGCHECK.
			string strMyDogCheckLue = "13885;41667;44306;4783;60885";
			string[]strs = strMyDogCheckLue.Split(new char[]{';'});
			int nPlace1 = int.Parse(strs[0]);
			int nPlace2 = int.Parse(strs[1]);
			int nPlace3 = int.Parse(strs[2]);
			int nPlace4 = int.Parse(strs[3]);
			int nBeginAddr = int.Parse(strs[4]);
			long value;
			value = dog.DOGOPEN(nPlace1,nPlace2,nPlace3,nPlace4);
			if(value!=0)
				return dogFunctionType;

			try
			{
				value =dog.DOGCHECK(nBeginAddr);
				if(value!=0)
				{
					return 0;
				}

				// Reads words at indexes 0, 1, 2 and so on until DOGREAD returns non-zero, turning
				// each word into text.
				int i=0;
				StringBuilder sresult=new StringBuilder();

				while(dog.DOGREAD(i)== 0)
				{
					// A four-digit hex word holds two characters, low byte first: 0x4241 gives
					// "4241", c1 = 'B', c2 = 'A', appended as "AB". Any other length becomes a
					// single character of that value.
					string strb=dog.nReadValue.ToString("X");
					if(strb.Length==4)
					{
						char c1=(char)int.Parse(strb.Substring(0,2),System.Globalization.NumberStyles.HexNumber);
						char c2=(char)int.Parse(strb.Substring(2),System.Globalization.NumberStyles.HexNumber);
						sresult.Append(c2);
						sresult.Append(c1);
					}
					else
					{
						char c3=(char)int.Parse(strb, System.Globalization.NumberStyles.HexNumber);
						sresult.Append(c3);
					}

					i++;
				}
			
				// The text is split on ';' and each entry sets one bit by its prefix; entries
				// matching no prefix add nothing, and a repeated entry sets the same bit again.
				string [] strOrgLics=sresult.ToString().Split(new char[]{';'});
				foreach(string strOrgLic in strOrgLics)
				{
					if(strOrgLic.StartsWith("D=J91^WP"))
						dogFunctionType|= 0x01;
					if(strOrgLic.StartsWith("E=WPT51!"))
						dogFunctionType|= 0x02;
					if(strOrgLic.StartsWith("F=TII#P"))
						dogFunctionType|= 0x04;
					if(strOrgLic.StartsWith("G=T8I@W"))
						dogFunctionType|= 0x08;
					if(strOrgLic.StartsWith("H=BC&2"))
						dogFunctionType|= 0x10;
					if(strOrgLic.StartsWith("I=8872"))
						dogFunctionType|= 0x20;
					if(strOrgLic.StartsWith("J=9872"))
						dogFunctionType|= 0x40;
					if(strOrgLic.StartsWith("K=7622"))
						dogFunctionType|= 0x80;
					if(strOrgLic.StartsWith("L=T2$W"))
						dogFunctionType|= 0x100;


				}
			}
			catch{}
			finally
			{
				// Runs after success, failure or exception; an exception in the loop is swallowed
				// and the bits gathered so far are returned.
				dog.DOGCLOSE();
			}
		
			return dogFunctionType;
		}
		public void ReInit()
		{
			int val = DogFunctionType();
			// OR-ing FunctionType into the mask leaves it unchanged only when all its bits are
			// already set: mask 0x05 with FunctionType 0x04 gives 0x05, so OK, while FunctionType
			// 0x02 gives 0x07, so not.
			if((val | (int)this.FunctionType)==val)
			{
				_isDogOk = true;
				return;
			}
			_isDogOk=false;
		}
		public bool IsInitOk()
		{
			return _isDogOk;
		}
		//set IDBQuery
		public IDBQuery DBQuery
		{
			// Must be set before FindFromDB, which calls straight through it.
			set{_dbQuery =value;}
		}
		public System.Data.DataRow[] FindFromDB(string tableName,string filter,string sort)
		{
			return _dbQuery.FindFromDB(tableName,filter,sort);
		}

		public ParametersDefineDataSet.ParametersDefineRow GetFieldDefineByField(string field)
		{
			return this.ParametersDefines.ParametersDefine.FindByFieldName(field);

		}
		/// <summary>
		/// Without IsDoing the XML goes into the CalBookPath archive as the entry named by
		/// ParametersDefinePath; with it, the XML is written as a file and the dataset's changes
		/// are accepted.
		/// </summary>
		public void SaveParametersDefine()
		{

			if(!IsDoing)  
			{
				using(MemoryStream memStm = new MemoryStream())
				{
					this.ParametersDefines.WriteXml(memStm);
					// Rewinds so the zip helper reads the XML from its start rather than from the
					// end just written.
					memStm.Position =0;
					ZipFileOpUtil.SetStreamToZipFile(this.CalBookPath,memStm,this.ParametersDefinePath);
				}
			}
			else
			{
				this.ParametersDefines.WriteXml(this.ParametersDefinePath);
				this.ParametersDefines.AcceptChanges();
			}
		
	
		}
		/// <summary>
		/// Without IsDoing this is only an entry name inside the archive; with it, a full path
		/// under the base directory, with Soft\BasicComponents\ added when _isBS is set.
		/// </summary>
		public string ParametersDefinePath
		{
			
			get
			{

				if(!IsDoing)
				{
					return this.XmlTag+".xml";
				}
				else
				{
					string currentPath = AppDomain.CurrentDomain.BaseDirectory;
					if(!currentPath.EndsWith("\\"))
						currentPath+="\\";	
					if(_isBS)
					{
						currentPath+="Soft\\BasicComponents\\";
					}

					string defineFileName = this.XmlTag+".xml";
					return currentPath+defineFileName;
				}
			}
		}
		/// <summary>
		/// Both BuildCal's output and DoCalculate's load use this path, so they stay paired.
		/// </summary>
		public string WorkUnitCalDllPath
		{
			get
			{
				string currentPath = AppDomain.CurrentDomain.BaseDirectory;
				if(!currentPath.EndsWith("\\"))
					currentPath+="\\";
				if(_isBS)
				{
					currentPath+="Soft\\BasicComponents\\";					
				}

				string defineFileName = this.XmlTag+"_Cal.dll";
				return currentPath+defineFileName;
			}
		}
		public string WorkUnitCalClassName
		{
			get{return this.XmlTag+ "_Cal";}
		}
		public string WorkUnitCalNameSpace
		{
			get{return this.XmlTag;}
		}
		private string DWGPath
		{
			get
			{
				string currentPath = AppDomain.CurrentDomain.BaseDirectory;
				if(!currentPath.EndsWith("\\"))
					currentPath+="\\";
			
				string defineFileName = this.XmlTag+".dwg";
				return currentPath+defineFileName;
			}
		}
		/// <summary>
		/// Any type other than "VB" yields a .cs file; the folder is the base directory in every
		/// case.
		/// </summary>
		private string CalShapeCodePath(string type)
		{
			string fileExt= ".cs";
			if(type=="VB")
			{
				fileExt= ".vb";
			}
			string currentPath = AppDomain.CurrentDomain.BaseDirectory;
			if(!currentPath.EndsWith("\\"))
				currentPath+="\\";
			string defineFileName = this.XmlTag+"_Cal"+fileExt;
			return currentPath+defineFileName;
		}
		/// <summary>
		/// Mirrors SaveParametersDefine: an archive entry without IsDoing, a plain file with it; a
		/// missing plain file leaves ds unchanged.
		/// </summary>
		protected void ReadParameterDefine(ParametersDefineDataSet ds)
		{
			if(!IsDoing)
			{
				using(StreamReader sr = new StreamReader(ZipFileOpUtil.GetStreamFromZipfile(this.CalBookPath,this.ParametersDefinePath)))
				{
					ds.ReadXml(sr);
				}
			}
			else
			{
				if(new FileInfo(this.ParametersDefinePath).Exists)
				{
					ds.ReadXml(this.ParametersDefinePath);
					ds.AcceptChanges();
				}
			}
			
		}

		/// <summary>
		/// Returns the source last saved by BuildCal for that language, or an empty string when no
		/// such file exists.
		/// </summary>
		public string CalBasicCShapeCode(string type)
		{
			FileInfo fi = new FileInfo(this.CalShapeCodePath(type));
			if(fi.Exists)
			{
				using(StreamReader sr = fi.OpenText())
				{
					return sr.ReadToEnd();
				}
			}
			else
			{
				return string.Empty ;
			}
		}
		/// <summary>
		/// With IsDoing, a folder XmlTag plus "Books\" that is created on first access; without it,
		/// the archive file XmlTag plus "Books.jydcalbook". For XmlTag "Abc" that is ...\AbcBooks\
		/// or ...\AbcBooks.jydcalbook.
		/// </summary>
		public string CalBookPath
		{
			
			get
			{
				string currentPath = AppDomain.CurrentDomain.BaseDirectory;
				if(!currentPath.EndsWith("\\"))
					currentPath+="\\";

				if(_isBS)
				{
					currentPath+="Soft\\BasicComponents\\";
				}

				if(this.IsDoing)
				{
					currentPath+=this.XmlTag+"Books\\";
					if(!System.IO.Directory.Exists(currentPath))
					{
						System.IO.Directory.CreateDirectory(currentPath);
					}
				}
				else
					currentPath+=this.XmlTag+"Books.jydcalbook";
			
				return currentPath;
			}
		}
		public void Calculate(DOCTypeEnum docType)
		{

			DoCalculate(docType);
		}
		private void DoCalculate(DOCTypeEnum docType)
		{
			string DwgPath = this.DWGPath;
			


			// The assembly is loaded once per instance and again after BuildCal (of any unit of this
			// type) has written the file anew; it is read into memory, so BuildCal can write the file
			// again. If several types derive directly from CalBaseClass, the last one found is used.
			DateTime written = File.GetLastWriteTimeUtc(this.WorkUnitCalDllPath);
			if(this._calculator==null || written!=this._calWritten)
			{
				this._calWritten = written;
				this._calculator = null;

				Assembly calAssembly = Assembly.Load(File.ReadAllBytes(this.WorkUnitCalDllPath));
				foreach(System.Type type in calAssembly.GetTypes())
				{
					// Only direct subclasses count; a type deriving from a subclass of
					// CalBaseClass is skipped.
					if(type.BaseType==typeof(CalBaseClass))
					{
						this._calculator = System.Activator.CreateInstance(type) as CalBaseClass;
					}
				}
			}
			// Reached when the loaded assembly holds no direct CalBaseClass subclass.
			if(this._calculator ==null)
			{
				throw new Exception("找不到合适的计算器");
			}
			// Set on every run, including when the cached calculator is reused.
			this._calculator.WorkUnit = this;
			this._calculator.Calculate(docType);

		}
		public StringCollection CalBooks
		{
			get
			{
				return this._calculator.CalBookName;
			}
		}
		/// <summary>
		/// Clearing the calculator makes the next Calculate load the new DLL; the raw code is saved
		/// as source before it is wrapped and compiled.
		/// </summary>
		public System.CodeDom.Compiler.CompilerResults BuildCal(string code,string type)
		{
			this._calculator = null;
			return DoBuildCal(code,type);
		}
		private System.CodeDom.Compiler.CompilerResults DoBuildCal(string code,string type)
		{
			FileInfo fi = new FileInfo (this.CalShapeCodePath(type));
			using (StreamWriter sw = fi.CreateText())
			{
				sw.Write(code);
			}
			string codeTemp = string.Empty ;
			if(type == "C#")
			{
				// The user code becomes the class body, appended after the class line and closed
				// with two braces, so it may contain only members; the class name is XmlTag plus
				// "_Cal".
				codeTemp=@"using System;								//Line1
using System.Data;													//Line2
namespace ProjectSetting											//Line3
{																	//Line4
	public class {{{@ClassName}}}:CalBaseClass	//Line5
	{																//Line7		
";
				codeTemp = codeTemp.Replace("{{{@ClassName}}}",this.WorkUnitCalClassName);
				codeTemp += code;
				codeTemp+=System.Environment.NewLine;
				codeTemp+="\r\n\t}\r\n}";
			}
			else
			{
				// VB code is wrapped in a class inheriting ProjectSetting.CalBaseClass with no
				// namespace; any type other than "C#" takes this branch, and DoBuildCalInner then
				// throws for types other than "VB" after the source file has already been written.
				codeTemp= @"




Public Class {{{@ClassName}}}
    Inherits ProjectSetting.CalBaseClass


";
				codeTemp = codeTemp.Replace("{{{@ClassName}}}",this.WorkUnitCalClassName);
				codeTemp += code;
				codeTemp+=System.Environment.NewLine;
				codeTemp+="\r\nEnd Class";
			}
			return DoBuildCalInner(codeTemp,type);
		}


		private System.CodeDom.Compiler.CompilerResults DoBuildCalInner(string code,string type)
		{
			
			switch(type)
			{
				case	"C#":
					return DoBuildCal(code,new Microsoft.CSharp.CSharpCodeProvider ());
				case	"VB":
					return DoBuildCal(code,new Microsoft.VisualBasic.VBCodeProvider ());
				default:
					throw new Exception("无法编译"+type+"代码");
			}
		}
		/// <summary>
		/// Compiles against System, System.Drawing, System.Data and IxveMex.dll; source errors come
		/// back in the result's Errors rather than as an exception, so the caller has to inspect
		/// them.
		/// </summary>
		private System.CodeDom.Compiler.CompilerResults DoBuildCal(string code,CodeDomProvider provider)
		{
			string frameworkDllPath = AppDomain.CurrentDomain.BaseDirectory;
			if(!frameworkDllPath.EndsWith("\\"))
				frameworkDllPath+="\\";
			frameworkDllPath+="IxveMex.dll";
			System.CodeDom.Compiler.ICodeCompiler compiler =provider.CreateCompiler();
			// Writes to the same DLL path that DoCalculate loads. IxveMex.dll must be in the base
			// directory.
			CompilerParameters para = new CompilerParameters(new string[]{"System.dll","System.Drawing.dll","System.Data.dll",frameworkDllPath},this.WorkUnitCalDllPath,false);
			para.GenerateExecutable=false;
			
			return compiler.CompileAssemblyFromSource(para,code);						
		}
		/// <summary>
		/// Fields with a definition row are range-checked before storing, with inclusive bounds:
		/// MaxValue 10 rejects "12" but accepts "10". When a bound exists, the value must parse as
		/// a double or double.Parse throws; fields without a row are stored unchecked.
		/// </summary>
		public override void SetField(string field,object val)
		{
			ParametersDefineDataSet.ParametersDefineRow row = this.GetFieldDefineByField(field);
			if(row!=null)
			{
				if(!row.IsMaxValueNull())
				{
					double x = double.Parse(val.ToString());
					if( x>row.MaxValue )
					{
						throw new System.Exception("对不起，"+row.AliasName+"大于最大允许值"+row.MaxValue.ToString());
					}
				}
				if(!row.IsMinValueNull())
				{
					double x = double.Parse(val.ToString());
					if( x<row.MinValue )
					{
						throw new System.Exception("对不起，"+row.AliasName+"小于最小允许值"+row.MinValue.ToString());
					}
				}
			}

			base.SetField(field,val);
		}
		/// <summary>
		/// Copies current values into each definition's DefaultValue, then persists them;
		/// definitions without a current value keep their old default.
		/// </summary>
		public void SaveAsDefault()
		{
			
			foreach(ParametersDefineDataSet.ParametersDefineRow def in this.ParametersDefines.ParametersDefine)
			{
				KeyValuePairDataSet.KeyValuePairRow rowVal = _keyValues.KeyValuePair.FindByKey(def.FieldName);
				if(rowVal!=null)
				{
					def.DefaultValue = rowVal.Value;
				}
			}
			SaveParametersDefine();
		}
		/// <summary>
		/// Reverse of SaveAsDefault, in memory only: defaults are copied into current values and
		/// nothing is read from or written to disk.
		/// </summary>
		public void LoadDefault()
		{

			foreach(ParametersDefineDataSet.ParametersDefineRow def in this.ParametersDefines.ParametersDefine)
			{
				KeyValuePairDataSet.KeyValuePairRow rowVal = _keyValues.KeyValuePair.FindByKey(def.FieldName);
				if(rowVal!=null)
				{
					rowVal.Value = def.DefaultValue;
				}
			}

		}
		public virtual void ValidateData()
		{}

		/// <summary>
		/// Explicit interface implementation forwarding to the virtual method, so overrides also
		/// apply to calls made through IBook.
		/// </summary>
		bool IBook.GetReportFieldInfo(string tag, ReportResult rptResult)
		{
			return this.GetReportFieldInfo(tag,rptResult);
		}
	}
}
