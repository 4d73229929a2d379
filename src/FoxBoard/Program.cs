namespace FoxBoard
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This must run before any form is created.
            ApplicationConfiguration.Initialize();
            // The tile images are handed over before the form is constructed.
            FoxBoardControl.Setup(Resource.imgSword, Resource.imgBox1, Resource.imgBox2, Resource.imgFox, Resource.imgSpace, Resource.imgWall);
            Application.Run(new FrmTresureScan());
        }
    }

    /// <summary>
    ///  The start-up settings that .NET 6 and later generate; written here for .NET Framework.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
