/// <summary>
/// Declares the three star flags of a level, a way to achieve each one, and a count of achieved
/// stars.
/// </summary>
public interface IStarsState {
	bool Star1Achieved { get; }
	bool Star2Achieved { get; }
	bool Star3Achieved { get; }
	void AchieveStar1();
	void AchieveStar2();
	void AchieveStar3();
	int GetNumberOfAchivedStars();
}
