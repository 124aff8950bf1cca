// The engine's part at start-up: makes the script and starts it.
class Program
{
	static void Main()
	{
		new WebServiceScriptControl().InitWebService();
	}
}
