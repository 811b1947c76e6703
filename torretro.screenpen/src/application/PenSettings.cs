using System.IO;

namespace torretro.screenpen.application
{
    /// <summary>
    /// The settings file and the values that the program reads from it.
    /// </summary>
    public class PenSettings
    {
        /// <summary>
        /// The settings file beside the program, with the nodes graphics, imagepath and imagetype.
        /// </summary>
        public static string ROOTPATH = Path.Combine(Path.GetDirectoryName(typeof(PenSettings).Assembly.Location), "ScreenPenSettings.xml");

        /// <summary>
        /// "Yes" shows the toolbar at start; anything else runs without it.
        /// </summary>
        public static string IsUIEnable = "";

        /// <summary>
        /// The folder that screenshots are saved in.
        /// </summary>
        public static string SaveImagePath = "";

        /// <summary>
        /// The image format that screenshots are saved as, such as png.
        /// </summary>
        public static string ImageType = "";
    }
}
