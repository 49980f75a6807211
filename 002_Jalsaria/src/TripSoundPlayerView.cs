/*
 * Picks and plays trip sounds by dispatching sound-effect signals. Each trip type has its own
 * array of clip names. The entry is chosen by a streak counter, or by index 10 when the multiplier
 * factor after the trip is 10. Color and CNT trips advance the general streak and reset the number
 * streak; number trips do the reverse. Init must run before the first trip sound.
 */
using strange.extensions.mediation.impl;

public class TripSoundPlayerView : View
{
    /// <summary>
    /// Index 0, and index 1 for color and CNT, holds an empty name. The streak counters stay at or
    /// above their minimums, and index 10 is reached only through the max-factor case.
    /// </summary>
    private static readonly string[] colorTripSounds = { string.Empty, string.Empty, "ColorTris02", "ColorTris03", "ColorTris04", "ColorTris05", "ColorTris06", "ColorTris07", "ColorTris08", "ColorTris09", "ColorTris10" };
    private static readonly string[] numberTripSounds = { string.Empty, "NumberTrip01", "NumberTrip02", "NumberTrip03", "NumberTrip04", "NumberTrip05", "NumberTrip06", "NumberTrip07", "NumberTrip08", "NumberTrip09", "NumberTrip10" };
    private static readonly string[] cntSounds = { string.Empty, string.Empty, "CNT02", "CNT03", "CNT04", "CNT05", "CNT06", "CNT07", "CNT08", "CNT09", "CNT10" };
    /// <summary>
    /// Ten entries, indexes 0 to 9, matching the number streak's maximum of 9.
    /// </summary>
    private static readonly string[] jumpScalaSounds = { string.Empty, "CNT_Scala01", "CNT_Scala02", "CNT_Scala03", "CNT_Scala04", "CNT_Scala05", "CNT_Scala06", "CNT_Scala07", "CNT_Scala08", "CNT_Scala09" };

    private const float JUMPINO_SOUND_VOLUME = .5f;

    [Inject] public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }
    [Inject] public PlaySoundFxParameterizedDDDSignal playSoundFxParameterizedDddSignal { get; set; }

    /// <summary>
    /// Streak ranges: the general streak runs 2 to 9, the number streak 4 to 9.
    /// </summary>
    private const int GENERAL_COLOR_TRIP_MIN_SOUND_INDEX = 2;
    private const int GENERAL_COLOR_TRIP_MAX_SOUND_INDEX = 9;
    private const int NUMBER_TRIP_MIN_SOUND_INDEX = 4;
    private const int NUMBER_TRIP_MAX_SOUND_INDEX = 9;

    private int consecutiveGeneralColorTrips;
    private int consecutiveNumberTrips;

    private TripInfoTO currentTrisInfoTO;
    private string[] currentSoundArrayToPlay;
    private string currentSound2Play;



    public void Init()
    {
        consecutiveGeneralColorTrips = GENERAL_COLOR_TRIP_MIN_SOUND_INDEX;
        consecutiveNumberTrips = NUMBER_TRIP_MIN_SOUND_INDEX;
    }


    public void PlayTripSound(TripInfoTO tripInfoTo)
    {
        currentTrisInfoTO = tripInfoTo;

        SetCurrentSoundArrayToPlay();
        // The sound plays before the counters update, so the first color trip after Init uses
        // index 2 and the next uses 3.
        ActuallyPlaySound();
        UpdateConsecutiveVariables();
    }




    private void ActuallyPlaySound()
    {
        // A factor of exactly 10 after the trip picks index 10 regardless of the streak.
        if (IsTripWithMaxFactor())
        {
            currentSound2Play = currentSoundArrayToPlay[10];
        }
        else
        {
            currentSound2Play = currentSoundArrayToPlay[consecutiveGeneralColorTrips];
        }
        playSoundFxDddSignal.Dispatch(currentSound2Play);
    }


    private void UpdateConsecutiveVariables()
    {

        switch (currentTrisInfoTO.TrisType)
        {
            case TripTypeFlags.ColorTris:
            case TripTypeFlags.CNT:
                UpdateConsecutiveGNT();
                break;
            case TripTypeFlags.NumberTris:
                UpdateConsecutiveNumberTrips();
                break;
        }

    }

    private void UpdateConsecutiveGNT()
    {
        // The counter is capped at 9: starting from Init, the eighth and every later consecutive
        // color trip all use index 9.
        if (consecutiveGeneralColorTrips < GENERAL_COLOR_TRIP_MAX_SOUND_INDEX)
        {
            consecutiveGeneralColorTrips++;
        }
        consecutiveNumberTrips = NUMBER_TRIP_MIN_SOUND_INDEX;
    }

    private void UpdateConsecutiveNumberTrips()
    {
        if (consecutiveNumberTrips < NUMBER_TRIP_MAX_SOUND_INDEX)
        {
            consecutiveNumberTrips++;
        }
        consecutiveGeneralColorTrips = GENERAL_COLOR_TRIP_MIN_SOUND_INDEX;
    }

    private void SetCurrentSoundArrayToPlay()
    {
        switch (currentTrisInfoTO.TrisType)
        {
            case TripTypeFlags.ColorTris:
                currentSoundArrayToPlay = colorTripSounds;
                break;
            case TripTypeFlags.NumberTris:
                currentSoundArrayToPlay = numberTripSounds;
                break;
            case TripTypeFlags.CNT:
                currentSoundArrayToPlay = cntSounds;
                break;
        }
    }



    private bool IsTripWithMaxFactor()
    {
        return currentTrisInfoTO.MultiplierStateAfterTris.Factor == 10;
    }



    private bool IsNumberTrip()
    {
        return currentTrisInfoTO.TrisType == TripTypeFlags.NumberTris;
    }

   public void PlayJumpinoSound()
    {
        // Indexes the scale by the number streak, 4 to 9, at volume 0.5.
        playSoundFxParameterizedDddSignal.Dispatch( jumpScalaSounds[ consecutiveNumberTrips ] , new SoundParameters().SetVolume( JUMPINO_SOUND_VOLUME ) );
    }
}
