// Stand-in for the lab web service that ServiceAPI (src/ServiceAPI.cs) calls: a small SOAP server
// (document/literal, namespace http://tempuri.org/, the operation named by the SOAPAction header)
// on a loopback port. It keeps every call it gets, answers UserLogin true only for the account it
// was started with, and each record operation with the number of rows it holds for that operation.
// Start: mono LabService.exe <port> <username> <password>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class LabService
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Tempuri = "http://tempuri.org/";
    static readonly List<XElement> calls = new List<XElement>();

    static void Main(string[] args)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("LabService listening on http://127.0.0.1:" + args[0] + "/");
        while (true)
        {
            var context = listener.GetContext();
            string answer;
            using (var reader = new StreamReader(context.Request.InputStream))
                answer = Answer(context.Request.Headers["SOAPAction"], reader.ReadToEnd(), args[1], args[2]);
            var body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    /// <summary>Keeps the call and gives the SOAP envelope that answers it.</summary>
    static string Answer(string action, string request, string username, string password)
    {
        var operation = (action ?? "").Trim('"').Substring(Tempuri.NamespaceName.Length);
        var call = XDocument.Parse(request).Root.Element(Soap + "Body").Element(Tempuri + operation);
        calls.Add(call);
        string result;
        if (operation == "UserLogin")
            result = ((string)call.Element(Tempuri + "username") == username && (string)call.Element(Tempuri + "pwd") == password) ? "true" : "false";
        else
            result = calls.Count(c => c.Name == call.Name).ToString();
        Console.WriteLine(operation + "(" + string.Join(", ", call.Elements().Select(e => e.Name.LocalName + "=" + e.Value)) + ") -> " + result);
        return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
            new XElement(Soap + "Body", new XElement(Tempuri + (operation + "Response"),
                new XElement(Tempuri + (operation + "Result"), result))))).ToString();
    }
}
