/*
 * Runs an action after a 0.001 s delay through SuperInvoke instead of running it immediately.
 */
using ObreMex.SuperInvoke;

public static class FrameSkipper
{
    const float SKIP_TIME = .001f;

    public static void Skip(System.Action AfterSkipAction)
    {
        SuperInvoke.Run(AfterSkipAction, SKIP_TIME);
    }
}
