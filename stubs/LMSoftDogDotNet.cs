// Stand-in for the licence dongle's .NET interface (LMSoftDogDotNet). No dongle device is present
// on this machine, so opening it fails and nothing can be read: the licence check stays closed.
namespace LMSoftDogDotNet
{
	public class CLMSoftDogClass
	{
		private const int NoDevice = 1;
		private int _readValue = 0;

		public int nReadValue
		{
			get{return _readValue;}
		}
		public int DOGOPEN(int place1,int place2,int place3,int place4)
		{
			return NoDevice;
		}
		public int DOGCHECK(int beginAddr)
		{
			return NoDevice;
		}
		public int DOGREAD(int addr)
		{
			return NoDevice;
		}
		public int DOGCLOSE()
		{
			return 0;
		}
	}
}
