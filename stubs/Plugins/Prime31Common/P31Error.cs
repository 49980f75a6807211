// Stand-in for Prime31 (shared plug-in types): the error object the plug-ins pass to their failure events.
namespace Prime31
{
	public class P31Error
	{
		public int code;
		public string message;

		public P31Error(int code, string message)
		{
			this.code = code;
			this.message = message;
		}
	}
}
