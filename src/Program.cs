namespace Hardcore_Sinkopation
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (HardcoreSink game = new HardcoreSink())
            {
                game.Run();
            }
        }
    }
#endif
}
