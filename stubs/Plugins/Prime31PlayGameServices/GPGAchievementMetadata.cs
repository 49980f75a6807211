// Stand-in for Prime31 Play Game Services (achievements): metadata of one achievement; the game reads none of its members.
namespace Prime31
{
	public class GPGAchievementMetadata
	{
	}
}
