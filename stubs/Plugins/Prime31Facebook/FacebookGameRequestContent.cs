// Stand-in for Prime31 Facebook (game requests): the content of an app request dialog.
using System.Collections.Generic;

namespace Prime31
{
	public class FacebookGameRequestContent
	{
		public string title;
		public string message;
		public string data;
		public List<string> recipients;
		public bool frictionlessRequestsEnabled;
	}
}
