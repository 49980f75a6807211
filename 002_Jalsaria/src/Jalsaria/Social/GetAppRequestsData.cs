/*
 * Internal container holding a list of app requests under a data property.
 */
using System.Collections.Generic;

namespace Jalsaria.Social
{
	internal class GetAppRequestsData
	{
		public List<AppRequest> data
		{
			get;set;
		}
	}
}
