namespace Hardcore_Sinkopation
{
    /// <summary>
    /// Animation lengths handed to AnimatedObject.PlayAnimation, in frame steps.
    /// </summary>
    public static class playsound
    {
        /// <summary>
        /// The player's hit animation: six steps through the frames "Player" and "hit".
        /// </summary>
        public const int AUDIO_ENUM_BEAR = 6;
    }
}
