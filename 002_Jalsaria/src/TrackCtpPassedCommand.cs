/*
 * Logs a CtpPassed event whose "Ctp Reached" parameter is the injected int newCtp;
 * TrackCtpPassedSignal declares a matching int payload.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

public class TrackCtpPassedCommand : Command {

    [Inject]
    public int newCtp{ get; set;}

    public override void Execute(){
        Dictionary <string, string> dic = new Dictionary<string, string> ();
        dic.Add ("Ctp Reached", newCtp.ToString());
        TrackingManager.LogEventWithParams ("CtpPassed", dic);
    }
}

public class TrackCtpPassedSignal : strange.extensions.signal.impl.Signal <int> {}
