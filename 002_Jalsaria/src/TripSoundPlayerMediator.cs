/*
 * Connects the sound view to game signals. OnRegister initializes the view's streak counters and
 * subscribes trip-sound and jump-sound playback; OnRemove unsubscribes both. Each trip info
 * arriving on the orlato signal is passed to the view unchanged.
 */
using strange.extensions.mediation.impl;

public class TripSoundPlayerMediator : Mediator
{
	[Inject] public TripSoundPlayerView tripSoundPlayerView{ get; set; }
	[Inject] public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoTODCDSignal { get; set; }
	[Inject] public PlayJumpinoSoundDDDSignal playJumpinoSoundDddSignal { get; set; }

	public override void OnRegister (){
		// Init runs before subscribing, so the first trip sound uses the starting streak indexes.
		tripSoundPlayerView.Init();
		thisIsTrisInfoOrlatoTODCDSignal.AddListener(PlayTripSound);
		playJumpinoSoundDddSignal.AddListener(PlayJumpinoSound);
	}

	public override void OnRemove(){
		thisIsTrisInfoOrlatoTODCDSignal.RemoveListener(PlayTripSound);
		playJumpinoSoundDddSignal.RemoveListener(PlayJumpinoSound);
	}


	private void PlayTripSound(TripInfoTO  tripInfoTo){
		tripSoundPlayerView.PlayTripSound(tripInfoTo);
	}
	
    private void PlayJumpinoSound()
    {
        tripSoundPlayerView.PlayJumpinoSound();
    }
}
