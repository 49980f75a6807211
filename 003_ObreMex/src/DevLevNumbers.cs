/// <summary>
/// Defines integer constants for numbered levels, each equal to 10000 plus the two-digit number in
/// its name, so DEV_LEV_14_NUMBER is 10014 and DEV_LEV_30_NUMBER is 10030. The series covers 01 to
/// 05 and 10 to 30. The class holds only these constants, so every value is fixed at compile time
/// and can be used in switch cases.
/// </summary>
public class DevLevNumbers {

	public const int DEV_LEV_01_NUMBER = 10001;
	public const int DEV_LEV_02_NUMBER = 10002;
	public const int DEV_LEV_03_NUMBER = 10003;

	public const int DEV_LEV_04_NUMBER = 10004;
	public const int DEV_LEV_05_NUMBER = 10005;

	public const int DEV_LEV_10_NUMBER = 10010;
	public const int DEV_LEV_11_NUMBER = 10011;

	public const int DEV_LEV_12_NUMBER = 10012;
	public const int DEV_LEV_13_NUMBER = 10013;

	public const int DEV_LEV_14_NUMBER = 10014;
	public const int DEV_LEV_15_NUMBER = 10015;

	public const int DEV_LEV_16_NUMBER = 10016;
	public const int DEV_LEV_17_NUMBER = 10017;

	public const int DEV_LEV_18_NUMBER = 10018;
	public const int DEV_LEV_19_NUMBER = 10019;

	public const int DEV_LEV_20_NUMBER = 10020;
	public const int DEV_LEV_21_NUMBER = 10021;

	public const int DEV_LEV_22_NUMBER = 10022;
	public const int DEV_LEV_23_NUMBER = 10023;

	public const int DEV_LEV_24_NUMBER = 10024;
	public const int DEV_LEV_25_NUMBER = 10025;

	public const int DEV_LEV_26_NUMBER = 10026;
	public const int DEV_LEV_27_NUMBER = 10027;

	public const int DEV_LEV_28_NUMBER = 10028;
	public const int DEV_LEV_29_NUMBER = 10029;

	public const int DEV_LEV_30_NUMBER = 10030;
	
}
