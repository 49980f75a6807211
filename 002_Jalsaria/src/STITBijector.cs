/*
 * Maps STIT identifiers to the injected STIT instances. GetStitByName parses a string into an
 * IDStit and passes it to GetStitTById, whose switch returns the matching field. Both
 * GetSTITByNameSuffixTrim overloads strip a GameObject-name suffix first and then take the same
 * path. An ID with no case throws from the default branch instead of returning null, and that
 * includes IDs that parse without error.
 */
using System;
using UnityEngine;

public class STITBijector : ISTITBijector

	{

        #region INJECTS
		/// <summary>
		/// Each field below backs one case in GetStitTById. A new ID needs both a field here and a
		/// case there, or the lookup throws.
		/// </summary>
		[Inject]
		public ICoins01PilaSTIT coins01PilaSTIT{ get; set; }
		[Inject]
		public ICoins02PortaMoneteSTIT coins02PortaMoneteSTIT{ get; set; }
		[Inject]
		public ICoins03MalloppoSTIT coins03MalloppoSTIT{ get; set; }
		[Inject]
		public ICoins04ScrignoSTIT coins04ScrignoSTIT{ get; set; }
		[Inject]
		public ICoins05CassaforteSTIT coins05CassaforteSTIT{ get; set; }
		[Inject]
		public ICoins06PiscinaSTIT coins06PiscinaSTIT{ get; set; }

		/// <summary>
		/// Cestino fields pair with the STIT_CESTINO_USAGE_0_5, _1, _2 and _3 cases, in that order.
		/// </summary>
		[Inject]
		public ICestinoUsage05BoosterSTIT cestinoUsage05BoosterSTIT{ get; set; }
		[Inject]
		public ICestinoUsate1BoosterStit cestinoUsate1BoosterStit{ get; set; }
		[Inject]
		public ICestinoUsate2BoosterStit cestinoUsate2BoosterStit{ get; set; }
		[Inject]
		public ICestinoUsate3BoosterStit cestinoUsate3BoosterStit{ get; set; }

		/// <summary>
		/// Guanto fields pair with the STIT_GUANTO_USAGE_0_5, _1, _2 and _3 cases, in that order.
		/// </summary>
		[Inject]
		public IGuantoUsage05BoosterSTIT guantoUsage05BoosterStit{ get; set; }
		[Inject]
		public IGuantoUsage1BoosterSTIT guantoUsage1BoosterStit{ get; set; }
		[Inject]
		public IGuantoUsage2BoosterSTIT guantoUsage2BoosterStit{ get; set; }
		[Inject]
		public IGuantoUsage3BoosterSTIT guantoUsage3BoosterStit{ get; set; }

		/// <summary>
		/// Single boosters, each tied to exactly one case in the Boosters group of the switch.
		/// </summary>
		[Inject]
		public IExtraMovesBoosterSTIT extraMovesBoosterSTIT{ get; set; }
		[Inject]
		public IExtraTimeBoosterSTIT ExtraTimeBoosterStit{ get; set; }
		[Inject]
		public IClearBoardImmediateUseSTIT clearBoardImmediateUseSTIT{ get; set; }
		[Inject]
		public IClearBoardPlusExtraMovesBoosterSTIT clearBoardPlusExtraMovesBoosterSTIT{ get; set; }
		[Inject]
		public IClearBoardPlusExtraTimeBoosterSTIT clearBoardPlusExtraTimeBoosterStit{ get; set; }
		[Inject]
		public IDoubleGPEarnedCoinsSTIT doubleGpEarnedCoinsStit{ get; set; }
		[Inject]
		public IRefillLivesBoosterSTIT refillLivesBoosterSTIT{ get; set; }
		[Inject]
		public IIncreaseLivesBoosterSTIT_Video increaseLivesBoosterStitVideo { get; set; }
		[Inject]
		public ILiftLivesSTIT liftLivesSTIT{ get; set; }

		/// <summary>
		/// Tool fields come in numbered triples, and each _1, _2 or _3 field matches the IDStit
		/// case with the same number.
		/// </summary>
		[Inject]
		public IPaintbrushSTIT_1 paintbrushStit1{ get; set; }
		[Inject]
		public IPaintbrushSTIT_2 paintbrushStit2{ get; set; }
		[Inject]
		public IPaintbrushSTIT_3 paintbrushStit3{ get; set; }

		[Inject]
		public IDiceSTIT_1 diceStit1{ get; set; }
		[Inject]
		public IDiceSTIT_2 diceStit2{ get; set; }
		[Inject]
		public IDiceSTIT_3 diceStit3{ get; set; }

		[Inject]
		public IBalloonSTIT_1 balloonStit1{ get; set; }
		[Inject]
		public IBalloonSTIT_2 balloonStit2{ get; set; }
		[Inject]
		public IBalloonSTIT_3 balloonStit3{ get; set; }

		[Inject]
		public IHotAirBaloonSTIT_1 hotAirBaloonStit1{ get; set; }
		[Inject]
		public IHotAirBaloonSTIT_2 hotAirBaloonStit2{ get; set; }
		[Inject]
		public IHotAirBaloonSTIT_3 hotAirBaloonStit3{ get; set; }

		[Inject]
		public IBoomerangSTIT_1 boomerangStit1{ get; set; }
		[Inject]
		public IBoomerangSTIT_2 boomerangStit2{ get; set; }
		[Inject]
		public IBoomerangSTIT_3 boomerangStit3{ get; set; }

		[Inject]
		public ISuperPaintbrushSTIT_1 superPaintbrushStit1{ get; set; }
		[Inject]
		public ISuperPaintbrushSTIT_2 superPaintbrushStit2{ get; set; }
		[Inject]
		public ISuperPaintbrushSTIT_3 superPaintbrushStit3{ get; set; }

		[Inject]
		public ISuperDiceSTIT_1 superDiceStit1{ get; set; }
		[Inject]
		public ISuperDiceSTIT_2 superDiceStit2{ get; set; }
		[Inject]
		public ISuperDiceSTIT_3 superDiceStit3{ get; set; }

		[Inject]
		public IClawSTIT_1 clawStit1{ get; set; }
		[Inject]
		public IClawSTIT_2 clawStit2{ get; set; }
		[Inject]
		public IClawSTIT_3 clawStit3{ get; set; }

		[Inject]
		public ISwapperSTIT_1 swapperStit1{ get; set; }
		[Inject]
		public ISwapperSTIT_2 swapperStit2{ get; set; }
		[Inject]
		public ISwapperSTIT_3 swapperStit3{ get; set; }

		/// <summary>
		/// Bundle field, returned for STIT_MAGICTOOLS_S01.
		/// </summary>
		[Inject]
		public IMagicToolss01BundleSTIT magicToolss01BundleStit{ get; set; }
		#endregion

		/// <summary>
		/// The name must match an IDStit member exactly, case included; for example, "STIT_DICE_1"
		/// returns diceStit1.
		/// </summary>
		public ISTIT GetStitByName(string stitName)
		{
			// Enum.Parse throws ArgumentException for an unknown name and ArgumentNullException
			// for null. A numeric string parses to that value and reaches the switch default if no
			// case matches it.
			IDStit stitId = (IDStit)Enum.Parse(typeof(IDStit), stitName);
			return GetStitTById (stitId);
		}

		/// <summary>
		/// Returns whatever the matching field holds, so a case whose field was never injected
		/// yields null. An unlisted ID never yields null, because the default branch throws.
		/// </summary>
		public ISTIT GetStitTById(IDStit stitID)
		{
			ISTIT iSTIT = null;
			switch (stitID)
			{
			
			//Coins
			case IDStit.COINS_001_PILA:
				iSTIT = coins01PilaSTIT;
				break;
			case IDStit.COINS_002_PORTAMONETE:
				iSTIT = coins02PortaMoneteSTIT;
				break;
			case IDStit.COINS_003_MALLOPPO:
				iSTIT = coins03MalloppoSTIT;
				break;
			case IDStit.COINS_004_SCRIGNO:
				iSTIT = coins04ScrignoSTIT;
				break;
			case IDStit.COINS_005_CASSAFORTE:
				iSTIT = coins05CassaforteSTIT;
				break;
			case IDStit.COINS_006_PISCINA:
				iSTIT = coins06PiscinaSTIT;
				break;

			//Booster Cestino
			case IDStit.STIT_CESTINO_USAGE_0_5:
				iSTIT = cestinoUsage05BoosterSTIT;
				break;
			case IDStit.STIT_CESTINO_USAGE_1:
				iSTIT = cestinoUsate1BoosterStit;
				break;
			case IDStit.STIT_CESTINO_USAGE_2:
				iSTIT = cestinoUsate2BoosterStit;
				break;
			case IDStit.STIT_CESTINO_USAGE_3:
				iSTIT = cestinoUsate3BoosterStit;
				break;

			//Booster Guanto
			case IDStit.STIT_GUANTO_USAGE_0_5:
				iSTIT = guantoUsage05BoosterStit;
				break;
			case IDStit.STIT_GUANTO_USAGE_1:
				iSTIT = guantoUsage1BoosterStit;
				break;
			case IDStit.STIT_GUANTO_USAGE_2:
				iSTIT = guantoUsage2BoosterStit;
				break;
			case IDStit.STIT_GUANTO_USAGE_3:
				iSTIT = guantoUsage3BoosterStit;
				break;

			//Boosters
			case IDStit.STIT_CLEAR_BOARD_IMMEDIATE_USE:
				iSTIT = clearBoardImmediateUseSTIT;
				break;
			case IDStit.STIT_EXTRAMOVES_5:
				iSTIT = extraMovesBoosterSTIT;
				break;
			// These two IDs differ only by the _ET ending: the plain one returns the extra-moves
			// variant and the _ET one the extra-time variant.
			case IDStit.STIT_CLEAR_BOARD_5_COLORS_2_SPECIAL_ITEM:
				iSTIT = clearBoardPlusExtraMovesBoosterSTIT;
				break;
			case IDStit.STIT_CLEAR_BOARD_5_COLORS_2_SPECIAL_ITEM_ET:
				iSTIT = clearBoardPlusExtraTimeBoosterStit;
				break;
			case IDStit.STIT_DOUBLE_GP_EARNED_COINS:
				iSTIT = doubleGpEarnedCoinsStit;
				break;
			case IDStit.STIT_EXTRATIME_5:
				iSTIT = this.ExtraTimeBoosterStit;
				break;
			case IDStit.STIT_LIFE_REFILL_1:
				iSTIT = refillLivesBoosterSTIT;
				break;
			// The video refill ID has its own field, separate from STIT_LIFE_REFILL_1.
			case IDStit.STIT_LIFE_REFILL_VIDEO:
				iSTIT = this.increaseLivesBoosterStitVideo;
				break;
			case IDStit.STIT_LIFT_LIVES:
				iSTIT = liftLivesSTIT;
				break;

			case IDStit.STIT_PAINTBRUSH_1:
				iSTIT = paintbrushStit1;
				break;
			case IDStit.STIT_PAINTBRUSH_2:
				iSTIT = paintbrushStit2;
				break;
			case IDStit.STIT_PAINTBRUSH_3:
				iSTIT = paintbrushStit3;
				break;

			case IDStit.STIT_DICE_1:
				iSTIT = diceStit1;
				break;
			case IDStit.STIT_DICE_2:
				iSTIT = diceStit2;
				break;
			case IDStit.STIT_DICE_3:
				iSTIT = diceStit3;
				break;
			
			case IDStit.STIT_BALLOON_1:
				iSTIT = balloonStit1;
				break;
			case IDStit.STIT_BALLOON_2:
				iSTIT = balloonStit2;
				break;
			case IDStit.STIT_BALLOON_3:
				iSTIT = balloonStit3;
				break;

			case IDStit.STIT_HOTAIRBALOON_1:
				iSTIT = hotAirBaloonStit1;
				break;
			case IDStit.STIT_HOTAIRBALOON_2:
				iSTIT = hotAirBaloonStit2;
				break;
			case IDStit.STIT_HOTAIRBALOON_3:
				iSTIT = hotAirBaloonStit3;
				break;
			
			case IDStit.STIT_CLAW_1:
				iSTIT = clawStit1;
				break;
			case IDStit.STIT_CLAW_2:
				iSTIT = clawStit2;
				break;
			case IDStit.STIT_CLAW_3:
				iSTIT = clawStit3;
				break;
			
			case IDStit.STIT_BOOMERANG_1:
				iSTIT = boomerangStit1;
				break;
			case IDStit.STIT_BOOMERANG_2:
				iSTIT = boomerangStit2;
				break;
			case IDStit.STIT_BOOMERANG_3:
				iSTIT = boomerangStit3;
				break;
			
			case IDStit.STIT_SUPERPAINTBRUSH_1:
				iSTIT = superPaintbrushStit1;
				break;
			case IDStit.STIT_SUPERPAINTBRUSH_2:
				iSTIT = superPaintbrushStit2;
				break;
			case IDStit.STIT_SUPERPAINTBRUSH_3:
				iSTIT = superPaintbrushStit3;
				break;
			
			case IDStit.STIT_SUPERDICE_1:
				iSTIT = superDiceStit1;
				break;
			case IDStit.STIT_SUPERDICE_2:
				iSTIT = superDiceStit2;
				break;
			case IDStit.STIT_SUPERDICE_3:
				iSTIT = superDiceStit3;
				break;
			
			case IDStit.STIT_SWAPPER_1:
				iSTIT = swapperStit1;
				break;
			case IDStit.STIT_SWAPPER_2:
				iSTIT = swapperStit2;
				break;
			case IDStit.STIT_SWAPPER_3:
				iSTIT = swapperStit3;
				break;

			case IDStit.STIT_MAGICTOOLS_S01:
				iSTIT = magicToolss01BundleStit;
				break;

			// Any IDStit member without a case lands here, for example STIT_PARTI03_LATO_UPGRADE,
			// which Parti03LatoUpgradeSTIT uses as its ID.
			default:
				throw new Exception ("No good stit name");
			}

			return iSTIT;

		}

		/// <summary>
		/// string.Replace removes every occurrence of the suffix, not only a trailing one; for
		/// example, "STIT_DICE_1_BuyButtonGO" with "_BuyButtonGO" gives "STIT_DICE_1". An empty
		/// suffixToTrim makes Replace throw ArgumentException.
		/// </summary>
		public ISTIT GetSTITByNameSuffixTrim(string stitName,string suffixToTrim){
			string trimmedStitName = stitName.Replace (suffixToTrim, String.Empty);
			return GetStitByName (trimmedStitName);
		}

		/// <summary>
		/// Same as the two-argument overload with the suffix fixed to "_BuyButtonGO". A name
		/// without that suffix passes to GetStitByName unchanged.
		/// </summary>
		public ISTIT GetSTITByNameSuffixTrim(string stitName){
			string suffixToTrim = "_BuyButtonGO";
			string trimmedStitName = stitName.Replace (suffixToTrim, String.Empty);
			return GetStitByName (trimmedStitName);
		}
		
	}
