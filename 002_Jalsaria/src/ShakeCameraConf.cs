/// <summary>
/// Holds the four DOTween shake parameters. The parameterless constructor sets duration 0.05,
/// strength 3, vibrato 20 and randomness 90; the other constructor takes each value explicitly.
/// </summary>
public class ShakeCameraConf {

	public ShakeCameraConf() {
        Duration = 0.05f;
        Strength = 3;
        Vibrato = 20;
        Randomness = 90;
	}

	public ShakeCameraConf(float Duration, float Strength, int Vibrato, float Randomness) {
	    this.Duration = Duration;
	    this.Strength = Strength;
	    this.Vibrato = Vibrato;
	    this.Randomness = Randomness;
    }

    public float Duration { get; set; }
	public float Strength { get; set; }
	public int Vibrato { get; set; }
	public float Randomness { get; set; }
}
