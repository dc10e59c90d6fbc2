/// <summary>
/// This is the service class for the CalcService WebService
/// </summary>
[System.Web.Services.WebService(Name="Calculator Web Service", Description="Performs simple math over the Web")]
class CalcService
{
   [System.Web.Services.WebMethod(Description="Computes the sum of two integers")]
   public void run(string message) {
      new Remtest.SynchServices().TestSelf(message);
   }

   /// <summary>
   /// ASMX creates the service through this public parameterless constructor for each request.
   /// </summary>
   public CalcService()
   {
   }
}
