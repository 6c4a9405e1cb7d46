using System.Xml;
using OtherWork;
using Other_WorkUnit.JGDZ_WordUnit;
using ProjectSetting;
using Xunit;

namespace AQSoft.Tests
{
	public class OtherWorkTests
	{
		private static double Result(WorkUnit unit, string tag)
		{
			ReportResult r = new ReportResult();
			Assert.True(((IBook)unit).GetReportFieldInfo(tag, r));
			return double.Parse(r.result.ToString());
		}

		[Fact]
		public void GroupsRebuildTheirUnitsFromASavedProject()
		{
			Group[] groups = { new HNTWorkGroup(), new GJZJWorkGroup(), new JGDZWorkGroup() };
			string[][] tags = {
				new[] { "HNT_ZYSLFKZ", "HNT_JZQLFKZ", "HNT_LFKZCS", "HNT_WDKZJS", "HNT_JZHLFKZ", "HNT_SSFJS", "HNT_JGWYZJS", "HNT_TLLJS", "HNT_XJSGJS", "HNT_PHBJS" },
				new[] { "GJZJ_GJZJ", "GJZJ_GJGQDWDX", "GJZJ_GJGLJ" },
				new[] { "JGDZ_DSJS", "JGDZ_DZGJJS", "JGDZ_HCYHCZJS", "JGDZ_JYJJS", "JGDZ_MD", "JGDZ_JJLDXLPT", "JGDZ_GGSJJ", "JGDZ_JJFHP" } };
			for (int g = 0; g < groups.Length; g++)
			{
				Project project = new Project();
				project.AddChild(groups[g]);
				foreach (string tag in tags[g])
					groups[g].AddChild(groups[g].CreateChildByTag(tag, ""));
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Project");
				doc.AppendChild(root);
				project.Save2Xml(doc, root, "");
				Project again = new Project();
				again.FromXml(root, "");
				MyObject group = again.Children[0];
				Assert.Equal(groups[g].GetType(), group.GetType());
				Assert.Equal(tags[g].Length, group.Children.Count);
				for (int i = 0; i < tags[g].Length; i++)
				{
					Assert.Equal(tags[g][i], group.Children[i].XmlTag);
					Assert.NotEqual(0, (int)((WorkUnit)group.Children[i]).FunctionType);
				}
			}
		}

		[Fact]
		public void HoistFrameCalculatesFromItsDefaults()
		{
			JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
			unit.Calculate(DOCTypeEnum.RTF);
			Assert.True(unit.CalBooks.Contains("格勾式计算"));
			// Tower slenderness: 30 m = 3000 cm over √(I/4A) of four ∟75×8 legs on the 1.6 m side.
			Assert.Equal(38.58, Result(unit, "Field_Res_40"), 2);
			// Boom N'Ex = π²·206000·A/(1.1λ²): Φ121×4, A = 1470.27 mm², λ = 6000/41.39 = 144.96.
			Assert.Equal(129317.28, Result(unit, "Field_Res_28"), 1);
		}
	}
}
