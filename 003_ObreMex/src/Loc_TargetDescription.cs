/// <summary>
/// Builds the key strings for target texts by joining a section prefix with an entry name, all as
/// compile-time constants. There are two sections: keys under "Panels/TargetDescriptionInPreplay/"
/// and keys under "Panels/TargetInfoPanel/". The second is split by target kind into nested
/// classes, and some of those add their own sub-prefix. Callers use only the public constants,
/// which hold the full string. The private prefixes keep the shared segments identical across
/// entries.
/// </summary>
public static class Loc_TargetDescription
{
    public static class TargetDescriptionInPreplay
    {
        /// <summary>
        /// The concatenation happens at compile time, so BoardStateDescription is
        /// "Panels/TargetDescriptionInPreplay/BoardStateDescription".
        /// </summary>
        private const string TargetDescriptionPrefix = "Panels/TargetDescriptionInPreplay/";

        public const string BoardStateDescription = TargetDescriptionPrefix + "BoardStateDescription";
        public const string ClearBoardDescription = TargetDescriptionPrefix + "ClearBoardDescription";
        public const string CollectTargetDescription = TargetDescriptionPrefix + "CollectTargetDescription";
        /// <summary>
        /// Unlike its neighbours, this key ends without "Description": it is
        /// "Panels/TargetDescriptionInPreplay/TripExactlyThisNumber".
        /// </summary>
        public const string TripExactlyThisNumber = TargetDescriptionPrefix + "TripExactlyThisNumber";
        public const string MultiplierStateDescription = TargetDescriptionPrefix + "MultiplierStateDescription";
        public const string ReachAtLeastThisNumberDescription = TargetDescriptionPrefix + "ReachAtLeastThisNumberDescription";
        /// <summary>
        /// The key segment is "ScoreTargetDescription", not the field name, so the resulting string
        /// is "Panels/TargetDescriptionInPreplay/ScoreTargetDescription".
        /// </summary>
        public const string ReachScoreDescription = TargetDescriptionPrefix + "ScoreTargetDescription";
        public const string SaveCestinoDescription = TargetDescriptionPrefix + "SaveCestinoDescription";
    }

    public static class TargetInfoPanel
    {
        private const string TargetInfoPanelSectionPrefix = "Panels/TargetInfoPanel/";
        public static class ClearBoardTarget
        {
            /// <summary>
            /// The segment is spelled "ClearboardDescription" with a lower-case b, so Prefix
            /// resolves to "Panels/TargetInfoPanel/ClearboardDescription/Prefix".
            /// </summary>
            private const string ClearBoardTargetSectionPrefix = TargetInfoPanelSectionPrefix + "ClearboardDescription/";

            public const string Prefix = ClearBoardTargetSectionPrefix + "Prefix";
            public const string SuffixPlural = ClearBoardTargetSectionPrefix + "SuffixPlural";
            public const string SuffixSingular = ClearBoardTargetSectionPrefix + "SuffixSingular";
            public const string LargeDescription = ClearBoardTargetSectionPrefix + "LargeDescription";
        }

        public static class CollectNumeTarget
        {
            /// <summary>
            /// These keys write the "CollectNume/" segment inline instead of through a private
            /// sub-prefix, and the full path comes out in the same shape either way.
            /// </summary>
            public const string Prefix = TargetInfoPanelSectionPrefix + "CollectNume/Prefix";
            public const string LargeDescription = TargetInfoPanelSectionPrefix + "CollectNume/LargeDescription";
        }

        public static class MatchBoardState
        {
            public const string LargeDescription = TargetInfoPanelSectionPrefix + "MatchThisBoardState/LargeDescription";
        }

        public static class ReachScoreTarget
        {
            public const string Description = TargetInfoPanelSectionPrefix + "ReachScore/Description";
        }

        public static class ReachThisNumberTarget
        {
            public const string Description = TargetInfoPanelSectionPrefix + "ReachThisNumber/Description";
            public const string LargeDescription = TargetInfoPanelSectionPrefix + "ReachThisNumber/LargeDescription";
        }

        public static class SaveElementTarget
        {
            public const string CestinoCageDescription = TargetInfoPanelSectionPrefix + "SaveElement/CestinoCageDescription";
            public const string SaveNumeDescriptionPrefix = TargetInfoPanelSectionPrefix + "SaveElement/SaveNumeDescriptionPrefix";
            /// <summary>
            /// The field name ends in "suffix", but the key string ends in
            /// "SaveNumeDescriptionSuffix" with a capital S.
            /// </summary>
            public const string SaveNumeDescriptionsuffix = TargetInfoPanelSectionPrefix + "SaveElement/SaveNumeDescriptionSuffix";
        }

        public static class TripExactlyTarget
        {
            /// <summary>
            /// This key is nested three levels deep: LargeDescription becomes
            /// "Panels/TargetInfoPanel/TripExactlyTargetDescription/LargeDescription".
            /// </summary>
            private const string TripExactlyTargetSectionPrefix = TargetInfoPanelSectionPrefix + "TripExactlyTargetDescription/";

            public const string NumberTripPrefix = TripExactlyTargetSectionPrefix + "NumberTripPrefix";
            public const string TrippasticPrefix = TripExactlyTargetSectionPrefix + "TrippasticPrefix";
            public const string LargeDescription = TripExactlyTargetSectionPrefix + "LargeDescription";
        }
    }
}
