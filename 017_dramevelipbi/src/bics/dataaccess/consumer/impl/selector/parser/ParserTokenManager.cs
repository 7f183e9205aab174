/*
 * Splits the characters of a SimpleCharStream into Tokens, one per getNextToken call. Each call
 * marks where a token begins, matches '(' and ')' on their own, and otherwise runs the state
 * machine in jjMoveNfa_0. That machine keeps reading while any state is still alive and remembers
 * the longest length accepted so far, along with its kind. The stream is then backed up to that
 * length, jjFillToken builds the Token with its text and line/column span, and TokenLexicalActions
 * stops repeated empty matches. Scanning state lives in instance fields shared by these methods,
 * and ReInit resets it for a new stream.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser;

using java;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
  .generated {
  /// <summary>
  /// There is one lexical state (index 0), so SwitchTo accepts only 0, and every scan goes through
  /// the _0 methods.
  /// </summary>
  public class ParserTokenManager : java.lang.Object, ParserConstants {
    // Calling it runs the static initialization of the class first.
    public static void etu()
    {
    }

    /// <summary>
    /// Bit tables read by jjCanMove_0 for characters at or above 128. jjbitVec2 serves the 0–255
    /// range and jjbitVec0 serves everything above it.
    /// </summary>
    internal static long[] jjbitVec0;
    internal static long[] jjbitVec2;

    /// <summary>
    /// Successor lists addressed by index ranges in jjCheckNAddStates. For example, the range 0..3
    /// yields states 8, 30, 34 and 37, and the range 4..22 yields the 19 states entered after a
    /// space.
    /// </summary>
    internal static int[] jjnextStates;

    /// <summary>
    /// Fixed token text per kind: entry 15 is "(" and entry 16 is ")". A null entry means
    /// jjFillToken takes the text from the stream instead.
    /// </summary>
    internal static string[] ets;
    internal static string[] ett;
    public java.io.PrintStream debugStream = java.lang.System2.@out;

    /// <summary>
    /// Best match so far: the kind accepted and the zero-based position of its last character. A
    /// position of -1 stands for an empty match.
    /// </summary>
    internal int jjmatchedKind;
    internal int jjmatchedPos;

    protected internal char curChar;

    /// <summary>
    /// Write cursor into jjstateSet for states added in the current round.
    /// </summary>
    internal int jjnewStateCnt;
    /// <summary>
    /// Two halves of 45 slots each. One half holds the states being stepped on the current
    /// character, and the other collects the states for the next character; the halves swap every
    /// round.
    /// </summary>
    private int[] jjstateSet;
    /// <summary>
    /// Round stamp compared against jjrounds so a state is queued at most once per character.
    /// </summary>
    internal int jjround;

    protected internal SimpleCharStream input_stream;
    private java.lang.StringBuilder jjimage;
    private java.lang.StringBuilder image;
    internal int curLexState;
    internal int defaultLexState;
    /// <summary>
    /// Line and column of the last empty kind-14 match, plus a flag saying one was recorded.
    /// TokenLexicalActions uses them to detect looping.
    /// </summary>
    internal int[] jjemptyLineNo;
    internal int[] jjemptyColNo;
    internal bool[] jjbeenHere;
    private int jjimageLen;
    private int lengthOfMatch;

    static ParserTokenManager() {
      jjbitVec0 = new long[4] {
        -2L,
        -1L,
        -1L,
        -1L
      };
      jjbitVec2 = new long[4] {
        0L,
        0L,
        -1L,
        -1L
      };
      jjnextStates = new int[33] {
        8,
        30,
        34,
        37,
        24,
        5,
        25,
        7,
        26,
        27,
        9,
        10,
        28,
        11,
        29,
        31,
        32,
        35,
        36,
        41,
        42,
        12,
        43,
        13,
        14,
        15,
        26,
        27,
        9,
        10,
        20,
        4,
        22
      };
      ets = new string[18] {
        "",
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        "(",
        ")",
        null
      };
      ett = new string[1] {
        "DEFAULT"
      };
    }
    public virtual void setDebugStream(java.io.PrintStream ds) {
      debugStream = ds;
    }

    /// <summary>
    /// One stamp per NFA state (45 states), holding the jjround in which that state was last
    /// queued.
    /// </summary>
    private int[] jjrounds;

    /// <summary>
    /// Entry point for a token once its first character is in curChar. '(' and ')' finish at
    /// position 0 and report length 1; any other character is handed to the NFA starting from state
    /// 0.
    /// </summary>
    private int jjMoveStringLiteralDfa0_0() {
      switch (curChar) {
        case '(':
          return jjStopAtPos(0, 15);

        case ')':
          return jjStopAtPos(0, 16);

        default:

          return jjMoveNfa_0(0, 0);
      }
    }

    private int jjStopStringLiteralDfa_0(int pos, long active0) {
      return -1;
    }

    private int jjStartNfa_0(int pos, long active0) {
      return jjMoveNfa_0(jjStopStringLiteralDfa_0(pos, active0), pos + 1);
    }

    /// <summary>
    /// Records a completed match and returns the count of characters consumed, which is one more
    /// than the zero-based end position.
    /// </summary>
    private int jjStopAtPos(int pos, int kind) {
      jjmatchedKind = kind;
      jjmatchedPos = pos;
      return pos + 1;
    }

    /// <summary>
    /// Only kind 14 has an action, and it acts only when the match was empty (jjmatchedPos == -1).
    /// </summary>
    internal virtual void TokenLexicalActions(Token matchedToken) {
      switch (jjmatchedKind) {
        case 0:
        break;

        case 1:
        break;

        case 2:
        break;

        case 3:
        break;

        case 4:
        break;

        case 5:
        break;

        case 6:
        break;

        case 7:
        break;

        case 8:
        break;

        case 9:
        break;

        case 10:
        break;

        case 11:
        break;

        case 12:
        break;

        case 13:
        break;

        case 14:
        if (jjmatchedPos != -1)
          break;

        // A second empty match at the same begin line and column means the scanner made no
        // progress, so it throws instead of returning the same empty token forever.
        if (jjbeenHere[0] && jjemptyLineNo[0] ==
              input_stream.getBeginLine() && jjemptyColNo[0] ==
              input_stream.getBeginColumn())
          throw new TokenMgrError(new java.lang.StringBuilder(
            "Error: Bailing out of infinite loop caused by repeated empty string matches at line ")
                .append(input_stream.getBeginLine()).append(", column ")
                .append(input_stream.getBeginColumn()).append(".").ToString(),
              3);

        jjemptyLineNo[0] = input_stream.getBeginLine();
        jjemptyColNo[0] = input_stream.getBeginColumn();
        jjbeenHere[0] = true;
        break;

        case 15:
        break;

        case 16:
        break;

        case 17:
        break;
      }
    }

    public static string[] jjstrLiteralImages {
      get {
        return ets;
      }
    }

    public static string[] lexStateNames {
      get {
        return ett;
      }
    }

    /// <summary>
    /// Returns the next token, or a kind-0 token when the stream reports end of input at the token
    /// start.
    /// </summary>
    public virtual Token getNextToken() {
      Token matchedToken;
      int curPos;
      try {
        curChar = input_stream.BeginToken();
      }
      catch (java.io.IOException) {
        jjmatchedKind = 0;
        matchedToken = jjFillToken();
        return matchedToken;
      }
      // image is reset for each token, so text from an earlier call cannot leak into this one.
      image = jjimage;
      image.setLength(0);
      jjimageLen = 0;
      // Kind 14 with position -1 is the default result: if the NFA accepts nothing, an empty
      // kind-14 token is produced.
      jjmatchedKind = 14;
      jjmatchedPos = -1;
      curPos = jjMoveStringLiteralDfa0_0();
      if (jjmatchedKind != int.MaxValue) {
        // The NFA may read past the accepted length; the surplus is pushed back. For an empty
        // match this pushes back curPos characters, which is all of them.
        if (jjmatchedPos + 1 < curPos)
          input_stream.backup(curPos - jjmatchedPos - 1);
        matchedToken = jjFillToken();
        TokenLexicalActions(matchedToken);
        return matchedToken;
      }
      // Error position handling: trying one more read tells whether input ended. At end of input
      // the reported column moves past the last character, or to the next line after a line break.
      int errorLine = input_stream.getEndLine();
      int errorColumn = input_stream.getEndColumn();
      string errorAfter = null;
      bool eofSeen = false;
      try {
        input_stream.readChar();
        input_stream.backup(1);
      }
      catch (java.io.IOException) {
        eofSeen = true;
        errorAfter = curPos > 1 ? input_stream.GetImage() : "";
        if (curChar == '\n' || curChar == '\r') {
          errorLine++;
          errorColumn = 0;
        }
        else
          errorColumn++;
      }
      if (!eofSeen) {
        input_stream.backup(1);
        errorAfter = curPos > 1 ? input_stream.GetImage() : "";
      }
      throw new TokenMgrError(eofSeen, curLexState, errorLine, errorColumn,
          errorAfter, curChar, 0);
    }

    /// <summary>
    /// An empty match (position &lt; 0) gets a zero-width span at the begin point. Otherwise the
    /// fixed literal for the kind is used when there is one, and the stream's current image when
    /// there is not.
    /// </summary>
    protected internal virtual Token jjFillToken() {
      string curTokenImage;
      int beginLine;
      int endLine;
      int beginColumn;
      int endColumn;
      if (jjmatchedPos < 0) {
        curTokenImage = image == null ? "" : image.ToString();
        beginLine = endLine = input_stream.getBeginLine();
        beginColumn = endColumn = input_stream.getBeginColumn();
      }
      else {
        string literalImage = jjstrLiteralImages[jjmatchedKind];
        curTokenImage = literalImage != null ? literalImage : input_stream.GetImage();
        beginLine = input_stream.getBeginLine();
        beginColumn = input_stream.getBeginColumn();
        endLine = input_stream.getEndLine();
        endColumn = input_stream.getEndColumn();
      }
      Token token = Token.newToken(jjmatchedKind, curTokenImage);
      token.beginLine = beginLine;
      token.endLine = endLine;
      token.beginColumn = beginColumn;
      token.endColumn = endColumn;
      return token;
    }

    /// <summary>
    /// Simulates the NFA from startState, where curPos is the number of characters already
    /// consumed. On each character every live state may queue successors and propose a kind. The
    /// smallest kind number proposed at a position wins, because of the "if (kind &gt; k)" tests,
    /// and a later position overrides an earlier one, which gives the longest match. Worked
    /// example: for "&lt;=", '&lt;' in state 0 queues 8, 30, 34 and 37; then '=' in state 8 sets
    /// kind 6 at position 1. Returns the count of characters read.
    /// </summary>
    private int jjMoveNfa_0(int startState, int curPos) {
      int startsAt = 0;
      // States queued during the first round are written from slot 45 up, while state 0 sits alone
      // in slot 0.
      jjnewStateCnt = 45;
      int stateIndex = 1;
      jjstateSet[0] = startState;
      int kind = int.MaxValue;
      do {
        // Wrapping jjround would let old stamps collide with new ones, so all stamps are reset
        // before that happens.
        if (++jjround == int.MaxValue)
          ReInitRounds();
        // Characters below 64 are tested as the bit 1L << curChar in 64-bit set masks. Characters
        // 64–127 use bit curChar & 63 with a second set of masks. Anything higher goes through
        // jjCanMove_0.
        if (curChar < '@') {
          long l = 1L << curChar;
          do {
            switch (jjstateSet[--stateIndex]) {
              case 0:
              // State 0 is the shared start of every kind, so one character may start several
              // alternatives at once. The separate if-chains let each alternative queue its own
              // states.
              if ((-8646923387769192449L & l) != 0L) {
                if (kind > 3)
                  kind = 3;
                jjCheckNAddTwoStates(2, 3);
              }
              else if ((5764607523034234880L & l) != 0L) {
                if (kind > 6)
                  kind = 6;
              }
              else if (curChar == '!') {
                if (kind > 7)
                  kind = 7;
              }
              else if (curChar == '+') {
                if (kind > 4)
                  kind = 4;
              }
              else if (curChar == ';') {
                if (kind > 1)
                  kind = 1;
                jjCheckNAdd(1);
              }
              if ((-8646927785815703553L & l) != 0L) {
                if (kind > 2)
                  kind = 2;
                jjCheckNAddTwoStates(18, 19);
              }
              else if (curChar == '<')
                jjCheckNAddStates(0, 3);
              else if (curChar == '>')
                jjCheckNAdd(8);
              else if (curChar == '!') {
                jjstateSet[jjnewStateCnt++] = 6;
              }
              // A space in state 0 proposes kind 14 and queues the states that let operators be
              // preceded by spaces. For example, with "  +", states 24 and 5 survive both spaces,
              // and '+' then gives kind 4 covering all three characters.
              if (curChar != ' ')
                break;
              if (kind > 14)
                kind = 14;
              jjCheckNAddStates(4, 22);
              break;

              case 1:
              if (curChar != ' ')
                break;
              if (kind > 1)
                kind = 1;
              jjCheckNAdd(1);
              break;

              case 2:
              if ((-8646923387769192449L & l) == 0L)
                break;
              if (kind > 3)
                kind = 3;
              jjCheckNAddTwoStates(2, 3);
              break;

              // State 4 follows a backslash (via state 3) and accepts any character, which then
              // returns to the 2/3 loop. This is how a backslash carries the next character into a
              // kind-3 run.
              case 4:
              if (kind > 3)
                kind = 3;
              jjCheckNAddTwoStates(2, 3);
              break;

              // States 5, 6, 8 and 30 are final steps: they set a kind only if it beats what is
              // already proposed and queue nothing, so the match ends there.
              case 5:
              if (curChar != '+' || kind <= 4)
                break;
              kind = 4;
              break;

              case 6:
              if (curChar != '+' || kind <= 5)
                break;
              kind = 5;
              break;

              case 7:
              if (curChar != '!')
                break;
              jjstateSet[jjnewStateCnt++] = 6;
              break;

              case 8:
              if (curChar != '=' || kind <= 6)
                break;
              kind = 6;
              break;

              case 9:
              if (curChar == '>')
                jjCheckNAdd(8);
              break;

              case 10:
              if ((5764607523034234880L & l) != 0L && kind > 6)
                kind = 6;
              break;

              case 11:
              if (curChar == '!' && kind > 7)
                kind = 7;
              break;

              case 13:
              if ((-8646927785815703553L & l) != 0L)
                jjCheckNAddStates(23, 25);
              break;

              case 16:
              jjCheckNAddStates(23, 25);
              break;

              case 18:
              if ((-8646927785815703553L & l) == 0L)
                break;
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 20:
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 22:
              if (kind <= 12)
                break;
              kind = 12;
              break;

              case 23:
              if (curChar != ' ')
                break;
              if (kind > 14)
                kind = 14;
              jjCheckNAddStates(4, 22);
              break;

              case 24:
              if (curChar == ' ')
                jjCheckNAddTwoStates(24, 5);
              break;

              case 25:
              if (curChar == ' ')
                jjCheckNAddTwoStates(25, 7);
              break;

              case 26:
              if (curChar == ' ')
                jjCheckNAddStates(26, 29);
              break;

              case 27:
              if (curChar == '<')
                jjCheckNAdd(8);
              break;

              case 28:
              if (curChar == ' ')
                jjCheckNAddTwoStates(28, 11);
              break;

              case 29:
              if (curChar == ' ')
                jjCheckNAddTwoStates(29, 31);
              break;

              case 30:
              if (curChar != '>' || kind <= 8)
                break;
              kind = 8;
              break;

              case 31:
              if (curChar == '<')
                jjCheckNAdd(30);
              break;

              case 32:
              if (curChar == ' ')
                jjCheckNAddTwoStates(32, 35);
              break;

              case 33:
              if (curChar != '!' || kind <= 9)
                break;
              kind = 9;
              break;

              case 34:
              if (curChar == '>') {
                jjstateSet[jjnewStateCnt++] = 33;
              }
              break;

              case 35:
              if (curChar == '<')
                jjCheckNAdd(34);
              break;

              case 36:
              if (curChar == ' ')
                jjCheckNAddTwoStates(36, 41);
              break;

              case 37:
              if (curChar == '>')
                jjCheckNAddTwoStates(38, 39);
              break;

              case 38:
              if ((-8646923387769192449L & l) == 0L)
                break;
              if (kind > 10)
                kind = 10;
              jjCheckNAddTwoStates(38, 39);
              break;

              case 40:
              if (kind > 10)
                kind = 10;
              jjCheckNAddTwoStates(38, 39);
              break;

              case 41:
              if (curChar == '<')
                jjCheckNAdd(37);
              break;

              case 42:
              if (curChar == ' ')
                jjCheckNAddTwoStates(42, 12);
              break;

              case 43:
              if (curChar != ' ')
                break;
              if (kind > 14)
                kind = 14;
              jjCheckNAdd(43);
              break;

              case 44:
              if (curChar == '<')
                jjCheckNAddStates(0, 3);
              break;
            }
          }
          while (stateIndex != startsAt);
        }
        else if (curChar < 128) {
          long l = 1L << (curChar & 63);
          do {
            switch (jjstateSet[--stateIndex]) {
              case 0:
              if ((-939524097L & l) != 0L) {
                if (kind > 2)
                  kind = 2;
                jjCheckNAddTwoStates(18, 19);
              }
              else if (curChar == '\\')
                jjCheckNAddStates(30, 32);
              else if (curChar == ']')
                jjCheckNAddTwoStates(13, 17);
              if ((-939524097L & l) == 0L)
                break;
              if (kind > 3)
                kind = 3;
              jjCheckNAddTwoStates(2, 3);
              break;

              case 2:
              if ((-939524097L & l) == 0L)
                break;
              if (kind > 3)
                kind = 3;
              jjCheckNAddTwoStates(2, 3);
              break;

              case 3:
              if (curChar == '\\')
                jjCheckNAdd(4);
              break;

              case 4:
              if (kind > 3)
                kind = 3;
              jjCheckNAddTwoStates(2, 3);
              break;

              case 12:
              if (curChar == ']')
                jjCheckNAddTwoStates(13, 17);
              break;

              case 13:
              if ((-939524097L & l) != 0L)
                jjCheckNAddStates(23, 25);
              break;

              case 14:
              if (curChar == '[' && kind > 11)
                kind = 11;
              break;

              case 15:
              if (curChar == '\\')
                jjCheckNAddTwoStates(16, 14);
              break;

              case 16:
              jjCheckNAddStates(23, 25);
              break;

              case 17:
              if (curChar == '\\')
                jjCheckNAdd(16);
              break;

              case 18:
              if ((-939524097L & l) == 0L)
                break;
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 19:
              if (curChar != '\\')
                break;
              if (kind > 2)
                kind = 2;
              jjCheckNAdd(20);
              break;

              case 20:
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 21:
              if (curChar == '\\')
                jjCheckNAddStates(30, 32);
              break;

              case 22:
              if (kind > 12)
                kind = 12;
              break;

              case 38:
              if ((-939524097L & l) == 0L)
                break;
              if (kind > 10)
                kind = 10;
              jjCheckNAddTwoStates(38, 39);
              break;

              case 39:
              if (curChar != '\\')
                break;
              jjstateSet[jjnewStateCnt++] = 40;
              break;

              case 40:
              if (kind > 10)
                kind = 10;
              jjCheckNAddTwoStates(38, 39);
              break;
            }
          }
          while (stateIndex != startsAt);
        }
        else {
          // Splits the character into a high byte and a low byte. As an example, 0x4E2D has hiByte
          // 78, which gives i1 = 1 and l1 = 1L << 14; its low byte gives i2 = 0 and l2 = 1L << 45.
          int hiByte = curChar >> 8;
          int i1 = hiByte >> 6;
          long l1 = 1L << (hiByte & 63);
          int i2 = (curChar & 255) >> 6;
          long l2 = 1L << (curChar & 63);
          do {
            switch (jjstateSet[--stateIndex]) {
              case 0:
              if (jjCanMove_0(hiByte, i1, i2, l1, l2)) {
                if (kind > 3)
                  kind = 3;
                jjCheckNAddTwoStates(2, 3);
              }
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 2:
              case 4:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              if (kind > 3)
                kind = 3;
              jjCheckNAddTwoStates(2, 3);
              break;

              case 13:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              jjCheckNAddStates(23, 25);
              break;

              case 16:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              jjCheckNAddStates(23, 25);
              break;

              case 18:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 20:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              if (kind > 2)
                kind = 2;
              jjCheckNAddTwoStates(18, 19);
              break;

              case 22:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2) || kind <= 12)
                break;
              kind = 12;
              break;

              case 38:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              if (kind > 10)
                kind = 10;
              jjCheckNAddTwoStates(38, 39);
              break;

              case 40:
              if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
                break;
              if (kind > 10)
                kind = 10;
              jjCheckNAddTwoStates(38, 39);
              break;
            }
          }
          while (stateIndex != startsAt);
        }
        // Commits this position's best kind, then clears kind so the next character must earn its
        // own.
        if (kind != int.MaxValue) {
          jjmatchedKind = kind;
          jjmatchedPos = curPos;
          kind = int.MaxValue;
        }
        curPos++;
        // Swaps the halves. stateIndex takes the end of the newly written half, the write cursor
        // moves to the old start, and startsAt flips between 0 and 45. If no state was queued this
        // round, the scan ends here.
        if ((stateIndex = jjnewStateCnt) == (startsAt = 45 - (jjnewStateCnt = startsAt)))
          return curPos;
        // A read failure, which at this point means end of input, ends the scan with whatever was
        // already committed.
        try {
          curChar = input_stream.readChar();
          continue;
        }
        catch (java.io.IOException) {
        }
        break;
      }
      while (true);
      return curPos;
    }

    /// <summary>
    /// jjrounds starts at zero and the first round stamp is 1, so no state appears already queued
    /// on the first character.
    /// </summary>
    public ParserTokenManager(SimpleCharStream stream) {
      jjrounds = new int[45];
      jjstateSet = new int[90];
      jjimage = new java.lang.StringBuilder();
      image = jjimage;
      curLexState = 0;
      defaultLexState = 0;
      jjemptyLineNo = new int[1];
      jjemptyColNo = new int[1];
      jjbeenHere = new bool[1];
      input_stream = stream;
    }

    public ParserTokenManager(SimpleCharStream stream, int lexState)
      : this(stream) {
      SwitchTo(lexState);
    }

    public virtual void ReInit(SimpleCharStream stream) {
      this.jjmatchedPos = (this.jjnewStateCnt = 0);
      curLexState = defaultLexState;
      input_stream = stream;
      ReInitRounds();
    }

    /// <summary>
    /// Sets every stamp to int.MinValue and the round to one above it, so no stamp equals the
    /// current round.
    /// </summary>
    private void ReInitRounds() {
      jjround = int.MinValue + 1;
      for (int index = 45; index-- > 0; )
        jjrounds[index] = int.MinValue;
    }

    public virtual void ReInit(SimpleCharStream stream, int lexState) {
      ReInit(stream);
      SwitchTo(lexState);
    }

    /// <summary>
    /// Only index 0 is valid (ett holds a single name); anything else throws and leaves curLexState
    /// as it was.
    /// </summary>
    public virtual void SwitchTo(int lexState) {
      if (lexState >= 1 || lexState < 0)
        throw new TokenMgrError(new java.lang.StringBuilder(
          "Error: Ignoring invalid lexical state : ").append(lexState).append(
              ". State unchanged.").ToString(), 2);
      curLexState = lexState;
    }

    private void jjCheckNAddTwoStates(int state1, int state2) {
      jjCheckNAdd(state1);
      jjCheckNAdd(state2);
    }

    /// <summary>
    /// Appends jjnextStates[start] through jjnextStates[end] inclusive, without checking round
    /// stamps.
    /// </summary>
    private void jjAddStates(int start, int end) {
      int index;
      do {
        jjstateSet[jjnewStateCnt++] = jjnextStates[start];
        index = start;
        start++;
      }
      while (index != end);
    }

    /// <summary>
    /// Queues a state unless it was already queued in this round, which keeps each half of
    /// jjstateSet within its 45 slots.
    /// </summary>
    private void jjCheckNAdd(int state) {
      if (jjrounds[state] == jjround)
        return;
      jjstateSet[jjnewStateCnt++] = state;
      jjrounds[state] = jjround;
    }

    private void jjCheckNAddStates(int start, int end) {
      int index;
      do {
        jjCheckNAdd(jjnextStates[start]);
        index = start;
        start++;
      }
      while (index != end);
    }

    /// <summary>
    /// For high byte 0, tests bit l2 of jjbitVec2[i2]. For any other high byte, tests bit l1 of
    /// jjbitVec0[i1]. The i2 and l2 arguments are ignored in that second case.
    /// </summary>
    private static bool jjCanMove_0(int hiByte, int i1, int i2, long l1, long l2) {
      switch (hiByte) {
        case 0:
        return (jjbitVec2[i2] & l2) != 0L;

        default:
        if ((jjbitVec0[i1] & l1) != 0L)
          break;
        return false;
      }
      return true;
    }
  }
}
