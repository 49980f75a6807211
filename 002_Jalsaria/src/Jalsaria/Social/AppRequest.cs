/*
 * Serializable shape of an app request record: string fields for its id, text, payload and
 * creation time, plus a sender user.
 */
using System;

namespace Jalsaria.Social
{
	[Serializable]
	public class AppRequest
	{
		public string id 
		{
			get;
			set;
		}

		public string message 
		{
			get;
			set;
		}

		public string data 
		{
			get;
			set;
		}

		public string created_time 
		{
			get;
			set;
		}

		public FacebookUser from 
		{
			get;
			set;
		}
		
	}
}
