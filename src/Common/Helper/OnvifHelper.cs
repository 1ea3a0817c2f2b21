/*
 * Sends hand-built SOAP 1.2 requests for the ONVIF media service to a device over HTTP and reads
 * values out of the XML replies. Each public method builds an envelope and wraps it in a
 * SoapMessage with the device_service address and the given credentials. It then passes that
 * message to getDocument, which posts it and parses the reply into an XmlDocument. Results are
 * picked out with namespace-blind XPath, so whatever prefixes the device uses are accepted. Every
 * call is a separate blocking request, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;

namespace Common.Helper
{
    public class OnvifHelper
    {
        /// <summary>
        /// Get the names of all media stream profiles from ONVIF device
        /// </summary>
        /// <param name="ip">IP address or hostname of ONVIF device</param>
        /// <param name="username">username of admin level user</param>
        /// <param name="password">password for admin level user</param>
        /// <returns>an array of strings containing the name of each profile</returns>
        public static string[] GetProfiles(string ip, string username, string password)
        {
            // The envelope carries an empty GetProfiles element from the ver10 media namespace and
            // takes no parameters, so this string is sent unchanged.
            const string message = @"<soap:Envelope xmlns:soap='http://www.w3.org/2003/05/soap-envelope' xmlns:wsdl='http://www.onvif.org/ver10/media/wsdl'>
                                        <soap:Header />
                                        <soap:Body>
                                            <wsdl:GetProfiles />
                                        </soap:Body>
                                   </soap:Envelope>";

            var document = getDocument(new SoapMessage("http://" + ip + "/onvif/device_service", username, password) { ContentXml = message });

            // local-name() ignores namespaces, so this matches the Name child of each Profiles
            // element whatever prefixes the reply uses, and the names come back in document order.
            var nodes = document.SelectNodes("//*[local-name()='Profiles']/*[local-name()='Name']");

            List<string> profiles = new List<string>();

            // A reply with no matching elements yields an empty array, not null.
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes.Item(i);
                profiles.Add(node.InnerText);
            }

            return profiles.ToArray();
        }

        /// <summary>
        /// Get RTSP URI for a particular media stream profile from ONVIF device
        /// </summary>
        /// <param name="ip">IP address or hostname of ONVIF device</param>
        /// <param name="username">username of admin level user</param>
        /// <param name="password">password for admin level user</param>
        /// <param name="profile">profile token</param>
        /// <returns>RTSP URI for profile token on device identified by IP address</returns>
        public static string GetRtspUrl(string ip, string username, string password, string profile)
        {

            // The body asks for an RTP-Unicast stream over UDP, and it is split just inside
            // ProfileToken so the token can be placed between message and messageEnd.
            const string message = @"<soap:Envelope xmlns:soap='http://www.w3.org/2003/05/soap-envelope' xmlns:wsdl='http://www.onvif.org/ver10/media/wsdl' xmlns:sch='http://www.onvif.org/ver10/schema'>
                                        <soap:Header/>
                                        <soap:Body>
	                                        <wsdl:GetStreamUri>
		                                        <wsdl:StreamSetup>
			                                        <sch:Stream>RTP-Unicast</sch:Stream>
			                                        <sch:Transport>
				                                        <sch:Protocol>UDP</sch:Protocol>
				                                        <!--Optional:-->
				                                        <sch:Tunnel/>
			                                        </sch:Transport>
			                                        <!--You may enter ANY elements at this point-->
		                                        </wsdl:StreamSetup>
		                                        <wsdl:ProfileToken>";

            const string messageEnd = @"</wsdl:ProfileToken>
	                                        </wsdl:GetStreamUri>
                                        </soap:Body>
                                        </soap:Envelope>";

            // The token is joined in as raw text, so a token Profile_1 produces
            // <wsdl:ProfileToken>Profile_1</wsdl:ProfileToken>.
            var document = getDocument(new SoapMessage("http://" + ip + "/onvif/device_service", username, password) { ContentXml = message + profile + messageEnd });

            // The first Uri element anywhere in the reply, in any namespace, is taken as the
            // stream address.
            return document.SelectSingleNode("//*[local-name()='Uri']").InnerText;
        }


        /// <summary>
        /// Posts the envelope synchronously and parses the whole reply body into an XmlDocument;
        /// errors from GetResponse, such as a WebException for an error status, and parse errors
        /// from LoadXml reach the caller.
        /// </summary>
        private static XmlDocument getDocument(SoapMessage message)
        {
            //create request
            WebRequest request = WebRequest.Create(message.Uri);

            request.ContentType = "text/xml;charset=utf-8";

            request.ContentLength = message.ContentXml.Length;

            // Both callers leave SoapAction at the constructor default of null.
            request.Headers.Add("SOAPAction", message.SoapAction);

            // The NetworkCredential is what WebRequest uses to answer an authentication challenge
            // from the device.
            request.Credentials = message.Credentials;

            request.Method = "POST";

            request.GetRequestStream().Write(System.Text.Encoding.UTF8.GetBytes(message.ContentXml), 0, message.ContentXml.Length);
            request.Timeout = 5000;
            // The response is read to its end, and the using block closes the reader before the
            // parsed document is returned.
            using (StreamReader streamReader = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                // With XmlResolver set to null, the parser fetches no external DTDs or entities
                // named in the reply.
                XmlDocument document = new XmlDocument { XmlResolver = null };

                document.LoadXml(streamReader.ReadToEnd());

                return document;
            }
        }

        /// <summary>
        /// Holds one request's target address, envelope text, SOAPAction value and credentials. Uri
        /// and Credentials are fixed in the constructor, while ContentXml is set by the caller
        /// through an object initializer.
        /// </summary>
        private class SoapMessage
        {
            public string Uri { get; private set; }

            public string ContentXml { get; set; }

            public string SoapAction { get; set; }

            public ICredentials Credentials { get; private set; }

            public SoapMessage(string uri, string username, string password, string action = null)
            {
                Uri = uri;

                Credentials = new NetworkCredential(username, password);

                SoapAction = action;
            }
        }
    }
}
