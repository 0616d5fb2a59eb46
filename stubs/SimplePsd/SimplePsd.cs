// Stand-in for the SimplePsd library (not served by a package registry): reads the composite image of a PSD file.
namespace SimplePsd
{
	public class CPSD // pending
	{
	}
}
