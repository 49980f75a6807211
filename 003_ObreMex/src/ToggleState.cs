/// <summary>
/// On or off, for togglees, touch and drag switches. The callers name the two states in many ways;
/// each other name below stands for ON or for OFF.
/// </summary>
public enum ToggleState {
	ON,
	OFF,

	Turn_ON = ON,
	On = ON,
	on = ON,
	ACTIVE = ON,
	Active = ON,
	ENABLE = ON,
	Enable = ON,
	Enabled = ON,
	ENABLE_TOUCH = ON,
	TOGGLEDON = ON,
	ToggleState_On = ON,
	Toggle_ON = ON,
	ToggleUp = ON,
	Show = ON,
	TURN_COLLECTION = ON,

	Turn_OFF = OFF,
	off = OFF,
	DISABLE = OFF,
	Disable = OFF,
	Disabled = OFF,
	DISABLE_TOUCH = OFF,
	TOGGLEDOFF = OFF,
	Hide = OFF,
	SecondState = OFF
}
