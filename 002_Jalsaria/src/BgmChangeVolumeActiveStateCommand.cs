/*
 * Command that flips the BGM on/off state. The model's setters persist the new state and dispatch
 * the bar's toggle signal. Then the current track is stopped or resumed to match.
 */
using JetBrains.Annotations;
using strange.extensions.command.impl;

public class BgmChangeVolumeActiveStateCommand : Command
{
    [Inject]
    public IBgmModel bgmModel { get; set; }

    [Inject]
    public StopCurrentBgmDDDSignal stopCurrentBgmDddSignal { get; set; }

    [Inject]
    public ResumeCurrentBgmDDDSignal resumeCurrentBgmDddSignal { get; set; }

    public BgmChangeVolumeActiveStateCommand()
    {
    }

    public override void Execute()
    {
        if (bgmModel.IsVolumeOn())
        {
            bgmModel.SetVolumeOff();
            // The model is switched off before the stop signal is sent, so listeners that query
            // IsVolumeOn already see off.
            stopCurrentBgmDddSignal.Dispatch();
        }
        else
        {
            bgmModel.SetVolumeOn();
            resumeCurrentBgmDddSignal.Dispatch();
        }
    }
}
