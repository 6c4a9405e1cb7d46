/*
 * Tests for scaffold work units. One runs a unit's calculation and checks where it fails: a
 * NullReferenceException raised in IxlaTec.CalA during WorkUnit.FindFromDB. The other writes a
 * project holding a group and a unit to XML, reads it back, and checks that the unit's type, name
 * and field value come back unchanged.
 */
using System;
using System.Xml;
using JSJWork;
using ProjectSetting;
using Xunit;

namespace AQSoft.Tests
{
	public class JSJWorkTests
	{
		[Fact]
		public void ScaffoldUnitLoadsIxlaTecAndStopsAtItsFirstHiddenLookup()
		{
			JSJ_XTXG unit = new JSJ_XTXG();
			unit.SetField("Pd", "3");
			unit.SetField("A", "1.2;2.4");

			// Behind the licence gate. CalA reads its inputs, then looks up a table whose name is
			// hidden (""); the unit has no data for it, so WorkUnit.FindFromDB fails there.
			Exception ex = Assert.ThrowsAny<Exception>(() => unit.Calculate(DOCTypeEnum.RTF));

			Assert.Equal("IxlaTec.IxlaTec", unit.Calculator.GetType().FullName);
			Assert.IsType<NullReferenceException>(ex);
			// Both frames must appear, which pins the failure to the table lookup inside CalA.
			Assert.Contains("IxlaTec.CalA", ex.StackTrace);
			Assert.Contains("WorkUnit.FindFromDB", ex.StackTrace);
		}

		[Fact]
		public void GroupRebuildsItsUnitByTagFromSavedXml()
		{
			Project project = new Project();
			JSJWorkGroup group = new JSJWorkGroup();
			project.AddChild(group);
			JSJ_XTXG unit = new JSJ_XTXG();
			unit.Name = "型钢悬挑脚手架";
			group.AddChild(unit);
			unit.SetField("Pd", "3");

			XmlDocument doc = new XmlDocument();
			XmlNode node = doc.AppendChild(doc.CreateElement("Project"));
			// The tree is written under node and read back from that same node, using the same
			// version string.
			project.Save2Xml(doc, node, "1.0");
			Project loaded = new Project();
			loaded.FromXml(node, "1.0");

			// Checking the concrete types shows that each child is rebuilt as its own class.
			JSJWorkGroup loadedGroup = Assert.IsType<JSJWorkGroup>(loaded.Children[0]);
			JSJ_XTXG loadedUnit = Assert.IsType<JSJ_XTXG>(loadedGroup.Children[0]);
			Assert.Equal("型钢悬挑脚手架", loadedUnit.Name);
			Assert.Equal("3", loadedUnit.GetByField("Pd"));
		}
	}
}
