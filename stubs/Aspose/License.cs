/*
 * Stand-in for Aspose.Slides (a commercial library that writes presentations): its licence
 * object. The stand-in needs no licence; SetLicense only records the file it is given.
 */
namespace Aspose.Slides
{
	public class License
	{
		public string LicenseFile { get; private set; }

		public void SetLicense(string fileName)
		{
			LicenseFile = fileName;
		}
	}
}
