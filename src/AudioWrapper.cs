/*
 * Loads two six-sound sets and a one-shot flourish through FMOD at construction, then plays them
 * on demand. Callers reach the shared instance through GetAudioWrapper, call StartLevel for the
 * flourish, Dark or Bright with an index from 0 to 5 for a tone, and Update each frame so FMOD can
 * process playback. Any non-OK result passed to HandleError ends the process with exit code -1.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using FMOD;

namespace Hardcore_Sinkopation
{
    public class AudioWrapper
    {
        FMOD.System System;
        FMOD.Sound[] dark;
        FMOD.Sound[] bright;
        FMOD.Channel[] channels;
        FMOD.Sound flourish;
        FMOD.Channel flourish_channel;
        public static AudioWrapper global;

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object afterwards.
        /// </summary>
        public static AudioWrapper GetAudioWrapper()
        {
            if (AudioWrapper.global == null)
                AudioWrapper.global = new AudioWrapper();
            return AudioWrapper.global;
        }

        public AudioWrapper()
        {
            FMOD.RESULT res;
            uint version = 0;

            //Init
            res = FMOD.Factory.System_Create(ref System);
            HandleError(res);
            System.init(32, FMOD.INITFLAGS.NORMAL, IntPtr.Zero);
            res = System.getVersion(ref version);
            HandleError(res);

            //Load audio
            this.dark = new Sound[6];
            this.bright = new Sound[6];
            this.channels = new Channel[6];

            // Each name gives two paths under Audio in the working directory, bright and dark, so
            // index i in both arrays comes from the same file name; a file that fails to load
            // exits the program.
            string[] tracks = { "c", "d", "e", "f", "g", "a" };
            for(int i=0;i<tracks.Length;i++)
            {
                res = System.createSound(Directory.GetCurrentDirectory() + "\\Audio\\bright\\" + tracks[i] + ".ogg", FMOD.MODE.HARDWARE, ref bright[i]);
                HandleError(res, "Unable to load " + Directory.GetCurrentDirectory() + "\\Audio\\bright\\" + tracks[i] + ".ogg");
                res = System.createSound(Directory.GetCurrentDirectory() + "\\Audio\\dark\\" + tracks[i] + ".ogg", FMOD.MODE.HARDWARE, ref dark[i]);
                HandleError(res, "Unable to load " + Directory.GetCurrentDirectory() + "\\Audio\\dark\\" + tracks[i] + ".ogg");
            }

            res = System.createSound(Directory.GetCurrentDirectory() + "\\Audio\\entrance.ogg", FMOD.MODE.HARDWARE, ref flourish);
            HandleError(res, "Unable to load " + Directory.GetCurrentDirectory() + "\\Audio\\entrance.ogg");
        }

        public void StartLevel()
        {
            System.playSound(CHANNELINDEX.FREE, flourish, false, ref flourish_channel);
            flourish_channel.setVolume(0.5f);
        }

        public void Update(GameTime elapsed)
        {
            this.System.update();
        }

        public void Dark(uint tone)
        {
            this.PlayActual(tone, this.dark);
        }

        public void Bright(uint tone)
        {
            this.PlayActual(tone, this.bright);
        }

        private void PlayActual(uint track, FMOD.Sound[] tone)
        {
            // track must be below 6 or the array access throws; because FREE lets FMOD pick a
            // channel each time, channels[track] keeps only the most recent channel started for
            // that index.
            FMOD.RESULT result = System.playSound(CHANNELINDEX.FREE, tone[track], false, ref channels[track]);
            channels[track].setVolume(0.2f);
            HandleError(result, "There was an error while playing track " + track);
            // Pan spreads the indices across the stereo field: 0 gives -1, 3 gives 0 and 5 gives
            // about 0.67.
            result = channels[track].setPan(track / 3f - 1);
            HandleError(result);
        }

        private void HandleError(RESULT result)
        {
            HandleError(result, result + " - " + FMOD.Error.String(result));
        }

        private void HandleError(RESULT result, string message)
        {
            if (result != FMOD.RESULT.OK)
            {
                global::System.Environment.Exit(-1);
            }
        }
    }
}
