/*
 * Turns a profiling listener tree into an XML document. The document holds a profilingRoot element
 * with a version and start date, then one nested step element per closed node, each carrying
 * timing attributes and child elements that summarize time and call counts by category.
 * CreateXmlDocumentFromNode is the entry point. It creates a fresh document in mRootDocument, and
 * every helper uses that document to create nodes, so the helpers only work after it. For each
 * node the walk creates the step element and then its summary, while a step counter and a
 * top-level start time advance as the walk reaches each top-level node.
 */
using System;
using System.Linq;
using System.Xml;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.controls.Statistics.ResultToRepresentationConverters
{
    public class ResultToXmlRepresentationConverter
    {
        private PropertyToStringMapping mMapping;
        private IListenerNode mListenerRootNode;
        /// <summary>
        /// This is replaced on each CreateXmlDocumentFromNode call. Every element and attribute is
        /// created from it, because XmlDocument rejects appending nodes that belong to another
        /// document.
        /// </summary>
        private XmlDocument mRootDocument;
        /// <summary>
        /// Starts at 1, and only GetNodeText advances it, for children of the root node. Nothing
        /// resets it, so a second conversion on the same instance continues the numbering.
        /// </summary>
        private int mOuterNodeCounter = 1;
        /// <summary>
        /// Holds the start of the most recently reached top-level step. Nested steps measure
        /// timeStartRelative from it, because the depth-first walk sets it before visiting their
        /// subtree.
        /// </summary>
        private DateTime mRootStepStartTime;

        /// <summary>
        /// A null root node is accepted, and CreateXmlDocumentFromNode then writes a NothingDoneYet
        /// marker.
        /// </summary>
        public ResultToXmlRepresentationConverter(IListenerNode iRootNode, PropertyToStringMapping iMapping)
        {
            mMapping = iMapping;
            mListenerRootNode = iRootNode;
        }

        /// <summary>
        /// There are three outcomes. A null root gives NothingDoneYet, a root without children
        /// gives NoProfiling, and anything else gives the step tree. The root element joins the
        /// document last, after its subtree is complete.
        /// </summary>
        public XmlDocument CreateXmlDocumentFromNode()
        {
            mRootDocument = new XmlDocument();
            XmlDeclaration xmlDeclaration = mRootDocument.CreateXmlDeclaration("1.0", "utf-8", null);
            mRootDocument.AppendChild(xmlDeclaration);

            // add xsl-stylesheet
            String text = System.Environment.NewLine + "<?xml-stylesheet type='text/xsl'";
            // The stylesheet instruction is written inside an XML comment, so readers see it only
            // as comment text and no transform is attached.
            text += " href='C:\\tfs\\AnalysisOffice\\Cof\\Dev\\Src\\Core\\Profiling\\softdocs\\statisticTransformation.xsl'?>";
            text += System.Environment.NewLine;
            var xmlComment = mRootDocument.CreateComment(text);
            mRootDocument.AppendChild(xmlComment);

            XmlElement rootnode = mRootDocument.CreateElement("profilingRoot");
            var rootnodeVersion = mRootDocument.CreateAttribute("version");
            // Uses the compile-time product version, which is "2.8.1800.0560" with the current
            // constants.
            rootnodeVersion.Value = AssemblyInfoConstants.AssemblyProductVersionString;
            rootnode.Attributes.Append(rootnodeVersion);

            if (mListenerRootNode != null)
            {
                var rootnodeDate = mRootDocument.CreateAttribute("startDate");
                rootnodeDate.Value = mListenerRootNode.StartTime.ToString("yyyy-MM-dd HH:mm:ss zzz");        // sample: 2016-10-11 10:58:45 +02:00
                rootnode.Attributes.Append(rootnodeDate);
            }


            XmlElement nothingDoneNode = null;
            if (mListenerRootNode == null)
            {
                nothingDoneNode = mRootDocument.CreateElement("NothingDoneYet");
                rootnode.AppendChild(nothingDoneNode);
            }
            else if (mListenerRootNode.Children.Count == 0)
            {
                nothingDoneNode = mRootDocument.CreateElement("NoProfiling");
                rootnode.AppendChild(nothingDoneNode);
            }
            else
            {
                // Only this branch walks the tree, and the walk treats the root listener node as a
                // pass-through.
                CreateTreeViewFromListenerNode(rootnode, mListenerRootNode);
            }

            mRootDocument.AppendChild(rootnode);

            return mRootDocument;
        }

        /// <summary>
        /// Forwards to the summary pass. The step element passed in already carries the description
        /// attribute, which EnrichSummaryElement may overwrite for RFC steps.
        /// </summary>
        private void MapInformationToAttibuteUsingMapping(IListenerNode iListenerNode, XmlElement iXmlElement)
        {
            EnrichSummaryElement(iListenerNode, iXmlElement);
        }

        /// <summary>
        /// Appends one child element for each category whose rounded time is above zero, in this
        /// fixed order: rfc, calledByVbaApi, vbaCallback, epmServerCall, webService, httpIna,
        /// client, total, async, atDialog. Times are whole milliseconds, and counts cover the
        /// node's subtree.
        /// </summary>
        private void EnrichSummaryElement(IListenerNode iListenerRootNode, XmlElement cElementSummary)
        {
            double timeTotal = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.NONE).TotalMilliseconds, 0);
            double timeOdbc = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.NONE).TotalMilliseconds, 0);
            double timeCallback = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.CallingVBA).TotalMilliseconds, 0);
            double timeWebService = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.WebService).TotalMilliseconds, 0);
            double timeRfc;
            // For AsyncBracket nodes the RFC, HTTP and EPM times are summed recursively over the
            // subtree through IProfilingTimeTypeAccumulatable. Other node types use only their own
            // entry for these keys.
            if (iListenerRootNode.ProfilingTimeType == ProfilingTimeType.AsyncBracket)
            {
                timeRfc = Math.Round(((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.Rfc).TotalMilliseconds, 0);
            }
            else
            {
                timeRfc = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.Rfc).TotalMilliseconds, 0);
            }
            double timeHttpNetwork;
            if (iListenerRootNode.ProfilingTimeType == ProfilingTimeType.AsyncBracket)
            {
                timeHttpNetwork = Math.Round(((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.HttpIna).TotalMilliseconds, 0);
            }
            else
            {
                timeHttpNetwork = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.HttpIna).TotalMilliseconds, 0);
            }
            double timeEpmServerCall;
            if (iListenerRootNode.ProfilingTimeType == ProfilingTimeType.AsyncBracket)
            {
                timeEpmServerCall = Math.Round(((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.EPM_ServerCall).TotalMilliseconds, 0);
            }
            else
            {
                timeEpmServerCall = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.EPM_ServerCall).TotalMilliseconds, 0);
            }
            double timeAtDialog = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.AtDialog).TotalMilliseconds, 0);
            double timeAsync = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.AsyncBracket).TotalMilliseconds, 0);

            double timeOnCalledByVbaApi = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.CalledByVBA).TotalMilliseconds, 0);
            double timeVbaCallback = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.CallingVBA).TotalMilliseconds, 0);
            double timeOnDefault = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.NONE).TotalMilliseconds, 0);

            // Counts are always recursive. These casts are unconditional, so any node reaching
            // here must implement IProfilingTimeTypeAccumulatable, or an InvalidCastException is
            // thrown.
            double countRfc = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.Rfc);
            double countWebService = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.WebService);
            // Despite its prefix, countTotal holds the node's elapsed total time in milliseconds.
            // It becomes the total element's time and the base for timeClient.
            double countTotal = Math.Round(iListenerRootNode.GetElapsedTotalTime().TotalMilliseconds, 0);
            double countHttpInaService = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.HttpIna);
            double countAsync = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.AsyncBracket);
            double countVbaCallback = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.CallingVBA);
            double countVbaApi = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.CalledByVBA);
            double countEpmServerCall = ((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.EPM_ServerCall);

            // Client time is what remains after the RFC, HTTP, web service and EPM times. For
            // example, a total of 1000 with RFC 300, HTTP 200, web service 0 and EPM 100 gives
            // 400. If those times exceed the total, the result is negative and no client element
            // is written.
            double timeClient = countTotal - timeRfc - timeHttpNetwork - timeWebService - timeEpmServerCall;

            XmlElement element = null;
            // A time that rounds to 0, such as 0.4 ms, omits its element even when the count is
            // non-zero.
            if (timeRfc > 0)
            {
                element = mRootDocument.CreateElement("rfc");
                var cElementRfcCount = mRootDocument.CreateAttribute("count");
                cElementRfcCount.Value = countRfc.ToString();
                element.Attributes.Append(cElementRfcCount);
                var cElementRfcTime = mRootDocument.CreateAttribute("time");
                cElementRfcTime.Value = timeRfc.ToString();
                element.Attributes.Append(cElementRfcTime);
                //parsed out of message text and added as additional attribute
                if (iListenerRootNode.ProfilingTimeType == ProfilingTimeType.Rfc)
                {
                    // Only a node whose own type is Rfc parses its message. An AsyncBracket with
                    // RFC work below it gets the count and time but no byte or system attributes.
                    String messageText = iListenerRootNode.MessageText;
                    if (!String.IsNullOrEmpty(messageText) && messageText.Contains("Bytes sent/rec "))
                    {
                        // LastIndexOf takes the final occurrence. For "... Bytes sent/rec
                        // 1200/3400 in ..." the slice is "1200/3400", giving bytesSent 1200 and
                        // bytesReceived 3400. A slice that does not split into exactly two parts
                        // adds neither.
                        int beginIndex = messageText.LastIndexOf("Bytes sent/rec ") + "Bytes sent/rec ".Length;
                        // When no space follows the numbers, they run to the end of the text.
                        int endIndex = messageText.IndexOf(' ', beginIndex);
                        if (endIndex < 0) endIndex = messageText.Length;
                        String[] bytes = messageText.Substring(beginIndex, endIndex - beginIndex).Split('/');
                        if (bytes.Length == 2)
                        {
                            var cElementRfcPayloadSent = mRootDocument.CreateAttribute("bytesSent");
                            cElementRfcPayloadSent.Value = bytes[0].Trim();
                            element.Attributes.Append(cElementRfcPayloadSent);
                            var cElementRfcPayloadReceived = mRootDocument.CreateAttribute("bytesReceived");
                            cElementRfcPayloadReceived.Value = bytes[1].Trim();
                            element.Attributes.Append(cElementRfcPayloadReceived);

                            // The system id is the text between the first '(' and the first ','
                            // anywhere in the message, so "(ABC, 2)" gives "ABC". A length of 0 or
                            // 1, or a comma before the parenthesis (a negative length), adds
                            // nothing. This is tried only when both byte values were found.
                            if (messageText.Contains("(") && messageText.Contains(","))
                            {
                                int offs = messageText.IndexOf('(') + 1;
                                int leng = messageText.IndexOf(',') - offs;
                                if (leng > 1)
                                {
                                    var cElementSystemId = mRootDocument.CreateAttribute("systemId");
                                    cElementSystemId.Value = messageText.Substring(offs, leng).Trim();
                                    element.Attributes.Append(cElementSystemId);
                                }
                            }
                        }
                        // MapInformationCreatingDescriptionAttribute added the description before
                        // this runs. For a message starting with "RFC: ", the description is cut
                        // to the first word after the prefix, so "RFC: FUNC_A (ABC, 2) Bytes
                        // sent/rec 10/20" becomes "FUNC_A". This happens only when the message
                        // held byte figures.
                        var cElementSummaryDescription = cElementSummary.Attributes.GetNamedItem("description");
                        const String RFCPrefix = "RFC: ";
                        if (cElementSummaryDescription != null && messageText.StartsWith(RFCPrefix))
                        {
                            messageText = messageText.Substring(RFCPrefix.Length);
                            cElementSummaryDescription.Value = messageText.Substring(0, messageText.IndexOf(' '));
                        }
                    }
                }
                // The rfc element is appended whether or not any of the message parsing succeeded.
                cElementSummary.AppendChild(element);
            }

            if (timeOnCalledByVbaApi > 0)
            {
                element = mRootDocument.CreateElement("calledByVbaApi");
                var cElementCallbackVbaCount = mRootDocument.CreateAttribute("count");
                cElementCallbackVbaCount.Value = countVbaApi.ToString();
                element.Attributes.Append(cElementCallbackVbaCount);
                var cElementCallbackVbaTime = mRootDocument.CreateAttribute("time");
                cElementCallbackVbaTime.Value = timeOnCalledByVbaApi.ToString();
                element.Attributes.Append(cElementCallbackVbaTime);
                cElementSummary.AppendChild(element);
            }

            if (timeVbaCallback > 0)
            {
                element = mRootDocument.CreateElement("vbaCallback");
                var cElementVbaCallbackCount = mRootDocument.CreateAttribute("count");
                cElementVbaCallbackCount.Value = countVbaCallback.ToString();
                element.Attributes.Append(cElementVbaCallbackCount);
                var cElementVbaCallbackTime = mRootDocument.CreateAttribute("time");
                cElementVbaCallbackTime.Value = timeVbaCallback.ToString();
                element.Attributes.Append(cElementVbaCallbackTime);
                cElementSummary.AppendChild(element);
            }

            if (timeEpmServerCall > 0)
            {
                element = mRootDocument.CreateElement("epmServerCall");
                var cElementEpmServerCallCount = mRootDocument.CreateAttribute("count");
                cElementEpmServerCallCount.Value = countEpmServerCall.ToString();
                element.Attributes.Append(cElementEpmServerCallCount);
                var cElementEpmServerCallTime = mRootDocument.CreateAttribute("time");
                cElementEpmServerCallTime.Value = timeEpmServerCall.ToString();
                element.Attributes.Append(cElementEpmServerCallTime);
                cElementSummary.AppendChild(element);
            }

            if (timeWebService > 0)
            {
                element = mRootDocument.CreateElement("webService");
                var cElementWebServiceCount = mRootDocument.CreateAttribute("count");
                cElementWebServiceCount.Value = countWebService.ToString();
                element.Attributes.Append(cElementWebServiceCount);
                var cElementWebServiceTime = mRootDocument.CreateAttribute("time");
                cElementWebServiceTime.Value = timeWebService.ToString();
                element.Attributes.Append(cElementWebServiceTime);
                cElementSummary.AppendChild(element);
            }

            if (timeHttpNetwork > 0)
            {
                element = mRootDocument.CreateElement("httpIna");
                var cElementHttpInaCount = mRootDocument.CreateAttribute("count");
                cElementHttpInaCount.Value = countHttpInaService.ToString();
                element.Attributes.Append(cElementHttpInaCount);
                var cElementHttpInaTime = mRootDocument.CreateAttribute("time");
                cElementHttpInaTime.Value = timeHttpNetwork.ToString();
                element.Attributes.Append(cElementHttpInaTime);
                cElementSummary.AppendChild(element);
            }

            if (timeClient > 0)
            {
                element = mRootDocument.CreateElement("client");
                var cElementClienTime = mRootDocument.CreateAttribute("time");
                cElementClienTime.Value = timeClient.ToString();
                element.Attributes.Append(cElementClienTime);
                cElementSummary.AppendChild(element);
            }

            if (countTotal > 0)
            {
                element = mRootDocument.CreateElement("total");
                var cElementTotalTime = mRootDocument.CreateAttribute("time");
                cElementTotalTime.Value = countTotal.ToString();
                element.Attributes.Append(cElementTotalTime);
                cElementSummary.AppendChild(element);
            }

            // The async element pairs the node's own AsyncBracket time with the recursive
            // AsyncBracket count.
            if (timeAsync > 0)
            {
                element = mRootDocument.CreateElement("async");
                var cElementAsyncCount = mRootDocument.CreateAttribute("count");
                cElementAsyncCount.Value = countAsync.ToString();
                element.Attributes.Append(cElementAsyncCount);
                var cElementAsyncTime = mRootDocument.CreateAttribute("time");
                cElementAsyncTime.Value = timeAsync.ToString();
                element.Attributes.Append(cElementAsyncTime);
                cElementSummary.AppendChild(element);
            }

            if (timeAtDialog > 0)
            {
                element = mRootDocument.CreateElement("atDialog");
                var cElementAtDialogTime = mRootDocument.CreateAttribute("time");
                cElementAtDialogTime.Value = timeAtDialog.ToString();
                element.Attributes.Append(cElementAtDialogTime);
                cElementSummary.AppendChild(element);
            }
        }

        /// <summary>
        /// A depth-first walk that mirrors the listener tree in XML. An open node is dropped along
        /// with its whole subtree, closed children included.
        /// </summary>
        private void CreateTreeViewFromListenerNode(XmlElement iParent, IListenerNode iListenerNode)
        {
            // Only add closed nodes, may happen that open nodes are left, add of ind won't 
            // help, because "decorate" Sequences will add up uncomplete sequences
            if (iListenerNode.IsOpen)
            {
                return;
            }

            XmlElement root = null;
            XmlElement createdNode = null;       // may be used for connection

            if (!iListenerNode.IsRootNode)
            {
                // the root node clears all messages, so it is clear, that the root node will not create a message box node
                createdNode = CreateTreeNode(iListenerNode);
                root = createdNode;
                iParent.AppendChild(createdNode);
            }
            else
            {
                // The root node gets no step of its own, so its children attach straight to
                // profilingRoot and become the numbered top-level steps.
                root = iParent;
            }


            // recursive call of themself for all children
            foreach (IListenerNode childNode in iListenerNode.Children)
            {
                CreateTreeViewFromListenerNode(root, childNode);
            }
        }


        /// <summary>
        /// Order matters here: the description attribute must exist before the summary pass,
        /// because that pass may rewrite it for RFC steps.
        /// </summary>
        private XmlElement CreateTreeNode(IListenerNode iListenerNode)
        {
            XmlElement element = MapInformationCreatingDescriptionAttribute(iListenerNode);
            MapInformationToAttibuteUsingMapping(iListenerNode, element);
            return element;
        }

        /// <summary>
        /// Builds a step element with stepNo (top-level steps only), type, timeStart, timeE2E,
        /// timeStartRelative and description attributes.
        /// </summary>
        private XmlElement MapInformationCreatingDescriptionAttribute(IListenerNode iListenerNode)
        {
            var cElementStep = mRootDocument.CreateElement("step");

            // The stepNo is read before GetNodeText advances the counter, so the first step is
            // numbered 1.
            if ((iListenerNode.ParentNode != null) && (iListenerNode.ParentNode.IsRootNode))
            {
                var cElementStepNo = mRootDocument.CreateAttribute("stepNo");
                cElementStepNo.Value = mOuterNodeCounter.ToString();
                cElementStep.Attributes.Append(cElementStepNo);

                // This is reset for every top-level step, so that step's timeStartRelative is 0
                // and its descendants get offsets from it. A child starting 1250 ms later gets
                // 1250.
                mRootStepStartTime = iListenerNode.StartTime;
            }

            // Called for its side effect: for a top-level node it advances mOuterNodeCounter, so
            // the next top-level step gets the next number.
            GetNodeText(iListenerNode);

            var cElementType = mRootDocument.CreateAttribute("type");
            cElementType.Value = iListenerNode.ProfilingTimeType.ToString();
            cElementStep.Attributes.Append(cElementType);

            var cElementTimeStart = mRootDocument.CreateAttribute("timeStart");
            // Milliseconds are appended without padding, so 7 ms after 10:58:45 gives
            // "10:58:45.7". The time part follows the current culture's long time pattern.
            cElementTimeStart.Value = iListenerNode.StartTime.ToLongTimeString() + "." + iListenerNode.StartTime.Millisecond;
            cElementStep.Attributes.Append(cElementTimeStart);

            // TimeE2e
            var cElementTimeE2e = mRootDocument.CreateAttribute("timeE2E");
            // The end-to-end duration is in whole milliseconds. Math.Round rounds halves to even,
            // so 2.5 becomes 2.
            double diff = (iListenerNode.EndTime - iListenerNode.StartTime).TotalMilliseconds;
            cElementTimeE2e.Value = Math.Round(diff, 0).ToString();
            cElementStep.Attributes.Append(cElementTimeE2e);

            // Time relative to start
            var cElementTimeStartRelative = mRootDocument.CreateAttribute("timeStartRelative");
            double timeSpanToBeginOfFirstStep = (iListenerNode.StartTime - mRootStepStartTime).TotalMilliseconds;
            cElementTimeStartRelative.Value = Math.Round(timeSpanToBeginOfFirstStep).ToString();
            cElementStep.Attributes.Append(cElementTimeStartRelative);

            // Message
            var cElementMessage = mRootDocument.CreateAttribute("description");
            cElementMessage.Value = iListenerNode.MessageText;
            cElementStep.Attributes.Append(cElementMessage);

            return cElementStep;
        }

        /// <summary>
        /// Returns "Overview" for the root and the plain ToString for deeper nodes. For a top-level
        /// node it returns "Step n: " plus the node's ToString and increments the counter.
        /// </summary>
        string GetNodeText(IListenerNode iListenerNode)
        {
            string nodeText;

            if (iListenerNode.IsRootNode)
            {
                nodeText = "Overview";
            }
            else if (iListenerNode.ParentNode.IsRootNode)
            {
                // With the counter at 3 this gives "Step 3: " followed by the node's text, and the
                // counter moves to 4.
                nodeText = "Step " + mOuterNodeCounter + ": " + iListenerNode;
                mOuterNodeCounter++;
            }
            else
            {
                nodeText = iListenerNode.ToString();
            }

            return nodeText;
        }
    }
}
