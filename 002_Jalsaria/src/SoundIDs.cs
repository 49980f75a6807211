/// <summary>
/// String ids for sounds, grouped into nested classes by game area, with each value spelled the
/// same as its constant's name. SoundsLoader registers sounds under their GameObject names. A
/// constant therefore plays only if some loaded child GameObject carries exactly that name.
/// SoundFxManagerView throws SoundException for an id that is not registered. The BGMs group lists
/// music ids and the rest list effect ids, but the manager a sound lands in is decided by its
/// component type (SoundFx or not), not by the group its id sits in. Renaming a value here without
/// renaming the matching GameObject breaks playback of that sound.
/// </summary>
public static class SoundIDs
{
    public static class GP
    {
        public const string ClearBoardExplosion = "ClearBoardExplosion";
        public const string BoardCade = "BoardCade";
        public const string BoardRisale = "BoardRisale";
        public const string BoardParte = "BoardParte";
        public const string EsultoWin = "EsultoWin";
        public const string TargetAchieved = "TargetAchieved";

        public static class Trip
        {
            public const string NumberTrip01 = "NumberTrip01";
            public const string NumberTrip02 = "NumberTrip02";
            public const string NumberTrip03 = "NumberTrip03";
            public const string NumberTrip04 = "NumberTrip04";
            public const string NumberTrip05 = "NumberTrip05";
            public const string NumberTrip06 = "NumberTrip06";
            public const string NumberTrip07 = "NumberTrip07";
            public const string NumberTrip08 = "NumberTrip08";
            public const string NumberTrip09 = "NumberTrip09";
            public const string NumberTrip10 = "NumberTrip10";
            public const string NumberTripJump = "NumberTripJump";

            public const string ColorTris02 = "ColorTris02";
            public const string ColorTris03 = "ColorTris03";
            public const string ColorTris04 = "ColorTris04";
            public const string ColorTris05 = "ColorTris05";
            public const string ColorTris06 = "ColorTris06";
            public const string ColorTris07 = "ColorTris07";
            public const string ColorTris08 = "ColorTris08";
            public const string ColorTris09 = "ColorTris09";
            public const string ColorTris10 = "ColorTris10";

            public const string CNT02 = "CNT02";
            public const string CNT03 = "CNT03";
            public const string CNT04 = "CNT04";
            public const string CNT05 = "CNT05";
            public const string CNT06 = "CNT06";
            public const string CNT07 = "CNT07";
            public const string CNT08 = "CNT08";
            public const string CNT09 = "CNT09";
            public const string CNT10 = "CNT10";

            public const string CNTExplosion = "CNTExplosion";
            public class CNT_Jump
            {
                public const string CNT_Scala01 = "CNT_Scala01";
                public const string CNT_Scala02 = "CNT_Scala02";
                public const string CNT_Scala03 = "CNT_Scala03";
                public const string CNT_Scala04 = "CNT_Scala04";
                public const string CNT_Scala05 = "CNT_Scala05";
                public const string CNT_Scala06 = "CNT_Scala06";
                public const string CNT_Scala07 = "CNT_Scala07";
                public const string CNT_Scala08 = "CNT_Scala08";
                public const string CNT_Scala09 = "CNT_Scala09";
            }
        }

        public static class AddyElements
        {
            public const string CestinoUse = "CestinoUse";
            public const string GuantoUse = "GuantoUse";
        }

        public static class BossSounds
        {
            public const string BossStartAttack1 = "BossStartAttack1";
            public const string BossStartAttack2 = "BossStartAttack2";
            public const string BossStartAttack3 = "BossStartAttack3";
            public const string BossPostTakeDamage = "BossPostTakeDamage";
            public const string BossAttacca = "BossAttacca";
            public const string BossSubisceAttacco1 = "BossSubisceAttacco1";
            public const string BossSubisceAttacco2 = "BossSubisceAttacco2";
            public const string BossSubisceAttacco3 = "BossSubisceAttacco3";
            public const string BossMuore = "BossMuore";
            public const string FoxyBossEntry = "FoxyBossEntry";
            public const string FoxyBossExit = "FoxyBossExit";

        }

        public static class CageSounds
        {
            public const string CageEsplode = "CageEsplode";
            public const string CageSubisceAttacco1 = "CageSubisceAttacco1";
            public const string CageSubisceAttacco2 = "CageSubisceAttacco2";
            public const string CageSubisceAttacco3 = "CageSubisceAttacco3";
        }

        public static class EnergyBars
        {
            public const string ColorEnergyBarActivated = "ColorEnergyBarActivated";
            public const string ColorEnergyBarDeactivated = "ColorEnergyBarDeactivated";
            public const string NumberEnergyBarActivated = "NumberEnergyBarActivated";
            public const string NumberEnergyBarDeactivated = "NumberEnergyBarDeactivated";
        }

        public static class Fireworks
        {
            public const string FireworksSwoosh1 = "FireworksSwoosh1";
            public const string FireworksSwoosh2 = "FireworksSwoosh2";
            public const string FireworksSwoosh3 = "FireworksSwoosh3";
            public const string FireworksSwoosh4 = "FireworksSwoosh4";
            public const string FireworksBlast1 = "FireworksBlast1";
            public const string FireworksBlast2 = "FireworksBlast2";
            public const string FireworksBlast3 = "FireworksBlast3";
            public const string FireworksBlast4 = "FireworksBlast4";
            public const string FireworksBlast5 = "FireworksBlast5";
        }

        public static class MT
        {
            public const string MTBackToParent = "MTBackToParent";
            public const string MTSpawn = "MTSpawn";
            public const string PaintbrushUse = "PaintbrushUse";
            public const string DiceUse = "DiceUse";
            public const string BalloonUse = "BalloonUse";
            public const string HotAirBalloonUse = "HotAirBalloonUse";
            public const string BoomerangUse = "BoomerangUse";
            public const string BoomerangStomp = "BoomerangStomp";
            public const string SuperPaintbrushUse = "SuperPaintbrushUse";
            public const string SuperDiceUse = "SuperDiceUse";
            public const string SuperDiceUseS1 = "SuperDiceUseS1";
            public const string SuperDiceUseS2 = "SuperDiceUseS2";
            public const string SuperDiceUseS3 = "SuperDiceUseS3";
            public const string ClawUse = "ClawUse";
            public const string ClawMoveNume = "ClawMoveNume";
            public const string SwapperUse = "SwapperUse";
            public const string SwapperSwapNumes = "SwapperSwapNumes";
            public const string FreezeOneBox = "FreezeOneBox";
            public const string UnfreezeOneBox = "UnfreezeOneBox";
            public const string FreezeSide = "FreezeSide";
            public const string UnfreezeSide = "UnfreezeSide";
            public const string ExplosionMTInGate = "ExplosionMTInGate";
        }

        public static class Numes
        {
            public const string NumeSpawn = "NumeSpawn";
            public const string NumeBackToParent = "NumeBackToParent";
            public const string NumePoppingAttack = "NumePoppingAttack";
            public const string NumeRaccoltaFaccina = "NumeRaccoltaFaccina";
            public const string NumeRaccoltaPopping = "NumeRaccoltaPopping";
        }

        public static class Stars
        {
            public const string Star1Achieved = "Star1Achieved";
            public const string Star2Achieved = "Star2Achieved";
            public const string Star3Achieved = "Star3Achieved";
        }
    }

    public static class BGMs
    {
        public const string Sigla = "Sigla";
        public const string CollectLaugh = "CollectLaugh";
        public const string Eroica = "Eroica";
        public const string GameplayPuro = "GameplayPuro";
        public const string PreferitaDio = "PreferitaDio";
        public const string TimeLevel = "TimeLevel";
        public const string BossSong = "BossSong";
        public const string LevelFailedJingle = "LevelFailedJingle";
        public const string LevelPassedJingle = "LevelPassedJingle";

    }

    public static class Dalravo
    {
        public const string PhotoShutterEffect = "PhotoShutterEffect";
    }
    public static class UnlockPanels
    {
        public static class WithMentore
        {
            public const string DiamondGift = "DiamondGift";
        }
        public const string PreUnlock = "PreUnlock";
        public const string ItemUnlocked = "ItemUnlocked";
        public const string PaccoRegaloSpawn = "PaccoRegaloSpawn";
        public const string PaccoRegaloOpening = "PaccoRegaloOpening";
    }


    public const string ButtonTap = "ButtonTap";
    public const string PanelEnterInScene = "PanelEnterInScene";
    public const string OptionPanelEnter = "OptionPanelEnter";
    public const string OptionPanelExit = "OptionPanelExit";
    public const string CoinSound = "CoinSound";
    public const string LiftLives = "LiftLives";
    public const string RefillLives = "RefillLives";
    public const string IncreaseLives = "IncreaseLives";
    public const string STITPurchase = "STITPurchase";
    public const string HeartBeat = "HeartBeat";
    public const string KindlyCharachterSpawnCosmo = "KindlyCharachterSpawnCosmo";
    public const string KindlyCharachterSpawnBlueStars = "KindlyCharachterSpawnBlueStars";
    public const string EvilCharachterSpawn = "EvilCharachterSpawn";
    public const string PirulinoTrippyWheel = "PirulinoTrippyWheel";
}
