// Stand-in for Prime31 Flurry Analytics (tracking): the user's gender as Flurry takes it.
namespace Prime31
{
	public enum FlurryGender
	{
		Male,
		Female
	}
}
