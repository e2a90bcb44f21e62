using System;

namespace FMOD
{
	// definitions for all dsp unit types ========================================================
	/*
	    FMOD DSP Types.
	*/
	public enum DSP_CHORUS
	{
	    /// <summary>
	    /// Member order gives the parameter index passed to the native library. Entries in these
	    /// enums must not be reordered or removed, or settings land on the wrong parameter.
	    /// </summary>
	    DRYMIX,
	    WETMIX1,
	    WETMIX2,
	    WETMIX3,
	    DELAY,
	    RATE,
	    DEPTH,
	    FEEDBACK
	}

	public enum DSP_COMPRESSOR /* Old Compressor effect */
	{
	    THRESHOLD,   /* Threshhold in DB. Default = 0.  Range = -60 to 0. */
	    ATTACK,      /* Attack in ms. Default = 10.  Range = 10 to 200. */
	    RELEASE,     /* Release in ms. Default = 50.  Range = 20 to 1000. */
	    GAINMAKEUP   /* Make up gain of signal after compressing in dB. Default = 0.  Range = 0 to 30. */
	}

	public enum DSP_DISTORTION
	{
	    LEVEL
	}

	public enum DSP_ECHO
	{
	    /// <summary>
	    /// Same index rule as above; DELAY is parameter 0 of the echo unit.
	    /// </summary>
	    DELAY,
	    DECAYRATIO,
	    MAXCHANNELS,
	    DRYMIX,
	    WETMIX
	} 

	public enum DSP_FFT_WINDOW
	{
	    RECT,
	    TRIANGLE,
	    HAMMING,
	    HANNING,
	    BLACKMAN,
	    BLACKMANHARRIS,

	    /// <summary>
	    /// Not a window shape: it equals the number of shapes above, 6, and must stay last.
	    /// </summary>
	    MAX
	}

	public enum DSP_FLANGE
	{
	    DRYMIX,
	    WETMIX,
	    DEPTH,
	    RATE
	}

	public enum DSP_HIGHPASS
	{
	    CUTOFF,
	    RESONANCE
	}

	public enum DSP_ITECHO
	{
	    WETDRYMIX,
	    FEEDBACK,
	    LEFTDELAY,
	    RIGHTDELAY,
	    PANDELAY
	}

	public enum DSP_ITLOWPASS
	{
	    CUTOFF,
	    RESONANCE
	}

	public enum DSP_LOWPASS
	{
	    CUTOFF,
	    RESONANCE
	}

	public enum DSP_LOWPASS_SIMPLE
	{
	    CUTOFF
	}

	public enum DSP_NORMALIZE
	{
	    FADETIME,
	    THRESHHOLD,
	    MAXAMP
	}

	public enum DSP_OSCILLATOR
	{
	    /// <summary>
	    /// TYPE is index 0 and RATE index 1; both are passed as plain integers to the native call.
	    /// </summary>
	    TYPE, 
	    RATE  
	}

	public enum DSP_PARAMEQ
	{
	    CENTER,
	    BANDWIDTH,
	    GAIN
	}

	public enum DSP_PITCHSHIFT
	{
	    PITCH,
	    FFTSIZE,
	    OVERLAP,
	    MAXCHANNELS
	}

	public enum DSP_RESAMPLER /* DSP that resamples a signal to a target sample rate. */
	{
	    NOINTERP,
	    LINEAR,
	    CUBIC,
	    SPLINE,
	    
	    /// <summary>
	    /// Set explicitly to 4, the count of the modes above; adding a mode requires raising it.
	    /// </summary>
	    MAX = 4
	}

	public enum DSP_REVERB
	{
	    /// <summary>
	    /// Index rule as above; ROOMSIZE is parameter 0.
	    /// </summary>
	    ROOMSIZE, 
	    DAMP, 
	    WETMIX, 
	    DRYMIX, 
	    WIDTH, 
	    MODE, 
	}

	public enum DSP_SFXREVERB /* Reverb SFX unit - this is the interface into the global reverb.  Use FMOD_REVERB_CHANNELPROPERTIES to drive this. Can also be done through a CHANNELGROUP. * / */
	{
	    DRYLEVEL,					/* (dB)    < -10000.0, 1000.0 >     Dry Level    : Mix level of dry signal in output in mB.  Ranges from -10000.0 to 1000.0.  Default is 0. */
	    ROOM,						/* (dB)    < -10000.0, 0.0 >        Room         : Room effect level at low frequencies in mB.  Ranges from -10000.0 to 0.0.  Default is -10000.0. */
	    ROOMHF,						/* (dB)    < -10000.0, 0.0 >        Room HF      : Room effect high-frequency level in mB.  Ranges from -10000.0 to 0.0.  Default is 0.0. */
	    ROOMROLLOFFFACTOR,			/* (linear)< 0.0, 10.0 >            Room Rolloff : Like DS3D flRolloffFactor but for room effect.  Ranges from 0.0 to 10.0.  Default is 10.0. */
	    DECAYTIME,					/* (secs)  < 0.1, 20.0 >            Decay Time   : Reverberation decay time at low-frequencies in seconds.  Ranges from 0.1 to 20.0.  Default is 1.0. */
	    DECAYHFRATIO,				/* (linear)< 0.1, 2.0 >             Decay HF Ratio : High-frequency to low-frequency decay time ratio.  Ranges from 0.1 to 2.0.  Default is 0.5. */
	    REFLECTIONSLEVEL,			/* (dB)    < -10000.0, 1000.0 >     Reflections  : Early reflections level relative to room effect in mB.  Ranges from -10000.0 to 1000.0.  Default is -10000.0. */
	    REFLECTIONSDELAY,			/* (secs)  < 0.0, 0.3 >             Reflect Delay: Delay time of first reflection in seconds.  Ranges from 0.0 to 0.3.  Default is 0.02. */
	    REVERBLEVEL,				/* (dB)    < -10000.0, 2000.0 >     Reverb       : Late reverberation level relative to room effect in mB.  Ranges from -10000.0 to 2000.0.  Default is 0.0. */
	    REVERBDELAY,				/* (secs)  < 0.0, 0.1 >             Reverb Delay : Late reverberation delay time relative to first reflection in seconds.  Ranges from 0.0 to 0.1.  Default is 0.04. */
	    DIFFUSION,					/* (percent)< 0.0, 100.0 >          Diffusion    : Reverberation diffusion (echo density) in percent.  Ranges from 0.0 to 100.0.  Default is 100.0. */
	    DENSITY,					/* (percent)< 0.0, 100.0 >          Density      : Reverberation density (modal density) in percent.  Ranges from 0.0 to 100.0.  Default is 100.0. */
	    HFREFERENCE,				/* (Hz)    < 20.0, 20000.0 >        HF Reference : Reference high frequency in Hz.  Ranges from 20.0 to 20000.0.  Default is 5000.0. */
	    ROOMLF,						/* (dB)    < -10000.0, 0.0 >        Room LF      : Room effect low-frequency level in mB.  Ranges from -10000.0 to 0.0.  Default is 0.0. */
	    LFREFERENCE					/* (Hz)    < 20.0, 1000.0 >         LF Reference : Reference low-frequency in Hz.  Ranges from 20.0 to 1000.0.  Default is 250.0. */
	}

	public enum DSP_TREMOLO
	{
	    /// <summary>
	    /// Index rule as above; the eight tremolo parameters run from 0 to 7.
	    /// </summary>
	    FREQUENCY, 
	    DEPTH,
	    SHAPE,
	    SKEW,
	    DUTY,
	    SQUARE,
	    PHASE,
	    SPREAD
	}

	/*
	    Callback types
	*/
	public delegate RESULT DSP_CREATECALLBACK (ref DSP_STATE dsp_state);
	/// <summary>
	/// These delegate signatures are marshalled to native function pointers, so parameter types and
	/// order must match the native layout exactly.
	/// </summary>
	public delegate RESULT DSP_RELEASECALLBACK (ref DSP_STATE dsp_state);
	public delegate RESULT DSP_RESETCALLBACK (ref DSP_STATE dsp_state);
	/// <summary>
	/// Length is the number of samples in each buffer; the channel counts give how they are
	/// interleaved.
	/// </summary>
	public delegate RESULT DSP_READCALLBACK (
	    ref DSP_STATE dsp_state,
	    IntPtr inbuffer,
	    IntPtr outbuffer,
	    uint length,
	    int inchannels,
	    int outchannels);
	public delegate RESULT DSP_SETPOSITIONCALLBACK (ref DSP_STATE dsp_state, uint seeklen);
	public delegate RESULT DSP_SETPARAMCALLBACK (ref DSP_STATE dsp_state, int index, float val);
	/// <summary>
	/// valuestr is a StringBuilder so native code can write the parameter's text form into it.
	/// </summary>
	public delegate RESULT DSP_GETPARAMCALLBACK (ref DSP_STATE dsp_state, int index, ref float val, global::System.Text.StringBuilder valuestr);
	public delegate RESULT DSP_DIALOGCALLBACK (ref DSP_STATE dsp_state, IntPtr hwnd, bool show);

}
