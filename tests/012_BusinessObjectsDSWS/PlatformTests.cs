/*
 * Drives the generated platform client's Get call through the loopback transport with a canned
 * response. It checks that the options are serialised into the request, and that the paging
 * details and a polymorphic info object are read back.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using BusinessObjects.DSWS.BIPlatform;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using Xunit;

namespace BusinessObjects.DSWS.Tests
{
    public class PlatformTests
    {
        [Fact]
        public void GetSendsTheOptionsAndReadsPagesAndInfoObjects()
        {
            string sent = null;
            // The info object uses xsi:type to name a folder subtype in its own namespace, so the
            // reader must map it to the Folder class rather than the base type.
            string body = "<GetResponse xmlns=\"http://biplatform.dsws.businessobjects.com/2007/06/01\"><responseObjects>" +
                "<PagingDetails><ResultSize>1</ResultSize><PageSize>50</PageSize><PageCount>1</PageCount>" +
                "<PageInfo><PageNumber>1</PageNumber><PageURI>path://InfoObjects/Root Folder/@page1</PageURI></PageInfo></PagingDetails>" +
                "<InfoObjects><InfoObject xmlns=\"http://enterprise.businessobjects.com/4.0/infoobject\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xmlns:f=\"http://enterprise.businessobjects.com/4.0/folder\" xsi:type=\"f:Folder\"><Name>Reports</Name><CUID>AaB1</CUID></InfoObject></InfoObjects>" +
                "</responseObjects></GetResponse>";
            BIPlatformPortClient client = new BIPlatformPortClient(LoopbackTransport.Binding(request =>
            {
                sent = request.ToString();
                return Message.CreateMessage(request.Version, "*", XmlReader.Create(new StringReader(body)));
            }), new EndpointAddress("http://bip.test/dswsbobje/services/biplatform"));

            // PageSizeSpecified must be true as well, because generated serializers leave out an
            // optional value-type member when its Specified flag is false.
            ResponseHolder response = client.Get("s1", "path://InfoObjects/Root Folder/*", new GetOptions { PageSize = 50, PageSizeSpecified = true });

            // Finding the page size in the request shows the options object was serialised into
            // the Get call.
            Assert.Contains("50</PageSize>", sent);
            Assert.Equal("path://InfoObjects/Root Folder/@page1", response.PagingDetails.PageInfo[0].PageURI);
            // IsType checks that the reader created a Folder and casts it for the field checks
            // that follow.
            Folder folder = Assert.IsType<Folder>(response.InfoObjects.InfoObject[0]);
            Assert.Equal("Reports", folder.Name);
            Assert.Equal("AaB1", folder.CUID);
        }
    }
}
