/*
 * Counts a TimeSpan down in whole seconds from Update. When it reaches zero it stops and raises
 * TimerElapsed once.
 */
using System;
using UnityEngine;

public class SimpleCountDowner : MonoBehaviour
{
    public event Action TimerElapsed = delegate { };

    private static readonly TimeSpan TIMER_ELAPSED = TimeSpan.FromSeconds(0);
    private static readonly TimeSpan ONE_SECOND = TimeSpan.FromSeconds(1);

    private bool alive;
    private float prevTime;
    private float currentTime;
    private TimeSpan timerValue;
    
    private void Update()
    {
        if (alive == false) return;

        currentTime = Time.time;

        if (OneSecondElapsed())
        {
            // Advancing prevTime by exactly one second keeps ticks on the start time's grid. After
            // a long frame, later frames catch up one second each.
            prevTime++;

            CountDown();

            if (IsCountDownFinished())
            {
                Stop();
                timerValue = TIMER_ELAPSED;
                TimerElapsed();
            }
        }
    }

    public void StartCountdown(TimeSpan time)
    {
        alive = false;
        timerValue = time;
        InitTicks();
        alive = true;
    }

    public bool IsAlive()
    {
        return alive;
    }

    public void Stop()
    {
        alive = false;
    }

    void InitTicks()
    {
        prevTime = currentTime = Time.time;
    }

    bool OneSecondElapsed()
    {
        return (currentTime - prevTime) >= 1;
    }

    void CountDown()
    {
        timerValue = timerValue.Subtract(ONE_SECOND);
    }

    bool IsCountDownFinished()
    {
        // Truncating to whole seconds ends early for fractions: starting at 2.5 s, two ticks leave
        // 0.5 s, (long)0.5 is 0, so it fires after 2 s.
        return (long) timerValue.TotalSeconds <= 0;
    }
}
