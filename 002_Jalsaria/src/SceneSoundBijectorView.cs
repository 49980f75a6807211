/*
 * Maps STIT ids to sound-effect ids and requests them through PlaySoundFxDDDSignal, which
 * SoundFxManagerMediator forwards to its view. Purchases and gifts use separate switches. Neither
 * switch has a default branch, so an id missing from a switch plays no sound for that event. To
 * give a new id a sound, it has to be added as a case in the matching switch.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SceneSoundBijectorView : View
{

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

    public void Init()
    {
    }

    public void OnSTITPurchasedDone(IDStit idStit)
    {

        // Every listed power-up, pack and upgrade shares the generic "STITPurchase" effect, and
        // only REFILL_LIVES gets its own. INCREASE_LIVES_VIDEO is not listed here, so a purchase
        // event for it plays nothing.
        switch (idStit)
        {
            case IDStit.MOVETYPE_ROTATEALL_1:
            case IDStit.MOVETYPE_ROTATEALL_3:
            case IDStit.MOVETYPE_ROTATEALL_9:
            case IDStit.MOVETYPE_ROTATERANDOMSTONE_1:
            case IDStit.MOVETYPE_ROTATERANDOMSTONE_9:
            case IDStit.MOVETYPE_ROTATERANDOMSTONE_INF:
            case IDStit.MOVETYPE_TYPEINCREASERANDOMSTONENEXT:
            case IDStit.MOVETYPE_TYPEINCREASERANDOMSTONENEXT_INF:
            case IDStit.MOVETYPECPU_ROTATEALL_1:
            case IDStit.MOVETYPECPU_ROTATEALL_3:
            case IDStit.MOVETYPECPU_ROTATEALL_9:
            case IDStit.MOVETYPECPU_ROTATERANDOMSTONE_1:
            case IDStit.MOVETYPECPU_ROTATERANDOMSTONE_9:
            case IDStit.MOVETYPECPU_ROTATERANDOMSTONE_INF:
            case IDStit.DIFFICULTYAI_CPUSTONEREMOVE:
            case IDStit.DIFFICULTYAI_CPUSTONEREMOVE_INF:
            case IDStit.RECHARGE_ENERGY:
            case IDStit.SPECIAL:
            case IDStit.AI:
            case IDStit.MOVETYPEROTATE_PLAYERSTONES_INF:
            case IDStit.MOVETYPEROTATE_PLAYERSTONES_1:
            case IDStit.MOVETYPEROTATE_PLAYERSTONES_9:
            case IDStit.MOVETYPEROTATE_CPUSTONES_INF:
            case IDStit.MOVETYPEROTATE_CPUSTONES_1:
            case IDStit.MOVETYPEROTATE_CPUSTONES_9:
            case IDStit.TIME:
            case IDStit.PROTECTOR_SHIELD:
            case IDStit.PROTECTOR_SHIELD_INF:
            case IDStit.PROTECTOR_SHOT:
            case IDStit.PROTECTOR_SHOT_INF:
            case IDStit.WINNERCPU_REMOVESTONE:
            case IDStit.WINNERCPU_REMOVESTONE_INF:
            case IDStit.WINNERCPU_STAYSTONE:
            case IDStit.WINNERCPU_STAYSTONE_INF:
            case IDStit.PACK_SPECIAL1:
            case IDStit.ELEMENT_CONVERT_REMOVE:
            case IDStit.ELEMENT_CONVERT_KEEP:
            case IDStit.STONE_UNDO:
            case IDStit.LOTTERY_SINGLE_USE:
            case IDStit.LIMITED_TIME_POWER:
            case IDStit.PACK_SPECIAL2:
            case IDStit.PACK_SPECIAL3:
            case IDStit.ELEMENT_CONVERT_REMOVE_INF:
            case IDStit.ELEMENT_CONVERT_KEEP_INF:
            case IDStit.STONE_UNDO_INF:
            case IDStit.LIMITED_TIME_POWER_INF:
            case IDStit.STIT_PARTI01_LATO_UPGRADE:
            case IDStit.STIT_PARTI02_LATO_UPGRADE:
            case IDStit.STIT_PARTI03_LATO_UPGRADE:

                playSoundFxDddSignal.Dispatch("STITPurchase");
                break;
            case IDStit.REFILL_LIVES:
                playSoundFxDddSignal.Dispatch("RefillLives");
                break;

        }

    }

    public void OnSTITGiftedDone(IDStit idStit)
    {
        // Only the video lives booster has a gift sound. A gift of any other id, REFILL_LIVES
        // included, plays nothing.
        switch (idStit)
        {
            case IDStit.INCREASE_LIVES_VIDEO:
                playSoundFxDddSignal.Dispatch("IncreaseLives");
                break;
        }
    }
}
