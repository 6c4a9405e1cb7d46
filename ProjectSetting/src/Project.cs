/*
 * Defines the root of the object tree. It holds the saved flag that MyObject's edits clear and
 * exposes its own field store. It rebuilds saved groups by searching the loaded assemblies, and
 * the assemblies they reference, for a concrete Group subclass whose public const Tag matches.
 * IsSaved is set only after the base load finishes, because attaching children during the load
 * clears it.
 */
namespace ProjectSetting
{
	using System;
	using System.Reflection;
	using System.Collections.Generic;
	using System.Xml;

	public class Project : MyObject
	{
		public const string Tag = "Project";
		/// <summary>
		/// The flag starts false, so a new project counts as unsaved until it is loaded.
		/// </summary>
		private bool _isSaved = false;

		public Project()
		{
		}
		public override string XmlTag
		{
			get{return Tag;}
		}
		public bool IsSaved
		{
			get{return _isSaved;}
			set{_isSaved = value;}
		}
		/// <summary>
		/// The project's own values, which a report reads before a unit's.
		/// </summary>
		public KeyValuePairDataSet KeyValuesPairs
		{
			get{return _keyValues;}
		}
		public override void FromXml(XmlNode node,string version)
		{
			base.FromXml(node,version);
			// The flag is set after the load because base.FromXml calls AddChild and SetField,
			// which clear it.
			_isSaved = true;
		}
		/// <summary>
		/// Finds the Group subclass whose const Tag is the tag, in the loaded assemblies and those
		/// they reference.
		/// </summary>
		public override MyObject CreateChildByTag(string tag,string version)
		{
			// The search starts from the assemblies already loaded, and the list grows as
			// references are loaded. The index loop also visits the assemblies added along the
			// way.
			List<Assembly> assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			HashSet<string> seen = new HashSet<string>();
			for(int i=0;i<assemblies.Count;i++)
			{
				Assembly asm = assemblies[i];
				// seen stops an assembly from being scanned twice, and assemblies in the GAC are
				// neither scanned nor followed.
				if(!seen.Add(asm.FullName) || asm.GlobalAssemblyCache)
					continue;
				Type[] types;
				try
				{
					types = asm.GetTypes();
				}
				catch(ReflectionTypeLoadException ex)
				{
					// If the assembly only partly loads, the types that did load are kept. The
					// failed entries are null, which the test below skips.
					types = ex.Types;
				}
				foreach(Type type in types)
				{
					// Only concrete Group subclasses are considered; abstract classes and
					// non-groups are skipped.
					if(type==null || type.IsAbstract || !type.IsSubclassOf(typeof(Group)))
						continue;
					// DeclaredOnly and IsLiteral require the class itself to declare a const Tag;
					// an inherited Tag or a static readonly field does not count.
					FieldInfo field = type.GetField("Tag",BindingFlags.Public|BindingFlags.Static|BindingFlags.DeclaredOnly);
					if(field!=null && field.IsLiteral && (string)field.GetRawConstantValue()==tag)
						return (MyObject)Activator.CreateInstance(type);
				}
				// References are queued rather than scanned right away, so the search runs
				// breadth-first.
				foreach(AssemblyName name in asm.GetReferencedAssemblies())
				{
					if(seen.Contains(name.FullName))
						continue;
					try
					{
						// A reference that fails to load is ignored and is not searched.
						assemblies.Add(Assembly.Load(name));
					}
					catch
					{
					}
				}
			}
			// Without a match the base returns null, so FromXml skips that child.
			return base.CreateChildByTag(tag,version);
		}
	}
}
