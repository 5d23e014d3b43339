using System.Drawing;
using System.Resources;


namespace AsignDInput {
/// <summary>
/// Reads the button pictures of the assignment dialog from Resource.resx.
/// </summary>
internal static class Resource {
	private static ResourceManager	resourceMan	= new ResourceManager("AsignDInput.Resource", typeof(Resource).Assembly);

	internal static Bitmap	btn00_A		{ get { return (Bitmap)resourceMan.GetObject("btn00_A"); } }
	internal static Bitmap	btn01_B		{ get { return (Bitmap)resourceMan.GetObject("btn01_B"); } }
	internal static Bitmap	btn02_X		{ get { return (Bitmap)resourceMan.GetObject("btn02_X"); } }
	internal static Bitmap	btn03_Y		{ get { return (Bitmap)resourceMan.GetObject("btn03_Y"); } }
	internal static Bitmap	btn04_LB	{ get { return (Bitmap)resourceMan.GetObject("btn04_LB"); } }
	internal static Bitmap	btn05_RB	{ get { return (Bitmap)resourceMan.GetObject("btn05_RB"); } }
	internal static Bitmap	btn06_LT	{ get { return (Bitmap)resourceMan.GetObject("btn06_LT"); } }
	internal static Bitmap	btn07_RT	{ get { return (Bitmap)resourceMan.GetObject("btn07_RT"); } }
	internal static Bitmap	btn08_back	{ get { return (Bitmap)resourceMan.GetObject("btn08_back"); } }
	internal static Bitmap	btn09_start	{ get { return (Bitmap)resourceMan.GetObject("btn09_start"); } }
}

}
