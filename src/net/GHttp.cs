using System;
using System.Net.Http;

namespace net
{
	/// <summary>
	/// Plain HTTP access to the platform web service (phone account, more-games list).
	/// </summary>
	public static class GHttp
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		/// <summary>
		/// Blocking GET: returns the response body, or null on any failure (bad url, no answer
		/// within 10 s, non-success status).
		/// </summary>
		public static string getStrByUrl(string url)
		{
			try
			{
				using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
				{
					if (!response.IsSuccessStatusCode)
					{
						return null;
					}
					return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
