/*
 * Maps each IDTrippyWords value to the capitalised animator trigger name for that word; for
 * example, GENIUS gives "Genius". Eleven values are mapped, and any other value throws. The empty
 * initial name is therefore never returned, because every case assigns a name and the default does
 * not fall through.
 */
using System;

public class TrippyWordsBijector
{

    public static string getTriggerNameFromIDTrippyWords(IDTrippyWords idTrippyWords)
    {
        string triggerName = string.Empty;

        switch (idTrippyWords)
        {
            case IDTrippyWords.AMAZING:
                triggerName = "Amazing";
                break;

            case IDTrippyWords.AWESOME:
                triggerName = "Awesome";
                break;

            case IDTrippyWords.COOL:
                triggerName = "Cool";
                break;

            case IDTrippyWords.EXCELLENT:
                triggerName = "Excellent";
                break;

            case IDTrippyWords.FANCY:
                triggerName = "Fancy";
                break;

            case IDTrippyWords.GENIUS:
                triggerName = "Genius";
                break;

            case IDTrippyWords.GREAT:
                triggerName = "Great";
                break;

            case IDTrippyWords.IMPRESSIVE:
                triggerName = "Impressive";
                break;

            case IDTrippyWords.LOVELY:
                triggerName = "Lovely";
                break;

            case IDTrippyWords.NICE:
                triggerName = "Nice";
                break;

            case IDTrippyWords.TRIPPASTIC:
                triggerName = "Trippastic";
                break;

            // Any value not listed raises a plain Exception with the value in its message.
            default:
                throw new Exception("Invalid IDTrippyWord :( = " + idTrippyWords);

        }
        return triggerName;
    }

}
