/*
 * Input shape for sending an app request: title, message and data strings, plus a list of
 * recipient strings.
 */
using System.Collections.Generic;

namespace Jalsaria.Social
{
	public class SendAppRequestData
	{		
		public string Title
		{
			get;
			set;
		}

		public string Message
		{
			get;
			set;
		}

		public string Data
		{
			get;
			set;
		}


		public List<string> Recipients
		{
			get;set;
		}
	}
}
