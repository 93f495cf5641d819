/*
 * Stand-in for Aspose.Slides (a commercial library that writes presentations): its licence
 * object. The stand-in needs no licence; SetLicense does nothing.
 */
namespace Aspose.Slides
{
	public class License
	{
		public void SetLicense(string fileName)
		{
		}
	}
}
