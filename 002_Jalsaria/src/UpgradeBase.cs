/*
 * Keeps an upgrade's power level. Every assignment saves the level under storageKey in
 * "defaultregion" and dispatches the new value on the signal, so a subclass must set both before
 * the first change or load.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using ObreMex.Persistence;


public class UpgradeBase <T> : ITrippySerializable, IUpgrade where T : Signal<int>
    {
		protected T upgradeLevelPowerIncreasedDDDSignal;
		protected string storageKey;
		private int _powerLevel;

		private int powerLevel{
			set{
				_powerLevel = value;
				StoreChanges ();
				upgradeLevelPowerIncreasedDDDSignal.Dispatch(value);
			}get{
				return _powerLevel;
			}
		}

		public void increasePowerLevel(){
			powerLevel ++;
		}

		public void setPowerLevel(int power){
			powerLevel = power;
		}

		public int getPowerLevel(){
			return powerLevel;
		}

		public void resetPowerLevel(){
			powerLevel = 0;
		}

        #region Implements methods ITrippySerializable
        public void InitializeFromDisk()
        {
			int levelStored;
			// If nothing is stored, the level stays at its current value and nothing is saved or
			// dispatched.
			if (DeepSaver.Load<int>(out levelStored, storageKey, "defaultregion")) 
			{
				powerLevel = levelStored;
			}
        }

        public void StoreChanges()
        {
			DeepSaver.Save<int> (powerLevel,storageKey, "defaultregion");
        }
        #endregion
    }
