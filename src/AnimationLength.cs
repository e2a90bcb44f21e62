namespace Hardcore_Sinkopation
{
    /// <summary>
    /// Animation lengths handed to AnimatedObject.PlayAnimation, in frame steps.
    /// </summary>
    public static class AnimationLength
    {
        /// <summary>
        /// The player's hit animation: six steps through the frames "Player" and "hit".
        /// </summary>
        public const int PLAYERHIT = 6;
    }
}
