using System;
using System.Xml;
using System.Reflection;

namespace Remtest
{
	public class ServerAdapter : MarshalByRefObject
	{
		public object Request(string message)
		{		    
			// Adds XML tags and schema. To parse string into XMLnodes in the call object
			XmlNode xm = XMLmanage.IntializeXMLString(message);
        	int count=Convert.ToInt32(xm.Attributes[0].InnerText);

			// Node list
			XmlNodeList nodelist=xm.ChildNodes;

			// Get function name and parameters
			object[] parameters=null;
			
			String function=nodelist[0].InnerText;
			parameters = new object[Math.Max(count, 0)];
			int i;
			for (i=0; i< count;i++)
				parameters[i]=nodelist[i+1].InnerText;

			object SC = Activator.CreateInstance(typeof(SynchServices));
			// Late binding - creates an object that accepts any method calls.
			// Binds to them during runtime. 
			// BindingFlags.InvokeMethod - invoke a method/function on the object with the parameters
			Type t=SC.GetType();
			return t.InvokeMember(function,BindingFlags.InvokeMethod,null,SC,parameters);
		}
	}
}
