/*
 * Keeps magic tools disallowed for a counted number of player moves. Execute retains the command,
 * disallows tools and adds the injected count. Each DeAllowMTsForTheseMovesDCDSignal adds more
 * moves, and each AvailableMovesForPlayerDecreasedDDDSignal subtracts one. When the counter drops
 * to zero or below, tools are allowed again and the command releases itself.
 */
using strange.extensions.command.impl;

public class MTsAllowerWatchDogCommand : Command
{
    [Inject]
    public int movesToDeallow { get; set; }

    [Inject]
    public IMTsAllower mtsAllower { get; set; }

    [Inject]
    public DeAllowMTsForTheseMovesDCDSignal deAllowMTsForTheseMovesDcdSignal { get; set; }

    [Inject]
    public AvailableMovesForPlayerDecreasedDDDSignal availableMovesForPlayerDecreasedDDDSignal { get; set; }

    /// <summary>
    /// For example, a start with 1 followed by a generator dispatch of 2 gives 3, so three move
    /// decreases are needed before tools return.
    /// </summary>
    private int deAllowCounter;

    public override void Execute()
    {
        // Listeners and Retain come first, so a signal dispatched during the rest of Execute is
        // counted.
        this.addListenersAndRetain();

        this.mtsAllower.DeAllowMTs();
        this.increaseInternalCounter(movesToDeallow);
    }

    private void addListenersAndRetain()
    {
        this.deAllowMTsForTheseMovesDcdSignal.AddListener(increaseInternalCounter);
        this.availableMovesForPlayerDecreasedDDDSignal.AddListener(decreaseInternalCounter);
        Retain();
    }

    /// <summary>
    /// The parameter shadows the injected movesToDeallow property.
    /// </summary>
    private void increaseInternalCounter(int movesToDeallow)
    {
        this.deAllowCounter += movesToDeallow;
    }

    private void decreaseInternalCounter()
    {
        this.deAllowCounter--;
        this.checkForExit();
    }

    /// <summary>
    /// The exit check runs only on a decrease, so a start with 0 stays retained until the first
    /// move decrease brings the counter to -1.
    /// </summary>
    private void checkForExit()
    {
        if (this.deAllowCounter <= 0)
        {
            this.mtsAllower.AllowMTs();
            this.esci();
        }
    }

    private void esci()
    {
        this.deAllowMTsForTheseMovesDcdSignal.RemoveListener(increaseInternalCounter);
        this.availableMovesForPlayerDecreasedDDDSignal.RemoveListener(decreaseInternalCounter);
        Release();
    }
}
