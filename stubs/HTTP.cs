// Stand-in for the HTTP library: sends the request with HttpClient in the background.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace HTTP
{
	public class Request
	{
		public volatile bool isDone;
		public Exception exception;
		public Response response;
		HttpRequestMessage message;

		public Request(string method, string url)
		{
			message = new HttpRequestMessage(new HttpMethod(method), url);
		}

		public void Send()
		{
			Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage answer = await new HttpClient().SendAsync(message);
					response = new Response { status = (int)answer.StatusCode, Text = await answer.Content.ReadAsStringAsync() };
				}
				catch (Exception e)
				{
					exception = e;
				}
				isDone = true;
			});
		}
	}

	public class Response
	{
		public int status;
		public string Text;
	}
}
