using System;
using System.Runtime.InteropServices;

namespace FMOD
{
	// FMOD ENUMS ===================================================================================
	// file callbacks
	public delegate RESULT FILE_OPENCALLBACK([MarshalAs(UnmanagedType.LPWStr)]string name, int unicode, ref uint filesize, ref IntPtr handle, ref IntPtr userdata);
	/// <summary>
	/// A delegate handed to native code must stay referenced for as long as the library may call
	/// it. Otherwise the garbage collector can reclaim it.
	/// </summary>
	public delegate RESULT FILE_CLOSECALLBACK(IntPtr handle, IntPtr userdata);
	public delegate RESULT FILE_READCALLBACK(IntPtr handle, IntPtr buffer, uint sizebytes, ref uint bytesread, IntPtr userdata);
	public delegate RESULT FILE_SEEKCALLBACK(IntPtr handle, int pos, IntPtr userdata);

	public enum CHANNELINDEX
	{
	    /// <summary>
	    /// Negative values are sentinels rather than real channel indices. FREE lets the library
	    /// pick any free channel, as StartLevel and PlayActual rely on.
	    /// </summary>
	    FREE  = -1,
	    REUSE = -2
	}

	public enum CHANNEL_CALLBACKTYPE
	{
	    END,			/* Called when a sound ends */
	    VIRTUALVOICE,	/* Called when a voice is swapped out or swapped in */
	    SYNCPOINT,		/* Called when a syncpoint is encountered. Can be from wav file markers. */
	    OCCLUSION,		/* Called when the channel has its geometry occlusion value calculated. */

	    /// <summary>
	    /// Counts the callback kinds above, 4, and must stay last.
	    /// </summary>
	    MAX
	}

	// Channel and FX callback types
	public delegate RESULT CHANNEL_CALLBACK (IntPtr channelraw, CHANNEL_CALLBACKTYPE type, IntPtr commanddata1, IntPtr commanddata2);
	public delegate float CB_3D_ROLLOFFCALLBACK (IntPtr channelraw, float distance);

	// delay notification types
	public enum DELAYTYPE
	{
	    END_MS            = 0,            // time stamp is in milliseconds from now.
	    DSPCLOCK_START    = 1,            // time stamp is in parent clock time of when the channel/channelgroup will start.
	    DSPCLOCK_END      = 2,            // time stamp is in parent clock time of when the channel/channelgroup will stop.
	    DSPCLOCK_PAUSE    = 3,            // time stamp is in parent clock time of when the channel/channelgroup should stop pausing itself. (delayed pausing, eg sync from host)

	    MAX               = 4             // maximum number of types supported
	}

	/// <summary>
	/// Used with the CDTOC structure retrieved from FMOD_System_GetCDTOC
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct CDTOC
	{
	    public int         numtracks;                          // Number of tracks on the CD.
	    /// <summary>
	    /// SizeConst must remain 100 to match the native fixed-size arrays, or later fields are
	    /// read at the wrong offsets.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
	    public int[]       min;                                // The start offset of the track in minutes.
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
	    public int[]       sec;                                // The start offset of the track in seconds.
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
	    public int[]       frame;                              // The start offset of the track in frames (588 samples).
	}

	/*
	   DSP STRUCTURES
	*/

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DSP_STATE
	{
	    /// <summary>
	    /// Sequential layout mirrors the native struct, so field order and types must not change.
	    /// </summary>
	    public IntPtr   instance;
	    public IntPtr   plugindata;
	    public ushort   speakermask;
	}

}
