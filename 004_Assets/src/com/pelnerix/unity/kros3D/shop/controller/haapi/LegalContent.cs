/*
 * Data holders for legal text: a current version string and an array of numbered, titled sections
 * under CGU.
 */
namespace com.pelnerix.unity.kros3D.shop.controller.haapi
{
    public class LegalContent
	{
		public string current_version;
		public Texts texts;
	}

	public class Texts
	{
		public SubContent[] CGU;
	}

	public class SubContent
	{
		public string sTitle;
		public int iNumber;
		public string sContent;	
	}
}
