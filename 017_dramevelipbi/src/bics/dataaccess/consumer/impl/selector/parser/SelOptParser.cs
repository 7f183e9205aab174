/*
 * Parses selection-option text into an ISelOptTable, either from a stored string or from a
 * prepared character stream. Each setup overload clears what the other one stored, so the setup
 * that ran last decides what getInput parses. Lexer errors and generated-parser errors are
 * rethrown as the public ParseException. The session anchor is only stored and returned.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.io;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser",
		"dramevel.ip.bi.base.service.session.ISessionBoundObject"
	})]
	public class SelOptParser : java.lang.Object, ISelOptParser, ISessionBoundObject
	{
		private ISessionAnchor sessionAnchor;

		private Parser parser;

		private string input;

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SelOptParser()
		{
		}

		public virtual void setup(ISessionAnchor sessionAnchor, string content)
		{
			this.sessionAnchor = sessionAnchor;
			parser = null;
			input = content;
		}

		[LineNumberTable(new byte[]
		{
			159, 177, 135, 103, 108, 113, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setup(ISessionAnchor sessionAnchor, ISelOptCharStream selOptCharStream)
		{
			this.sessionAnchor = sessionAnchor;
			// The stream must really be a SimpleCharStream; any other ISelOptCharStream
			// implementation fails this cast with an InvalidCastException.
			SimpleCharStream stream = (SimpleCharStream)selOptCharStream;
			ParserTokenManager.etu();
			ParserTokenManager mgr = new ParserTokenManager(stream);
			Parser.doa();
			parser = new Parser(mgr);
			input = null;
		}

		public virtual ISessionAnchor getSessionAnchor()
		{
			return sessionAnchor;
		}

		[Throws(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException" }), 
		 LineNumberTable(new byte[]
		{
			1, 107, 107, 110, 134, 98, 98, 115, 105, 110,
			238, 61, 235, 70, 191, 81, 159, 66, 98, 114,
			98, 174, 110, 110, 136
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ISelOptTable getInput()
		{
			try
			{
				if (parser == null)
				{
					if (input != null)
					{
						// The string is cut into pieces, with 100 passed as the bound to
						// InputStringSplitter. Each piece gets a fresh Parser over a StringReader,
						// and SelOptTableMerger combines the tables from all pieces into one.
						string[] inputArray = InputStringSplitter.split(input, 100);
						java.util.ArrayList selOptTableList = new java.util.ArrayList();
						foreach (string singleInput in inputArray)
						{
							StringReader reader = new StringReader(singleInput);
							Parser.doa();
							Parser singleParser = new Parser(reader);
							((java.util.List)selOptTableList).add(singleParser.getInput());
						}
						return SelOptTableMerger.merge(selOptTableList);
					}
					// No stream was set up and the stored string is null, so there is nothing to
					// parse.
					return null;
				}
				return parser.getInput();
			}
			catch (TokenMgrError e)
			{
				throw new dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException(e.getLocalizedMessage());
			}
			catch (generated.ParseException e2)
			{
				// The expected token sequences and token images are copied across so callers can
				// still report what the parser expected at the failure point.
				dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException parseException = new dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException(e2.getMessage());
				parseException.expectedTokenSequences = e2.expectedTokenSequences;
				parseException.tokenImage = e2.tokenImage;
				throw parseException;
			}
		}
	}
}
