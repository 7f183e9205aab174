/*
 * Turns a stream of script tokens into expression objects by recursive descent.
 * decodeSingleExpression picks a statement decoder from the leading token, and these decoders call
 * one another for nested blocks, bodies and declarations. Expressions go through
 * decodeIdentifierExpression: decodeOperationSequence collects each operand chain, the infix
 * operators between chains are queued with the chains in an EcsExpressionCursor, and
 * createExpressionTree orders them by operator priority. The only shared state is the
 * EcsTokenCursor passed down every call; each decoder leaves it on the next unread token, and
 * brackets and semicolons are consumed by the decoder that expected them. Syntax errors are raised
 * as EcsParserException carrying the offending token.
 */
using java;

namespace dramevel.ip.bi.scriptengine.parser.impl {

   /// <summary>
   /// Holder of static parser routines; all parsing state lives in the EcsTokenCursor handed from
   /// method to method.
   /// </summary>
   public class EcsExpressionAssembler : java.lang.Object {

        /// <summary>
        /// Parses a whole token stream as a statement list with no closing token, so it reads until
        /// the cursor runs out and returns the top-level statements in source order; empty
        /// statements add no entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static dramevel.ip.bi.scriptengine.parser.IEcsExpression[] parse(EcsTokenCursor tokenCursor){  
      return decodeMultipleExpressions(tokenCursor, false, null);
   }

   /// <summary>
   /// Reads statements, each ended by a SEMICOLON, until closingType or the end of input, dropping
   /// the null an empty statement produces. When closingType is given, the matching token is
   /// required and then consumed, so callers for blocks and bodies find the cursor just past the
   /// closing bracket; running out of input first leaves closingToken null and raises a
   /// RuntimeException. With closingType null, Equals never matches a non-null token type, so the
   /// loop stops only when the cursor is exhausted.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression[] decodeMultipleExpressions(EcsTokenCursor tokenCursor,bool onlyOne,EcsTokenType closingType){  
      int singleExpression = onlyOne ? 1 : 0;
      java.util.ArrayList expressions = new java.util.ArrayList();
      EcsToken closingToken = null;

      tokenCursor.skipSpaces();
      while (tokenCursor.isValid()) {
         closingToken = tokenCursor.get();
         // Peek only; the closing token is consumed after the loop, once it has been checked.
         if (Equals(closingToken.getTokenType(), closingType)) break;

         dramevel.ip.bi.scriptengine.parser.IEcsExpression exp = decodeSingleExpression(tokenCursor, EcsTokenType.SEMICOLON);
         if (exp != null) {
            expressions.add(exp);
         }
         // With onlyOne the loop stops after one statement while closingToken still holds that
         // statement's first token, which the check below then compares against closingType.
         if (singleExpression != 0) break;
         // Reset so that reaching the end of input is detected as a missing closing token below.
         closingToken = null;
      }

      if (closingType != null) {
         if (closingToken == null || !closingToken.getTokenType().Equals(closingType)) {
            if (closingToken != null) {
               throw new EcsParserException(closingToken, new java.lang.StringBuilder("Closing type expected: ").append(closingToken.getTokenType().ToString()).ToString());
            }else {
               throw new java.lang.RuntimeException("No token type defined");
            }
         }
         tokenCursor.moveNextIgnoreSpace();
      }
      dramevel.ip.bi.scriptengine.parser.IEcsExpression[] result = (dramevel.ip.bi.scriptengine.parser.IEcsExpression[])(object[])expressions.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpression[0]);
      return result;
   }
   
   /// <summary>
   /// Decodes one statement from the current token. A token equal to closingType is an empty
   /// statement: it is consumed and null is returned. Built-in type keywords (VAR kinds) start a
   /// declaration directly; an IDENTIFIER starts a declaration only when the next token is another
   /// identifier, otherwise it is parsed as an expression up to closingType. A leading single
   /// operator, such as a prefix increment, also starts an expression.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression decodeSingleExpression(EcsTokenCursor tokenCursor,EcsTokenType closingType){   
      EcsToken token = tokenCursor.get();
      if (Equals(token.getTokenType(), closingType)) {
         tokenCursor.moveNextIgnoreSpace();
         return null;
      }
      if (Equals(token.getTokenType(), EcsTokenType.OPEN_BLOCK_BRACKET)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpBlock blockExpression = decodeBlockExpression(tokenCursor);
         return blockExpression;
      }
      if (Equals(token.getTokenType(), EcsTokenType.IF)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpIf conditionExpression = decodeConditionExpression(tokenCursor);
         return conditionExpression;
      }
      if (Equals(token.getTokenType(), EcsTokenType.FOR)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpFor forExpression = decodeForExpression(tokenCursor);
         return forExpression;
      }
      if (Equals(token.getTokenType(), EcsTokenType.WHILE)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpWhile whileExpression = decodeWhileExpression(tokenCursor);
         return whileExpression;
      }
      if (Equals(token.getTokenType(), EcsTokenType.RETURN)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpReturn returnExpression = decodeReturnExpression(tokenCursor);
         return returnExpression;
      }
      if (token.getTokenType().isTypeOf(EcsTokenType.VAR)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpression declareExpression = decodeDeclareVariableOrMethod(tokenCursor, true);
         return declareExpression;
      }
      if (Equals(token.getTokenType(), EcsTokenType.CLASS)) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass declareClass = decodeDeclareClass(tokenCursor);
         return declareClass;
      }
      if (token.getTokenType().isTypeOf(EcsTokenType.SINGLE_OPERATOR)) {
         EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, closingType, null);
         return decodeResult.getExpression();
      }
      if (token.getTokenType().isTypeOf(EcsTokenType.IDENTIFIER)) {
         // Lookahead without moving the cursor: "Foo bar" declares bar of type Foo, while "foo =
         // 1" or "foo(x)" is an expression.
         if (isVariableDeclaration(tokenCursor)) {
            dramevel.ip.bi.scriptengine.parser.IEcsExpression declareExpression = decodeDeclareVariableOrMethod(tokenCursor, false);
            return declareExpression;
         }else {
            EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, closingType, null);
            return decodeResult.getExpression();
         }
      }
      // Any other leading token, such as an infix operator or a stray round bracket, cannot start
      // a statement.
      throw new EcsParserException(token, new java.lang.StringBuilder("EcsToken not expected: ").append(token.ToString()).ToString());
   }
   
   /// <summary>
   /// Skips the open block bracket and parses statements until the matching close block bracket,
   /// which decodeMultipleExpressions consumes; nested blocks recurse through
   /// decodeSingleExpression.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpBlock decodeBlockExpression(EcsTokenCursor tokenCursor){
      tokenCursor.moveNextIgnoreSpace();

      dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions = decodeMultipleExpressions(tokenCursor, false, EcsTokenType.CLOSE_BLOCK_BRACKET);
      EcsExpBlock ecsAction = new EcsExpBlock(expressions);
      return ecsAction;
   }

   
   /// <summary>
   /// Parses if, a condition in round brackets, a body and an optional else body, starting with the
   /// cursor on the IF token. Because the else body goes through decodeFollowingExpression, "else
   /// if" nests as an if statement inside the else part.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpIf decodeConditionExpression(EcsTokenCursor tokenCursor){
      EcsToken token = tokenCursor.moveNextIgnoreSpace();
      if (!Equals(token.getTokenType(), EcsTokenType.OPEN_ROUND_BRACKET)) {
         throw new EcsParserException(token, "Open bracket expected");
      }

      tokenCursor.moveNextIgnoreSpace();
      // Reads the condition up to the close round bracket; decodeIdentifierExpression consumes
      // that bracket, leaving the cursor on the first token of the body.
      EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, EcsTokenType.CLOSE_ROUND_BRACKET, null);
      dramevel.ip.bi.scriptengine.parser.IEcsExpression ecsActionArgument = decodeResult.getExpression();

      tokenCursor.get();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression ifAction = decodeFollowingExpression(tokenCursor);

      dramevel.ip.bi.scriptengine.parser.IEcsExpression elseAction = null;
      // isValid is checked first because an if at the very end of input has no following token to
      // inspect.
      if (tokenCursor.isValid() && Equals(tokenCursor.get().getTokenType(), EcsTokenType.ELSE)) {
         tokenCursor.moveNextIgnoreSpace();
         elseAction = decodeFollowingExpression(tokenCursor);
      }

      EcsExpIf ecsConditionAction = new EcsExpIf(ecsActionArgument, ifAction, elseAction);
      return ecsConditionAction;
   }
   
   /// <summary>
   /// Parses for with three parts. The init part goes through decodeSingleExpression so it may be a
   /// declaration such as "int i = 0;", and each part's decoder consumes its own terminator; an
   /// empty init or step part, as in "for (;;)", yields null.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpFor decodeForExpression(EcsTokenCursor tokenCursor){
    EcsToken token = tokenCursor.moveNextIgnoreSpace();
      if (!Equals(token.getTokenType(), EcsTokenType.OPEN_ROUND_BRACKET)) {
         throw new EcsParserException(token, "Open bracket expected");
      }

      tokenCursor.moveNextIgnoreSpace();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionInitAction = decodeSingleExpression(tokenCursor, EcsTokenType.SEMICOLON);
      tokenCursor.get();

      // The condition runs up to the second semicolon, which decodeIdentifierExpression consumes.
      EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, EcsTokenType.SEMICOLON, null);
      dramevel.ip.bi.scriptengine.parser.IEcsExpression ecsActionArgument = decodeResult.getExpression();
      tokenCursor.get();

      // The step part ends at the close round bracket instead of a semicolon; that bracket is
      // consumed either as an empty statement or by the expression decoder.
      dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionAlterAction = decodeSingleExpression(tokenCursor, EcsTokenType.CLOSE_ROUND_BRACKET);
      dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionAction = decodeFollowingExpression(tokenCursor);
      EcsExpFor ecsLoopConditionAction = new EcsExpFor(conditionInitAction, ecsActionArgument, conditionAlterAction, conditionAction);
      return ecsLoopConditionAction;
   }

   
   /// <summary>
   /// Same shape as the if condition: a round-bracketed condition whose closing bracket is
   /// consumed, then a block or single statement as the loop body.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpWhile decodeWhileExpression(EcsTokenCursor tokenCursor){
     EcsToken token = tokenCursor.moveNextIgnoreSpace();
      if (!Equals(token.getTokenType(), EcsTokenType.OPEN_ROUND_BRACKET)) {
         throw new EcsParserException(token, "Open bracket expected");
      }

      tokenCursor.moveNextIgnoreSpace();
      EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, EcsTokenType.CLOSE_ROUND_BRACKET, null);
      dramevel.ip.bi.scriptengine.parser.IEcsExpression ecsActionArgument = decodeResult.getExpression();
      tokenCursor.get();

      dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionAction = decodeFollowingExpression(tokenCursor);
      EcsExpWhile ecsLoopConditionAction = new EcsExpWhile(ecsActionArgument, conditionAction);
      return ecsLoopConditionAction;
   }

   
   /// <summary>
   /// Skips the RETURN token and reads the value up to the semicolon; a bare "return;" hits the
   /// empty-statement case and passes null to EcsExpReturn.create.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpReturn decodeReturnExpression(EcsTokenCursor tokenCursor){
       tokenCursor.moveNextIgnoreSpace();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression ecsActionArgument = decodeSingleExpression(tokenCursor, EcsTokenType.SEMICOLON);
      dramevel.ip.bi.scriptengine.parser.IEcsExpReturn ecsReturnAction = EcsExpReturn.create(ecsActionArgument);
      return ecsReturnAction;
   }

   
   /// <summary>
   /// Starts on the type token. The name must be a VARIABLE_NAME token; a following open round
   /// bracket makes this a method declaration, otherwise a variable with optional array brackets
   /// and an optional "=" initializer. builtInType decides whether the variable records its type as
   /// a token type (built-in keyword) or as the type name string (user type). On success the cursor
   /// ends past the terminating semicolon or close block bracket.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression decodeDeclareVariableOrMethod(EcsTokenCursor tokenCursor,bool builtInType){
     int methodNeeded = builtInType ? 1 : 0;
      EcsToken typeNameToken = tokenCursor.get();
      EcsToken variableNameToken = tokenCursor.moveNextIgnoreSpace();
      if (!variableNameToken.getTokenType().isTypeOf(EcsTokenType.VARIABLE_NAME)) {
         throw new EcsParserException(variableNameToken, new java.lang.StringBuilder("Invalid variable name: ").append(variableNameToken.getName()).ToString());
      }

      EcsToken token = tokenCursor.moveNextIgnoreSpace();
      if (Equals(token.getTokenType(), EcsTokenType.OPEN_ROUND_BRACKET)) {
         tokenCursor.moveNextIgnoreSpace();
         java.util.ArrayList parameters = new java.util.ArrayList();
         // Each parameter must begin with a built-in (VAR) type; decodeDeclareParameterVariable
         // leaves the cursor on the next parameter type or the close round bracket, so "()" exits
         // at once.
         for(; ; ) {
            token = tokenCursor.get();
            EcsTokenType type = token.getTokenType();
            if (Equals(type, EcsTokenType.CLOSE_ROUND_BRACKET)) break;
            if (!type.isTypeOf(EcsTokenType.VAR)) {
               throw new EcsParserException(token, new java.lang.StringBuilder("Unexpected token: ").append(token.getName()).ToString());
            }

            dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable ecsVariableAction = decodeDeclareParameterVariable(tokenCursor);
            parameters.add(ecsVariableAction);
         }
         dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[] parameterArray = (dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[])(object[])parameters.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[0]);
         // Steps over the close round bracket that ended the loop; the method body must then open
         // with a block bracket.
         tokenCursor.moveNextIgnoreSpace();

         EcsToken openToken = tokenCursor.get();
         if (!Equals(openToken.getTokenType(), EcsTokenType.OPEN_BLOCK_BRACKET)) {
            throw new EcsParserException(openToken, new java.lang.StringBuilder("Unexpected token: ").append(openToken.getName()).ToString());
         }

         tokenCursor.moveNextIgnoreSpace();
         dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressionsMethod = decodeMultipleExpressions(tokenCursor, false, EcsTokenType.CLOSE_BLOCK_BRACKET);
         // The method is stored under the name token's text; the type token read at the start is
         // not passed to EcsExpDeclareMethod.
         EcsExpDeclareMethod ecsMethodAction = new EcsExpDeclareMethod(variableNameToken.getName(), parameterArray, expressionsMethod);
         return ecsMethodAction;
      }else {
         dramevel.ip.bi.scriptengine.parser.IEcsExpression defineExpression = null;
         // Counts "[]" pairs after the name; "int a[][];" gives 2 and leaves the cursor on the
         // semicolon.
         int dimensionCount = determineArrayDim(tokenCursor);
         token = tokenCursor.get();
         // Only the ASSIGN infix operator starts an initializer, and decodeIdentifierExpression
         // consumes the initializer's terminating semicolon.
         if (Equals(token.getTokenType(), EcsTokenType.INFIX_OPERATOR) && Equals(token.getOperatorType(), EcsOperatorType.ASSIGN)) {
            tokenCursor.moveNextIgnoreSpace();
            EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, EcsTokenType.SEMICOLON, null);
            defineExpression = decodeResult.getExpression();
         }else if (!Equals(token.getTokenType(), EcsTokenType.SEMICOLON)) {
            throw new EcsParserException(token, new java.lang.StringBuilder("Unexpected token: ").append(token.getName()).ToString());
         }else {
            // Without an initializer the semicolon is consumed here, so both branches leave the
            // cursor past it.
            tokenCursor.moveNextIgnoreSpace();
         }

         if (methodNeeded != 0) {
            dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable ecsVariableAction = new EcsExpDeclareVariable(typeNameToken.getTokenType(), variableNameToken.getName(), dimensionCount, defineExpression);
            return ecsVariableAction;
         }else {
            dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable ecsVariableAction = new EcsExpDeclareVariable(typeNameToken.getName(), variableNameToken.getName(), dimensionCount, defineExpression);
            return ecsVariableAction;
         }
      }
   }

   
   /// <summary>
   /// Parses "class Name extends Base { ... }" with the extends part optional. The body is parsed
   /// as an ordinary statement list and then split by getType into method, nested class and
   /// variable declarations, keeping source order within each group; statements of other types are
   /// parsed but not stored. The tokens after CLASS and after EXTENDS are used for their names
   /// without a token type check.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass decodeDeclareClass(EcsTokenCursor tokenCursor){   
      tokenCursor.moveNextIgnoreSpace();

      string declaringTypeName = tokenCursor.get().getName();

      tokenCursor.moveNextIgnoreSpace();
      string inheritanceTypeName = null;
      EcsToken token = tokenCursor.get();
      // Without EXTENDS the inheritance name stays null.
      if (Equals(token.getTokenType(), EcsTokenType.EXTENDS)) {
         token = tokenCursor.moveNextIgnoreSpace();
         inheritanceTypeName = token.getName();
         tokenCursor.moveNextIgnoreSpace();
      }

      token = tokenCursor.get();
      if (!Equals(token.getTokenType(), EcsTokenType.OPEN_BLOCK_BRACKET)) {
         throw new EcsParserException(token, new java.lang.StringBuilder("Unexpected token: ").append(token.getName()).ToString());
      }

      tokenCursor.moveNextIgnoreSpace();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions = decodeMultipleExpressions(tokenCursor, false, EcsTokenType.CLOSE_BLOCK_BRACKET);
      java.util.ArrayList ecsMethodActions = new java.util.ArrayList();
      java.util.ArrayList ecsClassDefActions = new java.util.ArrayList();
      java.util.ArrayList ecsVariableActions = new java.util.ArrayList();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressionArray;
      int length;
      int index;
      for (length = (expressionArray = expressions).Length, index = 0; index < length; ++index) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpression action = expressionArray[index];
         if (Equals(action.getType(), dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.DECLARE_METHOD)) {
            ecsMethodActions.add(action);
         }else if (Equals(action.getType(), dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.DECLARE_CLASS)) {
            ecsClassDefActions.add(action);
         }else if (Equals(action.getType(), dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.DECLARE_VARIABLE)) {
            ecsVariableActions.add(action);
         }
      }
      dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[] ecsMethodActionArray = (dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[])(object[])ecsMethodActions.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[0]);
      dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass[] ecsClassDefActionArray = (dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass[])(object[])ecsClassDefActions.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass[0]);
      dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[] ecsVariableActionArray = (dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[])(object[])ecsVariableActions.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[0]);
      
      EcsExpDeclareClass ecsClassDefAction = new EcsExpDeclareClass(declaringTypeName, inheritanceTypeName, (dramevel.ip.bi.scriptengine.parser.IEcsExpression[])null, (dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[])null, ecsMethodActionArray, ecsVariableActionArray, ecsClassDefActionArray);
      return ecsClassDefAction;
   }

   
   /// <summary>
   /// Parses an expression of operand chains joined by infix operators, ending at closingType or
   /// closingType2. Chains and operators are pushed alternately onto an EcsExpressionCursor, so "a
   /// + b * c;" yields [a] + [b] * [c], and createExpressionTree then orders them by priority. The
   /// closing token is consumed and its type reported in the EcsDecodeReturn, so callers with two
   /// possible terminators know which one ended the expression. The tree is built only when
   /// ec.isValid holds; callers such as decodeParameter treat a null expression as a missing
   /// operand.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static EcsDecodeReturn decodeIdentifierExpression(EcsTokenCursor tokenCursor, EcsTokenType closingType, EcsTokenType closingType2){
      EcsExpressionCursor ec = new EcsExpressionCursor();

      while (true) {
         java.util.ArrayList seq = new java.util.ArrayList();
         decodeOperationSequence(tokenCursor, seq, closingType, closingType2);
         // An empty chain, when the cursor already stood on a terminator or an infix operator,
         // adds nothing to the cursor.
         if (seq.size() > 0) {
            dramevel.ip.bi.scriptengine.parser.IEcsExpOperations seqAction = new EcsExpOperations((dramevel.ip.bi.scriptengine.parser.IEcsExpression[])(object[])seq.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpression[0]));
            ec.addExpression(seqAction);
         }

         EcsToken token = tokenCursor.get();
         if (Equals(token.getTokenType(), closingType)) {
            break;
         }
         if (Equals(token.getTokenType(), closingType2)) {
            break;
         }
         // Between operand chains only an infix operator may stand; anything else, such as two
         // operands in a row, is an error.
         if (token.getTokenType().isTypeOf(EcsTokenType.INFIX_OPERATOR)) {
            ec.addOperator(token.getOperatorType());
         }else {
            throw new EcsParserException(token, new java.lang.StringBuilder("EcsToken not expected: ").append(token.ToString()).ToString());
         }
         tokenCursor.moveNextIgnoreSpace();
      }

      // The terminator's type is recorded before the token is consumed.
      EcsDecodeReturn decodeResult = new EcsDecodeReturn(tokenCursor.get().getTokenType());
      tokenCursor.moveNextIgnoreSpace();
      if (ec.isValid()) {
         decodeResult.setExpression(createExpressionTree(ec, 0));
      }
      return decodeResult;
   }
   
   /// <summary>
   /// One-token lookahead: true when the next non-space token is an identifier. The index is
   /// restored on both paths, so the caller's cursor position is unchanged.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static bool isVariableDeclaration(EcsTokenCursor tokenCursor){
      tokenCursor.rememberIndex();

      tokenCursor.moveNextIgnoreSpace();

      if (tokenCursor.isValid()) {
         EcsToken token = tokenCursor.get();
         if (token.getTokenType().isTypeOf(EcsTokenType.IDENTIFIER)) {
            tokenCursor.restoreIndex();
            return true;
         }
      }

      tokenCursor.restoreIndex();
      return false;
   }
   
   /// <summary>
   /// Parses one method parameter: built-in type token, VARIABLE_NAME, optional "[]" pairs and an
   /// optional COLON separator. The type is stored as its token type and no default value is read.
   /// The cursor ends on the next parameter's type or the close round bracket.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable decodeDeclareParameterVariable(EcsTokenCursor tokenCursor){   
      EcsTokenType typeName = tokenCursor.get().getTokenType();
      EcsToken variableNameToken = tokenCursor.moveNextIgnoreSpace();

      if (!variableNameToken.getTokenType().isTypeOf(EcsTokenType.VARIABLE_NAME)) {
         throw new EcsParserException(variableNameToken, new java.lang.StringBuilder("Invalid variable name: ").append(variableNameToken.getName()).ToString());
      }

      tokenCursor.moveNextIgnoreSpace();

      int dimensionCount = determineArrayDim(tokenCursor);
      EcsToken colonToken = tokenCursor.get();
      // The separator is optional, so the caller's loop accepts the next type token either way.
      if (Equals(colonToken.getTokenType(), EcsTokenType.COLON)) {
         tokenCursor.moveNextIgnoreSpace();
      }

      dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable ecsVariableAction = new EcsExpDeclareVariable(typeName, variableNameToken.getName(), dimensionCount, (dramevel.ip.bi.scriptengine.parser.IEcsExpression)null);
      return ecsVariableAction;
   }
   
   /// <summary>
   /// Counts consecutive "[" "]" pairs starting at the current token and leaves the cursor on the
   /// first token after them; a "[" not directly followed by "]", as in "[3]", throws. Returns 0
   /// when the current token is not "[".
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static int determineArrayDim(EcsTokenCursor tokenCursor){  
      EcsToken token;
      int dimensionCount = 0;
      for (token = tokenCursor.get(); Equals(token.getTokenType(), EcsTokenType.OPEN_SQUARE_BRACKET); token = tokenCursor.moveNextIgnoreSpace()) {
         token = tokenCursor.moveNextIgnoreSpace();
         if (!Equals(token.getTokenType(), EcsTokenType.CLOSE_SQUARE_BRACKET)) {
            throw new EcsParserException(token, new java.lang.StringBuilder("Unexpected token: ").append(token.getName()).ToString());
         }
         dimensionCount++;
      }

      return dimensionCount;
   }
    
   /// <summary>
   /// Recursively appends to sequence the expressions of one operand chain, such as "obj.list[i]"
   /// or "f(x).y++", stopping without consuming at closingType, closingType2 or an infix operator.
   /// Each call handles one link: an optional prefix operator, then either "new Type(...)" or "new
   /// Type[n]", or a member or constant followed by an optional postfix operator and then ".", an
   /// argument list, an index or the chain's end. Prefix and postfix operators are appended after
   /// the elements this call added and before those of the next link.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void decodeOperationSequence(EcsTokenCursor tokenCursor,java.util.List sequence,EcsTokenType closingType, EcsTokenType closingType2){
   EcsToken token = tokenCursor.get();
      EcsTokenType type = token.getTokenType();
      // Base case of the recursion: the chain ends at a terminator or an infix operator, which the
      // caller handles.
      if (Equals(type, closingType) || Equals(type, closingType2) || Equals(type, EcsTokenType.INFIX_OPERATOR)) {
         return;
      }

      dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorSingle operatorAction1 = null;
      dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorSingle operatorAction2 = null;

      if (token.getTokenType().isTypeOf(EcsTokenType.SINGLE_OPERATOR)) {
         // Position 0 marks a prefix operator; position 1 below marks a postfix one.
         operatorAction1 = EcsExpCallOperatorSingle.create(token, 0);
         token = tokenCursor.moveNextIgnoreSpace();
      }

      // Compares the type read at the top of the method, before any prefix operator was skipped.
      if (Equals(type, EcsTokenType.NEW)) {
         string declaringTypeName = tokenCursor.moveNextIgnoreSpace().getName();
         tokenCursor.moveNextIgnoreSpace();
         // "new Type(args)" calls a constructor; otherwise only "new Type[size]" is accepted, with
         // a single size expression.
         if (Equals(tokenCursor.get().getTokenType(), EcsTokenType.OPEN_ROUND_BRACKET)) {
            dramevel.ip.bi.scriptengine.parser.IEcsExpression[] parameters = decodeParameter(tokenCursor);
            dramevel.ip.bi.scriptengine.parser.IEcsExpNew ecsNewAction = EcsExpNew.create(declaringTypeName, parameters);
            sequence.add(ecsNewAction);
         }else {
            if (!Equals(tokenCursor.get().getTokenType(), EcsTokenType.OPEN_SQUARE_BRACKET)) {
               throw new EcsParserException(token, new java.lang.StringBuilder("EcsToken not expected: ").append(token.ToString()).ToString());
            }
            dramevel.ip.bi.scriptengine.parser.IEcsExpression arrayParameter = decodeArrayParameter(tokenCursor);
            dramevel.ip.bi.scriptengine.parser.IEcsExpNew ecsNewAction = EcsExpNew.createArrayAllocation(declaringTypeName, new dramevel.ip.bi.scriptengine.parser.IEcsExpression[]{arrayParameter});
            sequence.add(ecsNewAction);
         }
      }else {
         EcsToken memberToken = token;
         token = tokenCursor.moveNextIgnoreSpace();
         type = token.getTokenType();
         if (type.isTypeOf(EcsTokenType.SINGLE_OPERATOR)) {
            operatorAction2 = EcsExpCallOperatorSingle.create(token, 1);
            token = tokenCursor.moveNextIgnoreSpace();
            type = token.getTokenType();
         }

         // The member is the last link of the chain: a CONSTANT token becomes a constant read, any
         // other token a member read, and the terminator is left for the caller.
         if (Equals(type, closingType) || Equals(type, closingType2)) {
            object member;
            if (memberToken.getTokenType().isTypeOf(EcsTokenType.CONSTANT)) {
               member = EcsExpGetConstant.create(memberToken);
            }else {
               member = EcsExpGetMember.create(memberToken);
            }
            sequence.add(member);
         }else if (type.isTypeOf(EcsTokenType.INFIX_OPERATOR)) {
            object member;
            if (memberToken.getTokenType().isTypeOf(EcsTokenType.CONSTANT)) {
               member = EcsExpGetConstant.create(memberToken);
            }else {
               member = EcsExpGetMember.create(memberToken);
            }
            sequence.add(member);
         }else {
            dramevel.ip.bi.scriptengine.parser.IEcsExpGetMember varAction;
            // For "a." a is read and the dot skipped, so the next recursive call parses the
            // following member.
            if (Equals(type, EcsTokenType.DOT)) {
               varAction = EcsExpGetMember.create(memberToken);
               sequence.add(varAction);
               tokenCursor.moveNextIgnoreSpace();
            }else if (Equals(type, EcsTokenType.OPEN_ROUND_BRACKET)) {
               // decodeParameter consumes the arguments and the close round bracket; a dot after
               // the call is skipped so calls chain, as in "f(x).g()".
               dramevel.ip.bi.scriptengine.parser.IEcsExpression[] parameters = decodeParameter(tokenCursor);
               dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod ecsCallAction = EcsExpCallMethod.create(memberToken, parameters);
               sequence.add(ecsCallAction);
               memberToken = tokenCursor.get();
               if (Equals(memberToken.getTokenType(), EcsTokenType.DOT)) {
                  tokenCursor.moveNextIgnoreSpace();
               }
            }else {
               if (!Equals(type, EcsTokenType.OPEN_SQUARE_BRACKET)) {
                  throw new EcsParserException(token, new java.lang.StringBuilder("EcsToken not expected: ").append(token.ToString()).ToString());
               }
               // For "a[i]" a is read and then the index access added; decodeArrayParameter has
               // already consumed the close square bracket.
               varAction = EcsExpGetMember.create(memberToken);
               sequence.add(varAction);
               dramevel.ip.bi.scriptengine.parser.IEcsExpression arrayParameter = decodeArrayParameter(tokenCursor);
               EcsExpAccessArray ecsArrayAction = new EcsExpAccessArray(arrayParameter);
               sequence.add(ecsArrayAction);
            }
         }
      }

      if (operatorAction1 != null) {
         sequence.add(operatorAction1);
      }

      if (operatorAction2 != null) {
         sequence.add(operatorAction2);
      }

      // Parses the next link of the chain; it returns at once when the cursor already stands on a
      // terminator or an infix operator.
      decodeOperationSequence(tokenCursor, sequence, closingType, closingType2);

      token = tokenCursor.get();
      type = token.getTokenType();
      // After the whole chain the cursor must be on a terminator or an infix operator.
      if (!Equals(type, closingType) && !Equals(type, closingType2) && !Equals(type, EcsTokenType.INFIX_OPERATOR)) {
         throw new EcsParserException(token, new java.lang.StringBuilder("Current token is not the expected closing token: ").append(token.ToString()).append(" != ").append(closingType.ToString()).ToString());
      }
   }

   
   /// <summary>
   /// Builds the tree by precedence climbing. It takes the operand chain at the cursor, then
   /// absorbs each operator whose priority is above minPriority, building its right side
   /// recursively with that priority as the new minimum and appending it as an
   /// EcsExpCallOperatorInfix after the left elements. If "*" outranks "+", "a + b * c" becomes [a,
   /// +([b, *([c])])]. Equal priorities stop the inner call, so "a - b - c" becomes [a, -([b]),
   /// -([c])], evaluated left to right. The top call passes 0, so an operator needs a priority
   /// above 0 to be absorbed there.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression createExpressionTree(EcsExpressionCursor expressionCursor,int minPriority){   
      java.util.ArrayList actionArray = new java.util.ArrayList();
      dramevel.ip.bi.scriptengine.parser.IEcsExpOperations pack = (dramevel.ip.bi.scriptengine.parser.IEcsExpOperations)expressionCursor.getExpression();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression[] sequence = pack.getExpressionSequence();
      dramevel.ip.bi.scriptengine.parser.IEcsExpression[] sequenceArray;
      int length;
      int index;
      for (length = (sequenceArray = sequence).Length, index = 0; index < length; ++index) {
         dramevel.ip.bi.scriptengine.parser.IEcsExpression action = sequenceArray[index];
         actionArray.add(action);
      }

      // Removing the operand moves the cursor onto the following operator, if any.
      expressionCursor.removeCurrent();

      while (expressionCursor.isValid()) {
         EcsOperatorType opType = expressionCursor.getOperator();
         int priority = opType.getPriority();
         // An operator of equal or lower priority belongs to an enclosing call, so it stays on the
         // cursor.
         if (priority <= minPriority) {
            break;
         }
         expressionCursor.removeCurrent();
         dramevel.ip.bi.scriptengine.parser.IEcsExpression rightAction = createExpressionTree(expressionCursor, priority);
         dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorInfix ecsOperatorAction = EcsExpCallOperatorInfix.create(opType, rightAction);
         actionArray.add(ecsOperatorAction);
      }

      EcsExpOperations ack = new EcsExpOperations((dramevel.ip.bi.scriptengine.parser.IEcsExpression[])(object[])actionArray.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpression[0]));
      return ack;
   }

   
   /// <summary>
   /// Called with the cursor on the open round bracket. "()" yields an empty array; otherwise
   /// arguments are read until one ends at the close round bracket, each ending at that bracket or
   /// at a COLON token, which separates arguments. An argument that decodes to no expression throws
   /// "Parameter expected". The closing bracket is consumed.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression[] decodeParameter(EcsTokenCursor tokenCursor){   
      EcsToken token = tokenCursor.moveNextIgnoreSpace();
      if (token != null && Equals(token.getTokenType(), EcsTokenType.CLOSE_ROUND_BRACKET)) {
         tokenCursor.moveNextIgnoreSpace();
         return new dramevel.ip.bi.scriptengine.parser.IEcsExpression[0];
      }else {
         java.util.ArrayList actions = new java.util.ArrayList();

         while (tokenCursor.isValid()) {
            token = tokenCursor.get();
            EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, EcsTokenType.CLOSE_ROUND_BRACKET, EcsTokenType.COLON);
            dramevel.ip.bi.scriptengine.parser.IEcsExpression action = decodeResult.getExpression();
            if (action != null) {
               actions.add(action);
            }else {
               throw new EcsParserException(token, "Parameter expected");
            }

            // A COLON ending means another argument follows; the close round bracket ends the
            // list.
            if (Equals(decodeResult.getClosingTokenType(), EcsTokenType.CLOSE_ROUND_BRACKET)) break;
         }

         dramevel.ip.bi.scriptengine.parser.IEcsExpression[] args = (dramevel.ip.bi.scriptengine.parser.IEcsExpression[])(object[])actions.toArray(new dramevel.ip.bi.scriptengine.parser.IEcsExpression[0]);
         return args;
      }
   }

   
   /// <summary>
   /// Called with the cursor on the open square bracket; reads exactly one index expression up to
   /// the close square bracket, which is consumed, and throws when no expression comes back, as for
   /// "[]".
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression decodeArrayParameter(EcsTokenCursor tokenCursor){   
      EcsToken token = tokenCursor.moveNextIgnoreSpace();
      if (!tokenCursor.isValid()) {
         throw new EcsParserException(token, "Parameter expected");
      }

      token = tokenCursor.get();
      EcsDecodeReturn decodeResult = decodeIdentifierExpression(tokenCursor, EcsTokenType.CLOSE_SQUARE_BRACKET, null);
      dramevel.ip.bi.scriptengine.parser.IEcsExpression action = decodeResult.getExpression();
      if (action == null) {
         throw new EcsParserException(token, "Parameter expected");
      }else {
         
         return action;
      }
   }
   
   /// <summary>
   /// A loop or branch body is either a block in curly brackets or one statement ended by a
   /// semicolon.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static dramevel.ip.bi.scriptengine.parser.IEcsExpression decodeFollowingExpression(EcsTokenCursor tokenCursor){   
     EcsToken token = tokenCursor.get();
      return Equals(token.getTokenType(), EcsTokenType.OPEN_BLOCK_BRACKET) ? decodeBlockExpression(tokenCursor) : decodeSingleExpression(tokenCursor, EcsTokenType.SEMICOLON);
   }

   /// <summary>
   /// Private constructor: the class is used only through its static methods.
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private EcsExpressionAssembler(){
   }
}
}
