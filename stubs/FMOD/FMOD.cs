// Plain stand-in for FMOD Ex's native library and its C# wrapper, which can't be had here.
// It holds only the members the game calls; it opens no device and plays no sound.
using System;

namespace FMOD
{
    public enum RESULT
    {
        OK
    }

    public enum INITFLAGS
    {
        NORMAL
    }

    public enum MODE
    {
        HARDWARE
    }

    public class Factory
    {
        public static RESULT System_Create(ref System system)
        {
            system = new System();
            return RESULT.OK;
        }
    }

    public class System
    {
        public const uint VERSION = 0x00043400;

        public RESULT init(int maxchannels, INITFLAGS flags, IntPtr extradriverdata)
        {
            return RESULT.OK;
        }

        public RESULT getVersion(ref uint version)
        {
            version = VERSION;
            return RESULT.OK;
        }

        public RESULT createSound(string name, MODE mode, ref Sound sound)
        {
            sound = new Sound();
            return RESULT.OK;
        }

        public RESULT playSound(CHANNELINDEX channelid, Sound sound, bool paused, ref Channel channel)
        {
            channel = new Channel();
            return RESULT.OK;
        }

        public RESULT update()
        {
            return RESULT.OK;
        }
    }

    public class Sound
    {
    }

    public class Channel
    {
        public RESULT setVolume(float volume)
        {
            return RESULT.OK;
        }

        public RESULT setPan(float pan)
        {
            return RESULT.OK;
        }
    }

    public class Error
    {
        public static string String(RESULT errcode)
        {
            return errcode.ToString();
        }
    }
}
