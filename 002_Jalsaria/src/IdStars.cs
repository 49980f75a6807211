/// <summary>
/// The three stars of a level; the value is the number of stars.
/// </summary>
public enum IdStars {
	Star1 = 1,
	Star2 = 2,
	Star3 = 3
}
