/*
 * Checks the remoting service started once by Services: a two-message LocalTester run must finish
 * and add two process-time lines, Plugin1 must pass and a Data call joins its parameters, and an
 * unknown method name must throw MissingMethodException.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using Remtest;
using Xunit;

public class RemotingTests
{
	public RemotingTests()
	{
		Services.Up();
	}

	[Fact]
	public async Task RoundTripAnswersEveryMessageAndLogsItsTime()
	{
		int before = Services.ProcessTimeLines();

		Task test = Task.Run(() => new LocalTester("5", "2").Test());
		// WhenAny yields whichever task finishes first, so Same fails if the ten-second delay
		// wins.
		Assert.Same(test, await Task.WhenAny(test, Task.Delay(10000)));

		Assert.Equal(before + 2, Services.ProcessTimeLines());
	}

	[Fact]
	public void PluginJoinsTheDataOfBothServers()
	{
		Assert.True(new Plugin1().test());

		ClientAdapter adapter = new ClientAdapter(1);
		adapter.SetupChannel();
		adapter.RegisterChannel();
		Assert.Equal(" Torrino  is cool",
			adapter.ActivateRemoteObject(XMLmanage.CreateXMLMessage("Data", new ArrayList { " Torrino ", " is cool" })));
	}

	[Fact]
	public void MethodTheServicesLackIsRaisedNotAnswered()
	{
		ClientAdapter adapter = new ClientAdapter(0);
		adapter.SetupChannel();
		adapter.RegisterChannel();

		Assert.Throws<MissingMethodException>(() => adapter.ActivateRemoteObject(XMLmanage.CreateXMLMessage("Nothing", new ArrayList())));
	}
}
