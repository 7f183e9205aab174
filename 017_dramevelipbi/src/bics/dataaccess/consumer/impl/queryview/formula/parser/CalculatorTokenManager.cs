/*
 * Splits formula text into tokens for a parser. getNextToken skips leading blank characters and
 * tries fixed literals such as "col", "**" or "SUMCT" one character at a time through the
 * jjMoveStringLiteralDfa*_0 chain. When no literal fits, it hands over to the table-driven
 * automaton in jjMoveNfa_0, which handles kind 11 runs, quoted text, comments, function words and
 * identifiers. Both stages record the longest match so far in jjmatchedKind and jjmatchedPos, and
 * getNextToken pushes any characters read past that match back into the stream before building a
 * Token from the static kind tables. Every call reuses the instance fields, and ReInit attaches a
 * new stream and resets them.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
    /// <summary>
    /// Token manager for the calculator formula grammar; implements CalculatorConstants. All
    /// matching state lives in instance fields that each getNextToken call overwrites, so
    /// overlapping calls on one instance would share curChar, the state sets and the round stamps.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser.CalculatorConstants" })]
    public class CalculatorTokenManager : java.lang.Object, CalculatorConstants
    {
        // Bit table for characters whose high byte is nonzero, looked up at word hiByte >> 6 and
        // bit hiByte & 63. Word 0 is -2, which clears only the bit for high byte 0; jjCanMove_0
        // sends that high byte to jjbitVec2 instead. Every other word is -1, so any such character
        // passes.
        internal static long[] jjbitVec0;
        // Bit table for characters 0 to 255, looked up by the low byte. Words 0 and 1 are zero and
        // words 2 and 3 are all ones, so every character from 128 to 255 that reaches jjCanMove_0
        // passes.
        internal static long[] jjbitVec2;
        // Flattened lists of NFA target states. Callers pass an inclusive index range, so
        // jjCheckNAddStates(16, 18) queues the states stored at entries 16, 17 and 18: 241, 244
        // and 247.
        internal static int[] jjnextStates;
        // Fixed token images indexed by kind. A null entry means the kind has no fixed text, and
        // jjFillToken then takes the text from the stream.
        internal static string[] gze;
        // Lexical state names indexed by state number.
        internal static string[] gzf;
        // Bit set of the kinds handed to the caller: kind k is tested at word k >> 6, bit k & 63.
        // Kinds whose bit is clear are consumed and scanning continues.
        internal static long[] jjtoToken;
        // Bit set in the same layout as jjtoToken, marking kinds that are skipped. getNextToken
        // itself decides only by jjtoToken.
        internal static long[] jjtoSkip;

        // Creates a lexer over the stream in lexical state 0 without calling ReInitRounds. jjround
        // starts at 0 and every jjrounds entry at 0, and jjMoveNfa_0 raises jjround before adding
        // any state, so no stamp equals the first round.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculatorTokenManager(IFormulaParserCharStream stream)
        {
            this.debugStream = java.@lang.System2.@out;
            this.curLexState = 0;
            this.defaultLexState = 0;
            // One round stamp for each state jjCheckNAdd can add, 0 to 247. Start states 248 and
            // 249 are written straight into jjstateSet and never stamped.
            this.jjrounds = new int[248];
            // Two halves of 248 slots each: jjMoveNfa_0 reads the current states from one half
            // while appending the next round's states to the other, then swaps the halves.
            this.jjstateSet = new int[496];
            // Only the stream is attached; the lexical state stays at the default 0.
            this.input_stream = stream;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculatorTokenManager(IFormulaParserCharStream stream, int lexState)
        {
            // Same field setup as the one-argument constructor; the difference is that ReInit also
            // resets the round stamps.
            this.debugStream = java.@lang.System2.@out;
            this.curLexState = 0;
            this.defaultLexState = 0;
            this.jjrounds = new int[248];
            this.jjstateSet = new int[496];
            // ReInit runs before SwitchTo, so when lexState is not 0 the stream is already
            // attached at the moment SwitchTo throws TokenMgrError.
            this.ReInit(stream);
            this.SwitchTo(lexState);
        }

        // Fills the shared tables once for the type; every instance reads these arrays, and
        // nothing in this class writes to them afterwards.
        static CalculatorTokenManager()
        {
            long[] tmpArray0 = new long[]{-2, -1, -1, -1};
            long[] tmpArray2 = new long[]{0L, 0L, -1L, -1L};
            // Each group of entries is one follow set. Entries 3 to 5 (0, 1, 3) and 11 to 13 (1,
            // 2, 3) continue kind 11, entries 8 to 10 (33, 35, 3) follow a leading '0', and
            // entries 82 and 83 (5, 6) keep quoted text open.
            int[] tmpArray5 = new int[]{38, 39, 41, 0, 1, 3, 37, 42, 33, 35, 3, 1, 2, 3, 45, 47, 241, 244, 247, 232, 235, 238, 220, 223, 227, 229, 205, 209, 213, 215, 190, 192, 195, 198, 200, 171, 173, 176, 179, 182, 185, 158, 160, 162, 164, 166, 145, 147, 150, 153, 155, 136, 139, 142, 126, 130, 133, 120, 123, 112, 115, 102, 104, 107, 93, 95, 98, 87, 89, 78, 81, 84, 64, 67, 70, 73, 75, 50, 53, 56, 59, 61, 5, 6, };
            // Entry k is the image of kind k: for example 9 is "(", 52 is "==", 60 to 64 are SUMCT
            // to SUMYT and 65 to 69 are PERCT to PERYT. Entry 0, the empty string, is the image of
            // the end-of-input token that getNextToken builds with kind 0.
            string[] tmpArray7 = new string[]{"", null, null, null, null, null, null, null, "col", "(", ")", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "%", "%_A", null, null, null, null, null, null, null, null, "**", "==", "<", "<=", ">", ">=", null, null, null, "SUMCT", "SUMRT", "SUMGT", "SUMXT", "SUMYT", "PERCT", "PERRT", "PERGT", "PERXT", "PERYT", null, null, ";", "+", "-", "*", "/"};
            // A single name, so 0 is the only lexical state; SwitchTo rejects every other number.
            string[] tmpArray8 = new string[]{"DEFAULT", };
            // Word 1 is 8191, bits 0 to 12, so kinds 64 to 76 are all returned. Worked example for
            // kind 71: 71 >> 6 is 1 and 71 & 63 is 7, and bit 7 of 8191 is set. In word 0, bits 1
            // to 7 are clear.
            long[] tmpArray20 = new long[]{(long)-94463L, 8191L};

            jjbitVec0 = tmpArray0;
            jjbitVec2 = tmpArray2;
            jjnextStates = tmpArray5;
            gze = tmpArray7;
            gzf = tmpArray8;
            jjtoToken = tmpArray20;

            // 254 sets bits 1 to 7 of word 0, which are the same kinds whose bits are clear in
            // jjtoToken.
            long[] tmpArray21 = new long[]{(long)254L, 0L};
            CalculatorTokenManager.jjtoSkip = tmpArray21;
        }

        // Returns the shared static array itself, so a change made through it alters token images
        // for every instance.
        public static string[] jjstrLiteralImages
        {
            [HideFromJava]
            get { return gze; }
        }

        // Returns the shared one-entry array of state names.
        public static string[] lexStateNames
        {
            [HideFromJava]
            get { return gzf; }
        }

        // Replaces the print stream held in debugStream; the constructors start it at
        // java.lang.System.out.
        public virtual void setDebugStream(java.io.PrintStream ds)
        {
            debugStream = ds;
        }

        // Called when the literal matcher stops at position pos while candidate kinds are still
        // set in active0 and active1 (bit k of active0 is kind k, bit k of active1 is kind 64 +
        // k). It returns the NFA state that carries the characters already read into an identifier
        // or function word, or -1 when nothing can continue, and most branches also record kind
        // 71. End-of-input callers ignore the returned state but keep the recorded match.
        private int jjStopStringLiteralDfa_0(int pos, long active0, long active1)
        {
            switch (pos)
            {
                case 0:
                    // A pending "/" (active1 bit 12, kind 76) resumes in state 37, where '*' or
                    // '/' can open a comment. No kind is recorded here.
                    if ((((active1) & 4096L) != 0L))
                        return 37;
                    // Only "P" has been read and a PERxT word was still possible (active1 bits 1
                    // to 5). The letter counts as kind 71, and state 248 lets further identifier
                    // characters extend it. jjmatchedPos is left at the 0 that getNextToken set.
                    if (((active1 & (long)62L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        return 248;
                    }
                    // Only "S" has been read and a SUMxT word was still possible (active0 bits 60
                    // to 63, active1 bit 0). The letter counts as kind 71, and state 232 continues
                    // both identifiers and the "SIN", "SINH" and "SQRT" chains.
                    if ((((active0) & (long)-1152921504606846976L) != 0L) || (((active1) & 1L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        return 232;
                    }
                    // Only "c" has been read while "col" was possible. State 102 continues
                    // identifiers and the lowercase "cos", "cosh" and "ceil" chains.
                    if (((active0 & (long)256L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        return 102;
                    }
                    return -1;
                case 1:
                    // "co" was read but the third character is not 'l'. "co" counts as kind 71
                    // ending at position 1, and state 103 still accepts 's' for "cos".
                    if (((active0 & (long)256L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        this.jjmatchedPos = 1;
                        return 103;
                    }
                    // "SU" or "PE" was read and the next character fit no literal. The two letters
                    // count as kind 71 ending at position 1, and state 249 continues a plain
                    // identifier.
                    if ((((active0) & (long)-1152921504606846976L) != 0L) || (((active1) & (long)63L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        this.jjmatchedPos = 1;
                        return 249;
                    }
                    return -1;
                case 2:
                    // Same rule one character later: a "SUM" or "PER" prefix falls back to a kind
                    // 71 identifier ending at position 2.
                    if ((((active0) & (long)-1152921504606846976L) != 0L) || (((active1) & (long)63L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        this.jjmatchedPos = 2;
                        return 249;
                    }
                    if (((active0 & (long)256L) != 0L))
                        return 249;
                    return -1;
                case 3:
                    // Same rule for the four-letter prefixes such as "SUMC", which end at position
                    // 3.
                    if ((((active0) & (long)-1152921504606846976L) != 0L) || (((active1) & (long)63L) != 0L))
                    {
                        this.jjmatchedKind = 71;
                        this.jjmatchedPos = 3;
                        return 249;
                    }
                    return -1;
                default:
                    return -1;
            }
        }

        // Runs the character automaton from startState, with curChar already holding the character
        // at position curPos. Each loop pass feeds curChar to every live state, collects the next
        // live states, records the lowest kind accepted at this position, then reads one more
        // character. It stops when no state survives or the stream fails. A later accepting
        // position replaces the recorded match, so the longest match wins, and at equal length the
        // smallest kind number wins. The return value is the position just past the last character
        // read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjMoveNfa_0(int startState, int curPos)
        {
            // startsAt and i bound the current half of jjstateSet: the live states sit in slots
            // startsAt to i - 1.
            int startsAt = 0;
            // The first round writes its new states into the upper half, so the single start state
            // in slot 0 is not overwritten.
            jjnewStateCnt = 248;
            int i = 1;
            this.jjstateSet[0] = startState;
            // int.MaxValue means nothing has been accepted at this position yet. Each accepting
            // state lowers kind only when its own kind number is smaller.
            int kind = int.MaxValue;
            for (;;)
            {
                // A fresh round number marks the states added for this character, so jjCheckNAdd
                // adds each one at most once per character. When the counter reaches int.MaxValue,
                // ReInitRounds restarts it at int.MinValue + 1 and resets every stamp to
                // int.MinValue, so no old stamp can equal the new round.
                if (((this.jjround = this.jjround + 1) == int.MaxValue))
                    this.ReInitRounds();
                long l;
                // Three branches test curChar against per-state character masks. Below 64 the bit
                // is curChar itself, from 64 to 127 it is curChar & 63, and from 128 up
                // jjCanMove_0 looks the character up in the bit tables.
                if (curChar < (char) 64)
                {
                    l = (long)1L << curChar;
                    do
                    {
                        // Takes states from the top of the current half down to startsAt. The
                        // do-while assumes at least one live state, which holds because the loop
                        // only continues after a round that added states.
                        switch (this.jjstateSet[--i])
                        {
                            // States 0 to 3 and 33 to 35 accept kind 11. Each accepted character
                            // re-queues the chain through jjnextStates entries 3 to 5 (0, 1, 3) or
                            // 11 to 13 (1, 2, 3), so kind 11 can run over many characters.
                            case 0:
                                if ((287948901175001088L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddStates(3, 5);
                                }
                                break;
                            case 1:
                                if ((87960930222080L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddStates(11, 13);
                                }
                                break;
                            case 2:
                                if ((287948901175001088L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddStates(11, 13);
                                }
                                break;
                            case 4:
                                if ((287948901175001088L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddStates(3, 5);
                                }
                                else if (curChar == '/')
                                    this.jjAddStates(6, 7);
                                else if (curChar == '\'')
                                    this.jjCheckNAddTwoStates(5, 6);
                                // This is a separate test, not an else branch: a '0' in the start
                                // state also queues states 33, 35 and 3 (entries 8 to 10), so a
                                // leading zero is followed along more than one kind 11 path at
                                // once.
                                if (curChar == '0')
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddStates(8, 10);
                                }
                                break;
                            // State 5 is the body of text opened by an apostrophe in state 4. For
                            // each character its mask allows, it re-adds itself and state 6, and
                            // state 6 ends the text as kind 15 on an apostrophe. From 64 up, state
                            // 5 takes every character.
                            case 5:
                                if ((-549755813889L & l) != 0L)
                                    this.jjCheckNAddTwoStates(5, 6);
                                break;
                            case 6:
                                if (curChar == '\'' && kind > 15)
                                    kind = 15;
                                break;
                            // Shared by the identifier states and the start states 102, 103, 232,
                            // 248 and 249. A character in this mask, the same mask the kind 11
                            // states test, moves on to 28 and 29. State 29 can only accept on a
                            // character from 64 to 127.
                            case 28:
                            case 102:
                            case 103:
                            case 232:
                            case 248:
                            case 249:
                                if ((287948901175001088L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                break;
                            case 32:
                                if (curChar == '0')
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddStates(8, 10);
                                }
                                break;
                            case 34:
                                if ((287948901175001088L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddTwoStates(34, 3);
                                }
                                break;
                            case 35:
                                if ((71776119061217280L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                    this.jjCheckNAddTwoStates(35, 3);
                                }
                                break;
                            case 36:
                                if (curChar == '/')
                                    this.jjAddStates(6, 7);
                                break;
                            // Start state for the NFA after the "/" literal: '*' opens the body in
                            // states 43 and 44, and a second '/' queues states 38, 39 and 41
                            // (entries 0 to 2).
                            case 37:
                                if (curChar == '*')
                                    this.jjCheckNAddTwoStates(43, 44);
                                else if (curChar == '/')
                                    this.jjCheckNAddStates(0, 2);
                                break;
                            case 38:
                                // Line comment body: re-adds 38, 39 and 41 for each character the
                                // mask allows, so the comment stays open until one of the end
                                // states fires.
                                if ((-9217L & l) != 0L)
                                    this.jjCheckNAddStates(0, 2);
                                break;
                            case 39:
                                // Ends a line comment as kind 6 on one masked character. State 41
                                // takes a '\r' and hands over to state 40, which accepts a
                                // following '\n', so that pair ends the comment with the longer
                                // match.
                                if ((9216L & l) != 0L && kind > 6)
                                    kind = 6;
                                break;
                            case 40:
                                if (curChar == '\n' && kind > 6)
                                    kind = 6;
                                break;
                            case 41:
                                if (curChar == '\r')
                                    this.jjstateSet[this.jjnewStateCnt++] = 40;
                                break;
                            case 42:
                                if (curChar == '*')
                                    this.jjCheckNAddTwoStates(43, 44);
                                break;
                            case 43:
                                // Block comment body: stays in 43 for each allowed character while
                                // keeping 44 ready to see a '*'.
                                if ((-4398046511105L & l) != 0L)
                                    this.jjCheckNAddTwoStates(43, 44);
                                break;
                            case 44:
                                // A '*' queues states 45 and 47 (entries 14 and 15). State 47
                                // closes the comment as kind 7 on '/', and state 45 returns to the
                                // body on any other allowed character.
                                if (curChar == '*')
                                    this.jjAddStates(14, 15);
                                break;
                            case 45:
                                if ((-140737488355329L & l) != 0L)
                                    this.jjCheckNAddTwoStates(46, 44);
                                break;
                            case 46:
                                if ((-4398046511105L & l) != 0L)
                                    this.jjCheckNAddTwoStates(46, 44);
                                break;
                            case 47:
                                // Kind 7, like kind 6, has a clear bit in jjtoToken, so
                                // getNextToken drops comments and keeps scanning.
                                if (curChar == '/' && kind > 7)
                                    kind = 7;
                                break;
                            case 127:
                                // These end states sit in the below-64 branch because '0' and '1'
                                // are below 64. State 127 ends "LOG10" or "log10" (kind 31) after
                                // state 128 or 137 has seen '1'. States 148, 151 and 206 end
                                // "MIN0"/"min0" (24), "MAX0"/"max0" (25) and "NDIV0"/"ndiv0" (29).
                                if (curChar == '0' && kind > 31)
                                    kind = 31;
                                break;
                            case 128:
                            case 137:
                                if (curChar == '1')
                                    this.jjCheckNAdd(127);
                                break;
                            case 148:
                                if (curChar == '0' && kind > 24)
                                    kind = 24;
                                break;
                            case 151:
                                if (curChar == '0' && kind > 25)
                                    kind = 25;
                                break;
                            case 206:
                                if (curChar == '0' && kind > 29)
                                    kind = 29;
                                break;
                            default: break;
                        }
                    }
                    while (i != startsAt);
                }
                else if (curChar < (char) 128)
                {
                    // Characters 64 to 127 map to bits 0 to 63; for example 'A' (65) uses bit 1.
                    l = (long)1L << (curChar & 63);
                    do
                    {
                        switch (this.jjstateSet[--i])
                        {
                            case 102:
                                if ((((long)576460743847706622L & l) != 0L))
                                {
                                    if (kind > 71)
                                        kind = 71;
                                    this.jjCheckNAddTwoStates(28, 27);
                                }
                                if (((long)576460743847706622L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                // Both "co" chains start here: 106 leads only to "cosh", while 103
                                // accepts "cos" and also leads on to "cosh". An 'e' starts "ceil"
                                // (kind 19) through 101 and 100.
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 106;
                                else if (curChar == 'e')
                                    this.jjstateSet[this.jjnewStateCnt++] = 101;
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 103;
                                break;
                            // Continuation state after a completed literal such as "col" or
                            // "SUMCT". A following character in the identifier mask records kind
                            // 71 at a later position, so the whole text becomes one longer kind 71
                            // token instead of the literal.
                            case 249:
                                if ((((long)576460743847706622L & l) != 0L))
                                {
                                    if (kind > 71)
                                        kind = 71;
                                    this.jjCheckNAddTwoStates(28, 27);
                                }
                                if (((long)576460743847706622L & l) != 0L && kind > 71)
                                    kind = 71;
                                if (((long)576460743847706622L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                break;
                            case 103:
                                if ((((long)576460743847706622L & l) != 0L))
                                {
                                    if (kind > 71)
                                        kind = 71;
                                    this.jjCheckNAddTwoStates(28, 27);
                                }
                                if (((long)576460743847706622L & l) != 0L && kind > 71)
                                    kind = 71;
                                if (((long)576460743847706622L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                // Kind 33 is accepted right at the 's' of "cos", while state 105
                                // waits for an 'h' to make "cosh" (kind 39).
                                if (curChar == 's')
                                    this.jjstateSet[this.jjnewStateCnt++] = 105;
                                if (curChar == 's' && kind > 33)
                                    kind = 33;
                                break;
                            // The start state. A character in the identifier mask begins kind 71,
                            // and the first letter picks which function-word chains to follow.
                            // Upper-case and lower-case spellings run on separate chains, so "SIN"
                            // and "sin" both reach kind 32 but a mixed spelling such as "Sin" does
                            // not reach it.
                            case 4:
                                if ((((long)576460743847706622L & l) != 0L))
                                {
                                    if (kind > 71)
                                        kind = 71;
                                    this.jjCheckNAddTwoStates(28, 27);
                                }
                                // Example: 's' queues entries 16 to 18, which are states 241, 244
                                // and 247. Then "in" reaches kind 32 in 240, "inh" reaches kind 38
                                // in 242, and "qrt" reaches kind 70 in 245.
                                if (curChar == 's')
                                    this.jjAddStates(16, 18);
                                else if (curChar == 'S')
                                    this.jjAddStates(19, 21);
                                else if (curChar == 'n')
                                    this.jjAddStates(22, 25);
                                else if (curChar == 'N')
                                    this.jjAddStates(26, 29);
                                else if (curChar == 't')
                                    this.jjAddStates(30, 34);
                                else if (curChar == 'T')
                                    this.jjAddStates(35, 40);
                                else if (curChar == 'm')
                                    this.jjAddStates(41, 45);
                                else if (curChar == 'M')
                                    this.jjAddStates(46, 50);
                                else if (curChar == 'l')
                                    this.jjAddStates(51, 53);
                                else if (curChar == 'L')
                                    this.jjAddStates(54, 56);
                                else if (curChar == 'f')
                                    this.jjAddStates(57, 58);
                                else if (curChar == 'F')
                                    this.jjAddStates(59, 60);
                                else if (curChar == 'c')
                                    this.jjAddStates(61, 63);
                                else if (curChar == 'C')
                                    this.jjAddStates(64, 66);
                                else if (curChar == 'e')
                                    this.jjAddStates(67, 68);
                                else if (curChar == 'E')
                                    this.jjAddStates(69, 71);
                                else if (curChar == 'a')
                                    this.jjAddStates(72, 76);
                                else if (curChar == 'A')
                                    this.jjAddStates(77, 81);
                                else if (curChar == 'I')
                                    this.jjCheckNAddTwoStates(31, 25);
                                else if (curChar == 'i')
                                    this.jjCheckNAdd(25);
                                else if (curChar == 'x')
                                    this.jjstateSet[this.jjnewStateCnt++] = 23;
                                else if (curChar == 'X')
                                    this.jjstateSet[this.jjnewStateCnt++] = 20;
                                else if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 17;
                                else if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 15;
                                else if (curChar == 'd')
                                    this.jjstateSet[this.jjnewStateCnt++] = 13;
                                else if (curChar == 'D')
                                    this.jjstateSet[this.jjnewStateCnt++] = 9;
                                break;
                            // Reached after the literal matcher gives up on "S". 'Q' heads toward
                            // "SQRT" (kind 70), and 'I' heads toward both "SINH" (234, kind 38)
                            // and "SIN" (231, kind 32).
                            case 232:
                                if ((((long)576460743847706622L & l) != 0L))
                                {
                                    if (kind > 71)
                                        kind = 71;
                                    this.jjCheckNAddTwoStates(28, 27);
                                }
                                if (((long)576460743847706622L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                if (curChar == 'Q')
                                    this.jjstateSet[this.jjnewStateCnt++] = 237;
                                else if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 234;
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 231;
                                break;
                            case 248:
                                if ((((long)576460743847706622L & l) != 0L))
                                {
                                    if (kind > 71)
                                        kind = 71;
                                    this.jjCheckNAddTwoStates(28, 27);
                                }
                                if (((long)576460743847706622L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                break;
                            // State 3 accepts kind 11 on one character from its mask and queues
                            // nothing after it, so it can only end the token.
                            case 3:
                                if (((long)17592186048512L & l) != 0L)
                                {
                                    if (kind > 11)
                                        kind = 11;
                                }
                                break;
                            case 5:
                                // Every character from 64 to 127 keeps quoted text open.
                                // jjAddStates skips the round check, so states 5 and 6 are queued
                                // without it.
                                this.jjAddStates(82, 83);
                                break;
                            // Keyword chains run backwards from their accepting state. State 4's
                            // 'D' queues 9; 9 expects 'A', 8 expects 'T', and 7 accepts kind 44 on
                            // 'E', so "DATE" ends as kind 44. Lower-case "date" runs through 13,
                            // 12 and 11 instead.
                            case 7:
                                if (curChar == 'E' && kind > 44)
                                    kind = 44;
                                break;
                            case 8:
                                if (curChar == 'T')
                                    this.jjstateSet[this.jjnewStateCnt++] = 7;
                                break;
                            case 9:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 8;
                                break;
                            case 10:
                                if (curChar == 'D')
                                    this.jjstateSet[this.jjnewStateCnt++] = 9;
                                break;
                            case 11:
                                if (curChar == 'e' && kind > 44)
                                    kind = 44;
                                break;
                            case 12:
                                if (curChar == 't')
                                    this.jjstateSet[this.jjnewStateCnt++] = 11;
                                break;
                            case 13:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 12;
                                break;
                            case 14:
                                if (curChar == 'd')
                                    this.jjstateSet[this.jjnewStateCnt++] = 13;
                                break;
                            case 15:
                                if (curChar == 'R' && kind > 47)
                                    kind = 47;
                                break;
                            case 16:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 15;
                                break;
                            case 17:
                                if (curChar == 'r' && kind > 47)
                                    kind = 47;
                                break;
                            case 18:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 17;
                                break;
                            case 19:
                                if (curChar == 'R' && kind > 48)
                                    kind = 48;
                                break;
                            case 20:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 19;
                                break;
                            case 21:
                                if (curChar == 'X')
                                    this.jjstateSet[this.jjnewStateCnt++] = 20;
                                break;
                            case 22:
                                if (curChar == 'r' && kind > 48)
                                    kind = 48;
                                break;
                            case 23:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 22;
                                break;
                            case 24:
                                if (curChar == 'x')
                                    this.jjstateSet[this.jjnewStateCnt++] = 23;
                                break;
                            // An 'I' in state 4 queues 31 and 25 together, so "IF" and "If" both
                            // give kind 57, while an 'i' only reaches 25 and so only "if" works.
                            case 25:
                                if (curChar == 'f' && kind > 57)
                                    kind = 57;
                                break;
                            case 26:
                                if (curChar == 'i')
                                    this.jjCheckNAdd(25);
                                break;
                            // Identifier loop: each character in the mask accepts kind 71 and
                            // re-adds 27 and 28, so a run of such characters is one kind 71 token.
                            // Function words win at equal length only because their kind numbers
                            // are below 71.
                            case 27:
                                if ((((long)576460743847706622L & l) == 0L))
                                    break;
                                if (kind > 71)
                                    kind = 71;
                                this.jjCheckNAddTwoStates(28, 27);
                                break;
                            case 28:
                                if (((long)576460743847706622L & l) != 0L)
                                    this.jjCheckNAddTwoStates(28, 29);
                                break;
                            // Accepts kind 71 on a character from 64 to 127; state 29 has no case
                            // below 64.
                            case 29:
                                if (((long)576460743847706622L & l) != 0L && kind > 71)
                                    kind = 71;
                                break;
                            case 30:
                                if (curChar == 'I')
                                    this.jjCheckNAddTwoStates(31, 25);
                                break;
                            case 31:
                                if (curChar == 'F' && kind > 57)
                                    kind = 57;
                                break;
                            case 33:
                                if (((long)72057594054705152L & l) != 0L)
                                    this.jjCheckNAdd(34);
                                break;
                            case 34:
                                if (((long)541165879422L & l) == 0L)
                                    break;
                                if (kind > 11)
                                    kind = 11;
                                this.jjCheckNAddTwoStates(34, 3);
                                break;
                            case 38:
                                this.jjAddStates(0, 2);
                                break;
                            case 43:
                                this.jjCheckNAddTwoStates(43, 44);
                                break;
                            case 45:
                            case 46:
                                this.jjCheckNAddTwoStates(46, 44);
                                break;
                            case 48:
                                if (curChar == 'A')
                                    this.jjAddStates(77, 81);
                                break;
                            case 49:
                                if (curChar == 'S' && kind > 17)
                                    kind = 17;
                                break;
                            case 50:
                                if (curChar == 'B')
                                    this.jjstateSet[this.jjnewStateCnt++] = 49;
                                break;
                            case 51:
                                if (curChar == 'N' && kind > 35)
                                    kind = 35;
                                break;
                            case 52:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 51;
                                break;
                            case 53:
                                if (curChar == 'S')
                                    this.jjstateSet[this.jjnewStateCnt++] = 52;
                                break;
                            case 54:
                                if (curChar == 'N' && kind > 36)
                                    kind = 36;
                                break;
                            case 55:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 54;
                                break;
                            case 56:
                                if (curChar == 'T')
                                    this.jjstateSet[this.jjnewStateCnt++] = 55;
                                break;
                            case 57:
                                if (curChar == 'S' && kind > 37)
                                    kind = 37;
                                break;
                            case 58:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 57;
                                break;
                            case 59:
                                if (curChar == 'C')
                                    this.jjstateSet[this.jjnewStateCnt++] = 58;
                                break;
                            case 60:
                                if (curChar == 'D' && kind > 46)
                                    kind = 46;
                                break;
                            case 61:
                                if (curChar == 'N')
                                    this.jjstateSet[this.jjnewStateCnt++] = 60;
                                break;
                            case 62:
                                if (curChar == 'a')
                                    this.jjAddStates(72, 76);
                                break;
                            case 63:
                                if (curChar == 's' && kind > 17)
                                    kind = 17;
                                break;
                            case 64:
                                if (curChar == 'b')
                                    this.jjstateSet[this.jjnewStateCnt++] = 63;
                                break;
                            case 65:
                                if (curChar == 'n' && kind > 35)
                                    kind = 35;
                                break;
                            case 66:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 65;
                                break;
                            case 67:
                                if (curChar == 's')
                                    this.jjstateSet[this.jjnewStateCnt++] = 66;
                                break;
                            case 68:
                                if (curChar == 'n' && kind > 36)
                                    kind = 36;
                                break;
                            case 69:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 68;
                                break;
                            case 70:
                                if (curChar == 't')
                                    this.jjstateSet[this.jjnewStateCnt++] = 69;
                                break;
                            case 71:
                                if (curChar == 's' && kind > 37)
                                    kind = 37;
                                break;
                            case 72:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 71;
                                break;
                            case 73:
                                if (curChar == 'c')
                                    this.jjstateSet[this.jjnewStateCnt++] = 72;
                                break;
                            case 74:
                                if (curChar == 'd' && kind > 46)
                                    kind = 46;
                                break;
                            case 75:
                                if (curChar == 'n')
                                    this.jjstateSet[this.jjnewStateCnt++] = 74;
                                break;
                            case 76:
                                if (curChar == 'E')
                                    this.jjAddStates(69, 71);
                                break;
                            // An 'E' fans out over entries 69 to 71, states 78, 81 and 84. State
                            // 78 leads to "EXP" (kind 18) via 77, and 81 leads to "ELSE" (kind 59)
                            // via 80 and 79.
                            case 77:
                                if (curChar == 'P' && kind > 18)
                                    kind = 18;
                                break;
                            case 78:
                                if (curChar == 'X')
                                    this.jjstateSet[this.jjnewStateCnt++] = 77;
                                break;
                            case 79:
                                if (curChar == 'E' && kind > 59)
                                    kind = 59;
                                break;
                            case 80:
                                if (curChar == 'S')
                                    this.jjstateSet[this.jjnewStateCnt++] = 79;
                                break;
                            case 81:
                                if (curChar == 'L')
                                    this.jjstateSet[this.jjnewStateCnt++] = 80;
                                break;
                            case 82:
                                if (curChar == 'e' && kind > 59)
                                    kind = 59;
                                break;
                            case 83:
                            // Shared step for "Else" (an 'E' through 84) and "else" (an 'e'
                            // through 89), so both end in state 82, and like "ELSE" they give kind
                            // 59.
                            case 88:
                                if (curChar == 's')
                                    this.jjCheckNAdd(82);
                                break;
                            case 84:
                                if (curChar == 'l')
                                    this.jjstateSet[this.jjnewStateCnt++] = 83;
                                break;
                            case 85:
                                if (curChar == 'e')
                                    this.jjAddStates(67, 68);
                                break;
                            case 86:
                                if (curChar == 'p' && kind > 18)
                                    kind = 18;
                                break;
                            case 87:
                                if (curChar == 'x')
                                    this.jjstateSet[this.jjnewStateCnt++] = 86;
                                break;
                            case 89:
                                if (curChar == 'l')
                                    this.jjstateSet[this.jjnewStateCnt++] = 88;
                                break;
                            case 90:
                                if (curChar == 'C')
                                    this.jjAddStates(64, 66);
                                break;
                            case 91:
                                if (curChar == 'L' && kind > 19)
                                    kind = 19;
                                break;
                            case 92:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 91;
                                break;
                            case 93:
                                if (curChar == 'E')
                                    this.jjstateSet[this.jjnewStateCnt++] = 92;
                                break;
                            case 94:
                                if (curChar == 'S' && kind > 33)
                                    kind = 33;
                                break;
                            case 95:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 94;
                                break;
                            case 96:
                                if (curChar == 'H' && kind > 39)
                                    kind = 39;
                                break;
                            case 97:
                                if (curChar == 'S')
                                    this.jjstateSet[this.jjnewStateCnt++] = 96;
                                break;
                            case 98:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 97;
                                break;
                            case 99:
                                if (curChar == 'c')
                                    this.jjAddStates(61, 63);
                                break;
                            case 100:
                                if (curChar == 'l' && kind > 19)
                                    kind = 19;
                                break;
                            case 101:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 100;
                                break;
                            case 104:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 103;
                                break;
                            case 105:
                                if (curChar == 'h' && kind > 39)
                                    kind = 39;
                                break;
                            case 106:
                                if (curChar == 's')
                                    this.jjstateSet[this.jjnewStateCnt++] = 105;
                                break;
                            case 107:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 106;
                                break;
                            case 108:
                                if (curChar == 'F')
                                    this.jjAddStates(59, 60);
                                break;
                            case 109:
                                if (curChar == 'R' && kind > 20)
                                    kind = 20;
                                break;
                            case 110:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 109;
                                break;
                            case 111:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 110;
                                break;
                            case 112:
                                if (curChar == 'L')
                                    this.jjstateSet[this.jjnewStateCnt++] = 111;
                                break;
                            case 113:
                                if (curChar == 'C' && kind > 27)
                                    kind = 27;
                                break;
                            case 114:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 113;
                                break;
                            case 115:
                                if (curChar == 'R')
                                    this.jjstateSet[this.jjnewStateCnt++] = 114;
                                break;
                            case 116:
                                if (curChar == 'f')
                                    this.jjAddStates(57, 58);
                                break;
                            case 117:
                                if (curChar == 'r' && kind > 20)
                                    kind = 20;
                                break;
                            case 118:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 117;
                                break;
                            case 119:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 118;
                                break;
                            case 120:
                                if (curChar == 'l')
                                    this.jjstateSet[this.jjnewStateCnt++] = 119;
                                break;
                            case 121:
                                if (curChar == 'c' && kind > 27)
                                    kind = 27;
                                break;
                            case 122:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 121;
                                break;
                            case 123:
                                if (curChar == 'r')
                                    this.jjstateSet[this.jjnewStateCnt++] = 122;
                                break;
                            case 124:
                                if (curChar == 'L')
                                    this.jjAddStates(54, 56);
                                break;
                            case 125:
                                if (curChar == 'G' && kind > 21)
                                    kind = 21;
                                break;
                            case 126:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 125;
                                break;
                            case 129:
                                if (curChar == 'G')
                                    this.jjstateSet[this.jjnewStateCnt++] = 128;
                                break;
                            case 130:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 129;
                                break;
                            case 131:
                                if (curChar == 'F' && kind > 50)
                                    kind = 50;
                                break;
                            case 132:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 131;
                                break;
                            case 133:
                                if (curChar == 'E')
                                    this.jjstateSet[this.jjnewStateCnt++] = 132;
                                break;
                            case 134:
                                if (curChar == 'l')
                                    this.jjAddStates(51, 53);
                                break;
                            case 135:
                                if (curChar == 'g' && kind > 21)
                                    kind = 21;
                                break;
                            case 136:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 135;
                                break;
                            case 138:
                                if (curChar == 'g')
                                    this.jjstateSet[this.jjnewStateCnt++] = 137;
                                break;
                            case 139:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 138;
                                break;
                            case 140:
                                if (curChar == 'f' && kind > 50)
                                    kind = 50;
                                break;
                            case 141:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 140;
                                break;
                            case 142:
                                if (curChar == 'e')
                                    this.jjstateSet[this.jjnewStateCnt++] = 141;
                                break;
                            case 143:
                                if (curChar == 'M')
                                    this.jjAddStates(46, 50);
                                break;
                            case 144:
                                if (curChar == 'X' && kind > 22)
                                    kind = 22;
                                break;
                            case 145:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 144;
                                break;
                            case 146:
                                if (curChar == 'N' && kind > 23)
                                    kind = 23;
                                break;
                            case 147:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 146;
                                break;
                            case 149:
                                if (curChar == 'N')
                                    this.jjCheckNAdd(148);
                                break;
                            case 150:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 149;
                                break;
                            case 152:
                                if (curChar == 'X')
                                    this.jjCheckNAdd(151);
                                break;
                            case 153:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 152;
                                break;
                            case 154:
                                if (curChar == 'D' && kind > 30)
                                    kind = 30;
                                break;
                            case 155:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 154;
                                break;
                            case 156:
                                if (curChar == 'm')
                                    this.jjAddStates(41, 45);
                                break;
                            case 157:
                                if (curChar == 'x' && kind > 22)
                                    kind = 22;
                                break;
                            case 158:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 157;
                                break;
                            case 159:
                                if (curChar == 'n' && kind > 23)
                                    kind = 23;
                                break;
                            case 160:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 159;
                                break;
                            case 161:
                                if (curChar == 'n')
                                    this.jjCheckNAdd(148);
                                break;
                            case 162:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 161;
                                break;
                            case 163:
                                if (curChar == 'x')
                                    this.jjCheckNAdd(151);
                                break;
                            case 164:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 163;
                                break;
                            case 165:
                                if (curChar == 'd' && kind > 30)
                                    kind = 30;
                                break;
                            case 166:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 165;
                                break;
                            case 167:
                                if (curChar == 'T')
                                    this.jjAddStates(35, 40);
                                break;
                            case 168:
                                if (curChar == 'C' && kind > 26)
                                    kind = 26;
                                break;
                            case 169:
                                if (curChar == 'N')
                                    this.jjstateSet[this.jjnewStateCnt++] = 168;
                                break;
                            case 170:
                                if (curChar == 'U')
                                    this.jjstateSet[this.jjnewStateCnt++] = 169;
                                break;
                            case 171:
                                if (curChar == 'R')
                                    this.jjstateSet[this.jjnewStateCnt++] = 170;
                                break;
                            case 172:
                                if (curChar == 'N' && kind > 34)
                                    kind = 34;
                                break;
                            case 173:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 172;
                                break;
                            case 174:
                                if (curChar == 'H' && kind > 40)
                                    kind = 40;
                                break;
                            case 175:
                                if (curChar == 'N')
                                    this.jjstateSet[this.jjnewStateCnt++] = 174;
                                break;
                            case 176:
                                if (curChar == 'A')
                                    this.jjstateSet[this.jjnewStateCnt++] = 175;
                                break;
                            case 177:
                                if (curChar == 'E' && kind > 45)
                                    kind = 45;
                                break;
                            case 178:
                                if (curChar == 'M')
                                    this.jjstateSet[this.jjnewStateCnt++] = 177;
                                break;
                            case 179:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 178;
                                break;
                            case 180:
                                if (curChar == 'N' && kind > 58)
                                    kind = 58;
                                break;
                            case 181:
                                if (curChar == 'E')
                                    this.jjstateSet[this.jjnewStateCnt++] = 180;
                                break;
                            case 182:
                                if (curChar == 'H')
                                    this.jjstateSet[this.jjnewStateCnt++] = 181;
                                break;
                            case 183:
                                if (curChar == 'n' && kind > 58)
                                    kind = 58;
                                break;
                            case 184:
                            // Shared 'e' step: "Then" (a 'T' through 185) and "then" (a 't'
                            // through 200) both end in state 183 as kind 58, like "THEN" through
                            // 182 to 180.
                            case 199:
                                if (curChar == 'e')
                                    this.jjCheckNAdd(183);
                                break;
                            case 185:
                                if (curChar == 'h')
                                    this.jjstateSet[this.jjnewStateCnt++] = 184;
                                break;
                            case 186:
                                if (curChar == 't')
                                    this.jjAddStates(30, 34);
                                break;
                            case 187:
                                if (curChar == 'c' && kind > 26)
                                    kind = 26;
                                break;
                            case 188:
                                if (curChar == 'n')
                                    this.jjstateSet[this.jjnewStateCnt++] = 187;
                                break;
                            case 189:
                                if (curChar == 'u')
                                    this.jjstateSet[this.jjnewStateCnt++] = 188;
                                break;
                            case 190:
                                if (curChar == 'r')
                                    this.jjstateSet[this.jjnewStateCnt++] = 189;
                                break;
                            case 191:
                                if (curChar == 'n' && kind > 34)
                                    kind = 34;
                                break;
                            case 192:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 191;
                                break;
                            case 193:
                                if (curChar == 'h' && kind > 40)
                                    kind = 40;
                                break;
                            case 194:
                                if (curChar == 'n')
                                    this.jjstateSet[this.jjnewStateCnt++] = 193;
                                break;
                            case 195:
                                if (curChar == 'a')
                                    this.jjstateSet[this.jjnewStateCnt++] = 194;
                                break;
                            case 196:
                                if (curChar == 'e' && kind > 45)
                                    kind = 45;
                                break;
                            case 197:
                                if (curChar == 'm')
                                    this.jjstateSet[this.jjnewStateCnt++] = 196;
                                break;
                            case 198:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 197;
                                break;
                            case 200:
                                if (curChar == 'h')
                                    this.jjstateSet[this.jjnewStateCnt++] = 199;
                                break;
                            case 201:
                                if (curChar == 'N')
                                    this.jjAddStates(26, 29);
                                break;
                            case 202:
                                if (curChar == 'R' && kind > 28)
                                    kind = 28;
                                break;
                            case 203:
                                if (curChar == 'R')
                                    this.jjstateSet[this.jjnewStateCnt++] = 202;
                                break;
                            case 204:
                                if (curChar == 'E')
                                    this.jjstateSet[this.jjnewStateCnt++] = 203;
                                break;
                            case 205:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 204;
                                break;
                            case 207:
                                if (curChar == 'V')
                                    this.jjCheckNAdd(206);
                                break;
                            case 208:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 207;
                                break;
                            case 209:
                                if (curChar == 'D')
                                    this.jjstateSet[this.jjnewStateCnt++] = 208;
                                break;
                            case 210:
                                if (curChar == 'M' && kind > 43)
                                    kind = 43;
                                break;
                            case 211:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 210;
                                break;
                            case 212:
                                if (curChar == 'D')
                                    this.jjstateSet[this.jjnewStateCnt++] = 211;
                                break;
                            case 213:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 212;
                                break;
                            case 214:
                                if (curChar == 'T' && kind > 49)
                                    kind = 49;
                                break;
                            case 215:
                                if (curChar == 'O')
                                    this.jjstateSet[this.jjnewStateCnt++] = 214;
                                break;
                            case 216:
                                if (curChar == 'n')
                                    this.jjAddStates(22, 25);
                                break;
                            case 217:
                                if (curChar == 'r' && kind > 28)
                                    kind = 28;
                                break;
                            case 218:
                                if (curChar == 'r')
                                    this.jjstateSet[this.jjnewStateCnt++] = 217;
                                break;
                            case 219:
                                if (curChar == 'e')
                                    this.jjstateSet[this.jjnewStateCnt++] = 218;
                                break;
                            case 220:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 219;
                                break;
                            case 221:
                                if (curChar == 'v')
                                    this.jjCheckNAdd(206);
                                break;
                            case 222:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 221;
                                break;
                            case 223:
                                if (curChar == 'd')
                                    this.jjstateSet[this.jjnewStateCnt++] = 222;
                                break;
                            case 224:
                                if (curChar == 'm' && kind > 43)
                                    kind = 43;
                                break;
                            case 225:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 224;
                                break;
                            case 226:
                                if (curChar == 'd')
                                    this.jjstateSet[this.jjnewStateCnt++] = 225;
                                break;
                            case 227:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 226;
                                break;
                            case 228:
                                if (curChar == 't' && kind > 49)
                                    kind = 49;
                                break;
                            case 229:
                                if (curChar == 'o')
                                    this.jjstateSet[this.jjnewStateCnt++] = 228;
                                break;
                            case 230:
                                if (curChar == 'S')
                                    this.jjAddStates(19, 21);
                                break;
                            case 231:
                                if (curChar == 'N' && kind > 32)
                                    kind = 32;
                                break;
                            case 233:
                                if (curChar == 'H' && kind > 38)
                                    kind = 38;
                                break;
                            case 234:
                                if (curChar == 'N')
                                    this.jjstateSet[this.jjnewStateCnt++] = 233;
                                break;
                            case 235:
                                if (curChar == 'I')
                                    this.jjstateSet[this.jjnewStateCnt++] = 234;
                                break;
                            // Completes "SQRT" as kind 70; the lower-case "sqrt" ends in state
                            // 245.
                            case 236:
                                if (curChar == 'T' && kind > 70)
                                    kind = 70;
                                break;
                            case 237:
                                if (curChar == 'R')
                                    this.jjstateSet[this.jjnewStateCnt++] = 236;
                                break;
                            case 238:
                                if (curChar == 'Q')
                                    this.jjstateSet[this.jjnewStateCnt++] = 237;
                                break;
                            case 239:
                                if (curChar == 's')
                                    this.jjAddStates(16, 18);
                                break;
                            case 240:
                                if (curChar == 'n' && kind > 32)
                                    kind = 32;
                                break;
                            case 241:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 240;
                                break;
                            case 242:
                                if (curChar == 'h' && kind > 38)
                                    kind = 38;
                                break;
                            case 243:
                                if (curChar == 'n')
                                    this.jjstateSet[this.jjnewStateCnt++] = 242;
                                break;
                            case 244:
                                if (curChar == 'i')
                                    this.jjstateSet[this.jjnewStateCnt++] = 243;
                                break;
                            case 245:
                                if (curChar == 't' && kind > 70)
                                    kind = 70;
                                break;
                            case 246:
                                if (curChar == 'r')
                                    this.jjstateSet[this.jjnewStateCnt++] = 245;
                                break;
                            case 247:
                                if (curChar == 'q')
                                    this.jjstateSet[this.jjnewStateCnt++] = 246;
                                break;
                            default: break;
                        }
                    }
                    while (i != startsAt);
                }
                else
                {
                    // Characters of code 128 and above. hiByte, i1 and l1 locate the high byte in
                    // jjbitVec0, and i2 and l2 locate the low byte in jjbitVec2. Worked example
                    // for 233: hiByte is 0, i2 = 233 >> 6 = 3 and l2 = 1 << 41, and jjbitVec2[3]
                    // is -1, so the character passes.
                    int hiByte = curChar >> 8;
                    int i1 = hiByte >> 6;
                    long l1 = (long)1L << (hiByte & 63);
                    int i2 = (curChar & (char) 255) >> 6;
                    long l2 = (long)1L << (curChar & (char) 63);
                    do
                    {
                        // Only the bodies of quoted text and comments (states 5, 38, 43, 45 and
                        // 46) take such characters. Every other state drops out here, so these
                        // characters end identifiers, numbers and function words.
                        switch (this.jjstateSet[--i])
                        {
                            case 5:
                                if (!CalculatorTokenManager.jjCanMove_0(hiByte, i1, i2, l1, l2))
                                    break;
                                this.jjAddStates(82, 83);
                                break;
                            case 38:
                                if (!CalculatorTokenManager.jjCanMove_0(hiByte, i1, i2, l1, l2))
                                    break;
                                this.jjAddStates(0, 2);
                                break;
                            case 43:
                                if (!CalculatorTokenManager.jjCanMove_0(hiByte, i1, i2, l1, l2))
                                    break;
                                this.jjCheckNAddTwoStates(43, 44);
                                break;
                            case 45:
                            case 46:
                                if (!CalculatorTokenManager.jjCanMove_0(hiByte, i1, i2, l1, l2))
                                    break;
                                this.jjCheckNAddTwoStates(46, 44);
                                break;
                            default: break;
                        }
                    }
                    while (i != startsAt);
                }
                // Records this position's best kind as the current longest match, then resets kind
                // so the next character starts fresh.
                if (kind != int.MaxValue)
                {
                    this.jjmatchedKind = kind;
                    this.jjmatchedPos = curPos;
                    kind = int.MaxValue;
                }
                // curPos now counts the characters consumed from the token start.
                ++curPos;
                // Swaps the halves: i takes the new count, jjnewStateCnt goes back to the old
                // base, and startsAt becomes 248 minus that base. In the first round new states
                // were written from 248, so with two new states i = 250, jjnewStateCnt = 0 and
                // startsAt = 248. If no state was added, i equals startsAt and the method returns.
                if ((i = this.jjnewStateCnt) == (startsAt = 248 - (this.jjnewStateCnt = startsAt)))
                    return curPos;
                // The next character is read only after the check, so curChar always belongs to
                // position curPos when the loop body runs.
                try {
                    curChar = input_stream.readChar();
                }
                catch (java.io.IOException) {
                    // End of input ends the scan; whatever was recorded last stays as the match.
                    return curPos;
                }
            }
        }

        // First literal step, on the character getNextToken has just begun. Single-character
        // literals finish at once through jjStopAtPos. A character that may start a longer literal
        // records any shorter match and passes a candidate bit set on. Everything else goes to the
        // NFA from start state 4.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjMoveStringLiteralDfa0_0()
        {
            switch (curChar)
            {
                
                case (char) 37:
                    // '%' alone is kind 41; active0 bit 42 keeps "%_A" possible.
                    this.jjmatchedKind = 41;
                    return this.jjMoveStringLiteralDfa1_0((long)4398046511104L, (long)0L);
                
                case (char) 40:
                    // '(' and ')' are complete one-character literals, kinds 9 and 10, as are '+',
                    // '-' and ';' below (73, 74, 72).
                    return this.jjStopAtPos(0, 9);
                
                case (char) 41:
                    return this.jjStopAtPos(0, 10);
                
                case (char) 42:
                    // '*' alone is kind 75; active0 bit 51 keeps "**" possible.
                    this.jjmatchedKind = 75;
                    return this.jjMoveStringLiteralDfa1_0((long)2251799813685248L, (long)0L);
                
                case (char) 43:
                    return this.jjStopAtPos(0, 73);
                
                case (char) 45:
                    return this.jjStopAtPos(0, 74);
                
                case (char) 47:
                    return this.jjStartNfaWithStates_0(0, 76, 37);
                
                case (char) 59:
                    return this.jjStopAtPos(0, 72);
                
                case (char) 60:
                    // '<' alone is kind 53; bit 54 keeps "<=" possible. The '>' case works the
                    // same way with kinds 55 and 56.
                    this.jjmatchedKind = 53;
                    return this.jjMoveStringLiteralDfa1_0((long)18014398509481984L, (long)0L);
                
                case (char) 61:
                    // '=' records no kind, because only "==" (bit 52) exists. A lone '=' reaches a
                    // stop state of -1, the NFA finds nothing, jjmatchedKind stays int.MaxValue,
                    // and getNextToken throws TokenMgrError.
                    return this.jjMoveStringLiteralDfa1_0((long)4503599627370496L, (long)0L);
                
                case (char) 62:
                    this.jjmatchedKind = 55;
                    return this.jjMoveStringLiteralDfa1_0((long)72057594037927936L, (long)0L);
                
                case (char) 80:
                    // 'P' records nothing yet; active1 bits 1 to 5 stand for PERCT to PERYT, kinds
                    // 65 to 69.
                    return this.jjMoveStringLiteralDfa1_0((long)0L, (long)62L);
                
                case (char) 83:
                    // 'S' keeps SUMCT, SUMRT, SUMGT and SUMXT (active0 bits 60 to 63) and SUMYT
                    // (active1 bit 0, kind 64) possible.
                    return this.jjMoveStringLiteralDfa1_0((long)-1152921504606846976L, (long)1L);
                
                case (char) 99:
                    // 'c' keeps "col" (active0 bit 8) possible.
                    return this.jjMoveStringLiteralDfa1_0((long)256L, (long)0L);
                
                case (char) '\u00a0':
                    // A non-breaking space is kind 5, one of the kinds getNextToken skips.
                    return this.jjStopAtPos(0, 5);
                
                default :
                    // Any other first character, letters included, goes straight to NFA start
                    // state 4 at position 0.
                    return this.jjMoveNfa_0(4, 0);
            }
        }

        // Attaches a new stream and resets the match position, the state count, the lexical state
        // and all round stamps, so the instance can be reused on other input.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ReInit(IFormulaParserCharStream stream)
        {
            int tmp0 = 0;
            this.jjnewStateCnt = tmp0;
            this.jjmatchedPos = tmp0;
            this.curLexState = this.defaultLexState;
            this.input_stream = stream;
            this.ReInitRounds();
        }

        // Second literal step: reads one character, then either completes a two-character literal
        // or narrows the candidates for the third step. When no literal fits, it falls back to the
        // NFA with the candidates from position 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjMoveStringLiteralDfa1_0(long active0, long active1)
        {
            try {
                curChar = input_stream.readChar();
            }
            catch (java.io.IOException) {
                // End of input after one character: jjStopStringLiteralDfa_0 may record that
                // character as kind 71, and 1 is returned as the count read. For example, "S"
                // alone becomes a kind 71 token.
                this.jjStopStringLiteralDfa_0(0, active0, active1);
                return 1;
            }
            switch (curChar)
            {
                
                case (char) 42:
                    // Completes "**" as kind 51 only when the first character was '*'.
                    if (((active0 & (long)2251799813685248L) != 0L))
                        return this.jjStopAtPos(1, 51);
                    break;
                
                case (char) 61:
                    // Completes "==", "<=" or ">=", depending on which single bit the first step
                    // passed. An '=' after '%' or '*' falls through to the NFA, and the shorter
                    // match already recorded stays.
                    if (((active0 & (long)4503599627370496L) != 0L))
                        return this.jjStopAtPos(1, 52);
                    else if (((active0 & (long)18014398509481984L) != 0L))
                        return this.jjStopAtPos(1, 54);
                    else if (((active0 & (long)72057594037927936L) != 0L))
                        return this.jjStopAtPos(1, 56);
                    break;
                
                case (char) 69:
                    // 'E' offers only the PERxT bits. The next step ANDs them with the set passed
                    // here, so the choice survives only after "P".
                    return this.jjMoveStringLiteralDfa2_0(active0, (long)0L, active1, (long)62L);
                
                case (char) 85:
                    return this.jjMoveStringLiteralDfa2_0(active0, (long)-1152921504606846976L, active1, (long)1L);
                
                case (char) 95:
                    return this.jjMoveStringLiteralDfa2_0(active0, (long)4398046511104L, active1, (long)0L);
                
                case (char) 111:
                    return this.jjMoveStringLiteralDfa2_0(active0, (long)256L, active1, (long)0L);
                
                default :
                    break;
            }
            // No literal continues with this character, so the NFA resumes from the state
            // jjStopStringLiteralDfa_0 gives for position 0, with this character at position 1.
            return this.jjStartNfa_0(0, active0, active1);
        }

        // Records a finished literal ending at pos and returns pos + 1, the count of characters
        // read, so getNextToken has nothing to push back.
        private int jjStopAtPos(int pos, int kind)
        {
            this.jjmatchedKind = kind;
            this.jjmatchedPos = pos;
            return pos + 1;
        }

        // Records a literal of the given kind ending at pos, then lets the NFA try to extend it
        // from state, with the next character at pos + 1. A longer NFA match overwrites
        // jjmatchedKind and jjmatchedPos; otherwise the literal stands.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjStartNfaWithStates_0(int pos, int kind, int state)
        {
            this.jjmatchedKind = kind;
            this.jjmatchedPos = pos;
            try {
                curChar = input_stream.readChar();
            }
            catch (java.io.IOException) {
                // At end of input the literal stands as read.
                return pos + 1;
            }
            return this.jjMoveNfa_0(state, pos + 1);
        }

        // Links the literal matcher to the NFA: the stop state for the pending candidates at pos
        // becomes the start state, and the current character sits at pos + 1. If that state is -1
        // the NFA matches nothing, and any match recorded earlier stays.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjStartNfa_0(int pos, long active0, long active1)
        {
            return this.jjMoveNfa_0(this.jjStopStringLiteralDfa_0(pos, active0, active1), pos + 1);
        }

        // Third literal step. old0 and old1 are the candidates before the last character; active0
        // and active1 are those the last character allows.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjMoveStringLiteralDfa2_0(long old0, long active0, long old1, long active1)
        {
            // Intersects the two sets. If nothing survives, the NFA resumes as if the literal
            // matcher had stopped one character earlier. For example, "%E" passes bit 42 and then
            // the PERxT bits, the intersection is empty, and "%" (kind 41) is left as the match
            // with one character pushed back.
            if (((active0 &= old0) | (active1 &= old1)) == (long)0L)
                return this.jjStartNfa_0(0, old0, old1);
            
            try {
                curChar = input_stream.readChar();
            }
            catch (java.io.IOException) {
                // End of input after two characters: the pending candidates decide whether the
                // text counts as kind 71. For example, "SU" alone becomes one kind 71 token.
                this.jjStopStringLiteralDfa_0(1, active0, active1);
                return 2;
            }
            switch (curChar)
            {
                
                case (char) 65:
                    // Completes "%_A" as kind 42.
                    if (((active0 & (long)4398046511104L) != 0L))
                        return this.jjStopAtPos(2, 42);
                    break;
                
                case (char) 77:
                    return this.jjMoveStringLiteralDfa3_0(active0, (long)-1152921504606846976L, active1, (long)1L);
                
                case (char) 82:
                    return this.jjMoveStringLiteralDfa3_0(active0, (long)0L, active1, (long)62L);
                
                case (char) 108:
                    if (((active0 & (long)256L) != 0L))
                        return this.jjStartNfaWithStates_0(2, 8, 249);
                    break;
            }
            // Mismatch on the third character: falls back through the stop state for position 1.
            return this.jjStartNfa_0(1, active0, active1);
        }

        // Fourth step for the SUMxT and PERxT words; the character read here is the letter before
        // the final 'T'.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjMoveStringLiteralDfa3_0(long old0, long active0, long old1, long active1)
        {
            if (((active0 &= old0) | (active1 &= old1)) == (long)0L)
                return this.jjStartNfa_0(1, old0, old1);
            
            try {
                curChar = input_stream.readChar();
            }
            catch (java.io.IOException) {
                this.jjStopStringLiteralDfa_0(2, active0, active1);
                return 3;
            }
            switch (curChar)
            {
                
                case (char) 67:
                    return this.jjMoveStringLiteralDfa4_0(active0, (long)1152921504606846976L, active1, (long)2L);
                
                case (char) 71:
                    return this.jjMoveStringLiteralDfa4_0(active0, (long)4611686018427387904L, active1, (long)8L);
                
                case (char) 82:
                    return this.jjMoveStringLiteralDfa4_0(active0, (long)2305843009213693952L, active1, (long)4L);
                
                case (char) 88:
                    return this.jjMoveStringLiteralDfa4_0(active0, long.MinValue, active1, (long)16L);
                
                case (char) 89:
                    // 'Y' passes bits for both SUMYT and PERYT (active1 33, bits 0 and 5). The
                    // intersection with the current set keeps only the word whose prefix was
                    // actually read.
                    return this.jjMoveStringLiteralDfa4_0(active0, (long)0L, active1, (long)33L);
                
                default :
                    break;
            }
            return this.jjStartNfa_0(2, active0, active1);
        }

        // Resets every stamp to int.MinValue and restarts jjround at int.MinValue + 1, so no state
        // looks already queued in the coming round.
        private void ReInitRounds()
        {
            int i;
            this.jjround = unchecked((int)0x80000001);
            i = 248;
            while (i-- > 0)
                this.jjrounds[i] = unchecked((int)0x80000000);
        }

        // Last literal step: a 'T' completes whichever SUMxT or PERxT kind (60 to 69) is left, and
        // any other character falls back to the NFA from position 3.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int jjMoveStringLiteralDfa4_0(long old0, long active0, long old1, long active1)
        {
            if (((active0 &= old0) | (active1 &= old1)) == (long)0L)
                return this.jjStartNfa_0(2, old0, old1);
            
            try {
                curChar = input_stream.readChar();
            }
            catch (java.io.IOException) {
                this.jjStopStringLiteralDfa_0(3, active0, active1);
                return 4;
            }
            switch (curChar)
            {
                
                case (char) 84:
                    // By now exactly one bit remains. Trace for "SUMCT": 'S' sets bits 60 to 63
                    // and active1 bit 0, 'U' and 'M' keep them, and 'C' offers bit 60 and active1
                    // bit 1, whose intersection is bit 60 alone. So 'T' ends kind 60 at position
                    // 4, and state 249 may still extend it.
                    if (((active0 & (long)1152921504606846976L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 60, 249);
                    else if (((active0 & (long)2305843009213693952L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 61, 249);
                    else if (((active0 & (long)4611686018427387904L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 62, 249);
                    else if (((active0 & long.MinValue) != 0L))
                        return this.jjStartNfaWithStates_0(4, 63, 249);
                    else if (((active1 & (long)1L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 64, 249);
                    else if (((active1 & (long)2L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 65, 249);
                    else if (((active1 & (long)4L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 66, 249);
                    else if (((active1 & (long)8L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 67, 249);
                    else if (((active1 & (long)16L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 68, 249);
                    else if (((active1 & (long)32L) != 0L))
                        return this.jjStartNfaWithStates_0(4, 69, 249);
                    break;
                
                default :
                    break;
            }
            // Any character other than 'T' falls back through the stop state for position 3,
            // leaving the prefix as an identifier.
            return this.jjStartNfa_0(3, active0, active1);
        }

        // Queues both states, each only if it has not been queued this round.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jjCheckNAddTwoStates(int state1, int state2)
        {
            this.jjCheckNAdd(state1);
            this.jjCheckNAdd(state2);
        }

        // Queues jjnextStates[start] through jjnextStates[end] inclusive with the round check;
        // start must be at most end.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jjCheckNAddStates(int start, int end)
        {
            {
                do
                    this.jjCheckNAdd(jjnextStates[start]);
                while (start++ != end);
            }
        }

        // Same inclusive range walk, but without the round check, so the states are queued even if
        // they are already present this round.
        private void jjAddStates(int start, int end)
        {
            {
                do
                    this.jjstateSet[this.jjnewStateCnt++] = jjnextStates[start];
                while (start++ != end);
            }
        }

        // Queues the state unless its stamp shows it was already queued this round, then stamps
        // it, so repeated requests within one character add it only once.
        private void jjCheckNAdd(int state)
        {
            if (this.jjrounds[state] != this.jjround)
            {
                this.jjstateSet[this.jjnewStateCnt++] = state;
                this.jjrounds[state] = this.jjround;
            }
        }

        // Decides whether a character of code 128 or above belongs to the single class that the
        // quoted-text and comment states test.
        private static bool jjCanMove_0(int hiByte, int i1, int i2, long l1, long l2)
        {
            switch (hiByte)
            {
                
                // High byte 0 (codes 128 to 255) is looked up by the low byte in jjbitVec2.
                case 0:
                    if ((jjbitVec2[i2] & (long)l2) != 0L)
                        return true;
                    break;
                
                // Any other high byte is looked up in jjbitVec0, whose only clear bit belongs to
                // high byte 0.
                default :
                    if ((jjbitVec0[i1] & (long)l1) != 0L)
                        return true;
                    break;
            }
            return false;
        }

        // Builds the Token for the current match: the fixed image if the kind has one, otherwise
        // the text the stream holds for this token, plus the begin and end line and column.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Token jjFillToken()
        {
            // At end of input jjmatchedKind is 0, whose image is the empty string, so the stream
            // is not asked for text.
            string image = jjstrLiteralImages[this.jjmatchedKind];
            image = image != null ? image : input_stream.GetImage();
            int beginLine = input_stream.getBeginLine();
            int beginColumn = input_stream.getBeginColumn();
            int endLine = input_stream.getEndLine();
            int endColumn = input_stream.getEndColumn();
            Token t = Token.newToken(this.jjmatchedKind, image);
            t.beginLine = beginLine;
            t.endLine = endLine;
            t.beginColumn = beginColumn;
            t.endColumn = endColumn;
            return t;
        }

        // Lexical state 0 is the only valid state. Any other value throws TokenMgrError with code
        // 2 and leaves curLexState unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SwitchTo(int lexState)
        {
            if (lexState >= 1 || lexState < 0)
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions.TokenMgrError("Error: Ignoring invalid lexical state : " + lexState + ". State unchanged.", 2));
            else
                curLexState = lexState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ReInit(IFormulaParserCharStream stream, int lexState)
        {
            // Resets on the new stream first, so if SwitchTo throws the stream has already been
            // replaced.
            this.ReInit(stream);
            this.SwitchTo(lexState);
        }

        // Returns the next token the parser should see. Each pass begins a token, skips blank
        // characters, runs the literal matcher (which may hand over to the NFA), and pushes back
        // characters read beyond the match. It returns the token unless its kind is skipped, in
        // which case it scans again. When nothing matches, it throws TokenMgrError with the
        // position and the text read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Token getNextToken()
        {
            Token matchedToken;
            int curPos = 0;
            for (;;)
            {
                try {
                    curChar = input_stream.BeginToken();
                }
                catch (java.io.IOException) {
                    // End of input between tokens yields kind 0 with match position -1, the
                    // end-of-input token, built by jjFillToken like any other.
                    this.jjmatchedKind = 0;
                    this.jjmatchedPos = -1;
                    matchedToken = this.jjFillToken();
                    return matchedToken;
                }
                try {
                    input_stream.backup(0);
                    // Skips leading characters with codes up to 32 that the mask selects; the code
                    // check keeps the shift inside the 64-bit mask. Each skipped character
                    // restarts the token at the next one.
                    while (curChar <= 32 && (4294977024L & (1L << curChar)) != 0L)
                        curChar = input_stream.BeginToken();
                }
                catch (java.io.IOException) {
                    // If the stream fails while skipping, the outer loop restarts at BeginToken,
                    // where a failure produces the end-of-input token.
                    continue;
                }
                // int.MaxValue marks no match. The stop cases that record kind 71 without setting
                // a position rely on jjmatchedPos being 0 here.
                this.jjmatchedKind = int.MaxValue;
                this.jjmatchedPos = 0;
                curPos = this.jjMoveStringLiteralDfa0_0();
                // Nothing matched, not even one character, so control leaves the loop for the
                // error report.
                if (this.jjmatchedKind == int.MaxValue)
                    break;
                // Pushes back the characters read after the match. For "<x", two characters are
                // read and the match "<" ends at 0, so curPos is 2 and 2 - 0 - 1 = 1 character
                // goes back.
                if ((this.jjmatchedPos + 1) < curPos)
                    input_stream.backup(curPos - this.jjmatchedPos - 1);
                // Kinds with a set bit in jjtoToken are returned. Kinds 1 to 7, which include the
                // non-breaking space (5) and comments (6, 7), have clear bits, and the loop scans
                // again.
                if ((jjtoToken[this.jjmatchedKind >> 6] & (1L << (this.jjmatchedKind & 63))) != (long)0L)
                {
                    matchedToken = this.jjFillToken();
                    return matchedToken;
                }
            }
            // The error position starts at the end of what the stream has read for this token.
            int error_line = input_stream.getEndLine();
            int error_column = input_stream.getEndColumn();
            string error_after = null;
            bool EOFSeen = false;
            // Peeks one character to learn whether the failure happened at end of input; the
            // backup undoes the peek.
            try {
                input_stream.readChar();
                input_stream.backup(1);
            }
            catch (java.io.IOException) {
                EOFSeen = true;
                // With at most one character read, there is no earlier text to show. The column
                // moves past the last character, or to column 0 of the next line if that character
                // was a line break.
                error_after = curPos <= 1 ? "" : input_stream.GetImage();
                if (curChar == '\n' || curChar == '\r')
                {
                    ++error_line;
                    error_column = 0;
                }
                else
                    error_column++;
            }
            if (!EOFSeen)
            {
                // Not at end of input: one more character is backed up before the image shown in
                // the error is taken.
                input_stream.backup(1);
                error_after = curPos <= 1 ? "" : input_stream.GetImage();
            }
            // Lexical errors use code 0; SwitchTo uses code 2 for an invalid state.
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions.TokenMgrError(EOFSeen, this.curLexState,
                                                      error_line, error_column, error_after, curChar,
                                                      0));
        }

        // Print stream set to java.lang.System.out by the constructors and replaceable through
        // setDebugStream.
        public java.io.PrintStream debugStream;
        // Kind of the longest match so far: int.MaxValue while there is none and 0 for end of
        // input. It indexes jjtoToken and jjstrLiteralImages, so it must be a real kind when a
        // token is built.
        internal int jjmatchedKind;
        // Position of the last character of the longest match, counted from 0 at the token start;
        // -1 for the end-of-input token.
        internal int jjmatchedPos;
        // Character most recently read from the stream. Each matching step works on it and reads
        // the next one itself.
        protected internal char curChar;
        // Source of characters, replaced by ReInit. BeginToken, readChar and backup move through
        // it; GetImage and the line and column getters describe the current token.
        protected internal IFormulaParserCharStream input_stream;
        // Next free slot in jjstateSet for the states queued this round. jjMoveNfa_0 sets it to
        // 248 or 0 to choose the half being filled.
        internal int jjnewStateCnt;
        // Holds the current and next NFA state sets, one per half; see jjMoveNfa_0 for how the
        // halves alternate.
        private int[] jjstateSet;
        // Current round number, raised once per character in jjMoveNfa_0 and compared with
        // jjrounds.
        internal int jjround;
        // Current lexical state. It stays 0, the only state SwitchTo accepts, and is reported in
        // TokenMgrError.
        internal int curLexState;
        // Per-state round stamp: a state whose stamp equals jjround is already queued for this
        // character.
        private int[] jjrounds;
        // State that ReInit returns to; always 0 here.
        internal int defaultLexState;
    }
}
