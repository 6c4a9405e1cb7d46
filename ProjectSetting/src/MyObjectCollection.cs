/*
 * Keeps a typed list of MyObject on CollectionBase. Remove ignores an object that is not in the
 * list, and Contains and Remove match with Equals.
 */
namespace ProjectSetting
{
	using System.Collections;

	public class MyObjectCollection : CollectionBase
	{
		public MyObject this[int index]
		{
			get{return (MyObject)List[index];}
		}
		public int Add(MyObject obj)
		{
			return List.Add(obj);
		}
		public void Remove(MyObject obj)
		{
			if(List.Contains(obj))
				List.Remove(obj);
		}
		public bool Contains(MyObject obj)
		{
			return List.Contains(obj);
		}
	}
}
