<%@ Application Language="C#" %>
<%@ Assembly Name="Remtest" %>
<script runat="server">
	// The consumer that answers each request that CalcService.run queues, with TestResult to the
	// host and port inside the message.
	void Application_Start(object sender, EventArgs e)
	{
		System.Threading.Thread consumer = new System.Threading.Thread(new Remtest.AsynchService().DQ);
		consumer.IsBackground = true;
		consumer.Start();
	}
</script>
