/*
 * Registers the persisted save slots at startup. Initialize first initializes the
 * DeepSaverErrorsManager on the same GameObject. Each region method then creates one crypted
 * DeepSaver region and declares its typed keys. The key strings and region names must match what
 * other code passes to DeepSaver.Save and Load; ComebackNotificationHandlerView, for example, uses
 * its notification ID keys in defaultregion, so a rename must change both sides. Each method
 * repeats its region name as a string literal on every AddKey line.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ObreMex.Persistence;
using Jalsaria.Social;

public class DeepSaverInitializer : MonoBehaviour {

    public void Initialize() {
        // GetComponent needs a DeepSaverErrorsManager on this GameObject; without one it returns
        // null, and this call throws before any region is created.
        GetComponent<DeepSaverErrorsManager>().Initialize();

        // Each call below is self-contained: it creates its region first and then adds only that
        // region's keys.
        DefaultRegion();
        LevelProgressRegion();
        BillingRegion();
        VideoBoosterRegion();
        GameStatsRegion();
        FacebookRegion();
        BraretraRegion();

        AchievementSystemRegion();
    }

    private void DefaultRegion() {
        // Holds most single-value game state: int counters, two DateTime keys, bool flags and an
        // AppVersion string, all under the literal "defaultregion".
        DeepSaver.CreateCryptedRegion("defaultregion", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<int>("lives", "defaultregion");
        DeepSaver.AddKey<DateTime>("appclosed", "defaultregion");
        DeepSaver.AddKey<int>("timerappclosed", "defaultregion");
        DeepSaver.AddKey<int>("coins", "defaultregion");
        DeepSaver.AddKey<int>("diamonds", "defaultregion");
        DeepSaver.AddKey<bool>("bgmstate", "defaultregion");
        DeepSaver.AddKey<bool>("fxsoundsstate", "defaultregion");
        DeepSaver.AddKey<int>("cestinouse", "defaultregion");
        DeepSaver.AddKey<int>("marsupiouse", "defaultregion");
        DeepSaver.AddKey<int>("clearboard", "defaultregion");
        DeepSaver.AddKey<int>("extramoves", "defaultregion");
        DeepSaver.AddKey<int>("roulette", "defaultregion");
        DeepSaver.AddKey<int>("upparti01lato", "defaultregion");
        DeepSaver.AddKey<int>("upparti02lato", "defaultregion");
        DeepSaver.AddKey<int>("upparti03lato", "defaultregion");
        DeepSaver.AddKey<int>("paintbrush", "defaultregion");
        DeepSaver.AddKey<int>("dice", "defaultregion");
        DeepSaver.AddKey<int>("superpaintbrush", "defaultregion");
        DeepSaver.AddKey<int>("superdice", "defaultregion");
        DeepSaver.AddKey<int>("balloon", "defaultregion");
        DeepSaver.AddKey<int>("hotairballoon", "defaultregion");
        DeepSaver.AddKey<int>("ninjaerase", "defaultregion");
        DeepSaver.AddKey<int>("claw", "defaultregion");
        DeepSaver.AddKey<int>("swapper", "defaultregion");
        

        DeepSaver.AddKey<int>("ltmaxLives", "defaultregion");


        DeepSaver.AddKey<bool>("firstappopening", "defaultregion");

        // These notification ID keys match the literals ComebackNotificationHandlerView saves and
        // loads, and both sides use int as the type.
        DeepSaver.AddKey<int>("ShortComebackNotifId", "defaultregion");
        DeepSaver.AddKey<int>("LongComebackNotifId", "defaultregion");
        DeepSaver.AddKey<int>("FullLivesNotifId", "defaultregion");

        DeepSaver.AddKey<bool>("CanShowReviewPanel", "defaultregion");
        DeepSaver.AddKey<string>("AppVersion", "defaultregion");

        DeepSaver.AddKey<int>("localdataversion", "defaultregion");

        DeepSaver.AddKey<DateTime>("trippywheelnewspindate", "defaultregion");
    }

    private void LevelProgressRegion() {
        // Unlike every other region in this file, this one passes false as the third argument.
        DeepSaver.CreateCryptedRegion("playerProgresses", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", false);

        // Five array-typed keys, including a jagged int[][] for levelnumbersequencereached and a
        // GameConstants.LevelProgressState array.
        DeepSaver.AddKey<int[]>("levelnumbers", "playerProgresses");
        DeepSaver.AddKey<GameConstants.LevelProgressState[]>("levelprogressstate", "playerProgresses");
        DeepSaver.AddKey<int[]>("levelstarsachieved", "playerProgresses");
        DeepSaver.AddKey<int[]>("levelscorereached", "playerProgresses");
        DeepSaver.AddKey<int[][]>("levelnumbersequencereached", "playerProgresses");
    }


    private void BillingRegion() {
        // Six string keys that differ only in their tier1 to tier6 suffix.
        DeepSaver.CreateCryptedRegion("diamondcacheregion", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<string>("diamondcachekey_tier1", "diamondcacheregion");
        DeepSaver.AddKey<string>("diamondcachekey_tier2", "diamondcacheregion");
        DeepSaver.AddKey<string>("diamondcachekey_tier3", "diamondcacheregion");
        DeepSaver.AddKey<string>("diamondcachekey_tier4", "diamondcacheregion");
        DeepSaver.AddKey<string>("diamondcachekey_tier5", "diamondcacheregion");
        DeepSaver.AddKey<string>("diamondcachekey_tier6", "diamondcacheregion");
    }

    private void VideoBoosterRegion() {
        // One key whose value is a whole ShelvesVideoModelStorageData object rather than a
        // primitive.
        DeepSaver.CreateCryptedRegion("videoboosterregion", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<ShelvesVideoModelStorageData>("videoboosterkey", "videoboosterregion");
    }

    private void GameStatsRegion() {
        // Holds a single int key, gamestatskey.
        DeepSaver.CreateCryptedRegion("gamestatsregion", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<int>("gamestatskey", "gamestatsregion");
    }

    private void FacebookRegion() {
        // Stores a string-keyed Dictionary of AppRequest values plus one bool flag.
        DeepSaver.CreateCryptedRegion("fbregion", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<Dictionary<string, AppRequest>>("fbapprequests", "fbregion");

        DeepSaver.AddKey<bool>("firstlogingiftgranted", "fbregion");
    }

    private void BraretraRegion() {
        // The region literal is "jovaregion" even though the method is BraretraRegion, so callers
        // must pass "jovaregion".
        DeepSaver.CreateCryptedRegion("jovaregion", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<bool>("jovanotification", "jovaregion");
        DeepSaver.AddKey<bool>("braretraSwipeHint2", "jovaregion");
    }

    private void AchievementSystemRegion() {
        // Each achievement ID from AchievementsBijector gets two bool keys, ID + "_Achieved" and
        // ID + "_ToastShowed", so 13 IDs give 26 keys. Adding an achievement needs both lines, or
        // that suffix has no registered key.
        DeepSaver.CreateCryptedRegion("AchievementSystem_Region", "REPLACE_WITH_SAVE_ENCRYPTION_KEY", true);

        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_VIB_DEFEATER + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_VIB_DEFEATER + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_UNLOCK_CESTINO + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_UNLOCK_CESTINO + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_UNLOCK_GUANTO + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_UNLOCK_GUANTO + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_RESCUE1_BLUENY + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_RESCUE1_BLUENY + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_RESCUE2_FURY + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_RESCUE2_FURY + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_RESCUE3_MELONY + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_RESCUE3_MELONY + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_TAKE_SELFIE + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_TAKE_SELFIE + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_ALL_MULT_10 + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_ALL_MULT_10 + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_SUPER_JUMP + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_SUPER_JUMP + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_MEGA_JUMP + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_MEGA_JUMP + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_EXTREME_JUMP + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_EXTREME_JUMP + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_DOUBLE_TRIPPASTIC + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_DOUBLE_TRIPPASTIC + "_ToastShowed", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_TRIPLE_TRIPPASTIC + "_Achieved", "AchievementSystem_Region");
        DeepSaver.AddKey<bool>(AchievementsBijector.IDSTORE_TRIPLE_TRIPPASTIC + "_ToastShowed", "AchievementSystem_Region");

    }
}
