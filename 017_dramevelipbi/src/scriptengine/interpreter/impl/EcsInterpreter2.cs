/*
 * Runs a parsed script by walking its expression tree. Construction registers the script classes,
 * links each to a script or native superclass, and indexes static methods by name, then creates an
 * empty main-block context that static code and every method context use as parent. Expressions
 * are evaluated through a temporary register: each step of an operation sequence reads the
 * register's current value as its target or left operand and overwrites it with its result. Method
 * calls go to script instance methods, static script methods or reflected native methods. Static
 * code can run in one pass or one top-level statement per call.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.scriptengine.interpreter;
using dramevel.ip.bi.scriptengine.parser;
namespace dramevel.ip.bi.scriptengine.interpreter.impl
{

/// <summary>
/// Instances are only obtained through create, because the constructor is private and does the
/// class and method validation.
/// </summary>
public class EcsInterpreter2 : java.lang.Object, dramevel.ip.bi.scriptengine.interpreter.IEcsInterpreter
{
	/// <summary>
	/// Source of the class declarations, static method declarations and static code; static code is
	/// fetched from it again on every run.
	/// </summary>
	private dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareContext m_scriptContext;

	/// <summary>
	/// Holds one EcsClass per declared script class, filled by the constructor; object creation
	/// looks names up here before trying the native factory.
	/// </summary>
	private IEcsScriptClassFactory m_scriptClassFactory;

	/// <summary>
	/// Resolves native class names and creates native instances; it is also checked for clashes
	/// with script class names during construction.
	/// </summary>
	private IEcsNativeClassFactory m_nativeClassFactory;

	/// <summary>
	/// Keyed by method name only, so two static methods with the same name but different parameters
	/// are rejected during construction.
	/// </summary>
	private Dictionary<String, dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod> m_staticMethodMap;

	/// <summary>
	/// Top-level scope for static code and parent of every method call context; clearContext
	/// replaces it, so references obtained earlier from getContext keep the old scope.
	/// </summary>
	private IEcsContext m_context;

	/// <summary>
	/// These five names are compared with Class.getName() of native parameter types, which returns
	/// exactly these names for the primitive types.
	/// </summary>
	private const String FLOAT = "float";

	private const String DOUBLE = "double";

	private const String LONG = "long";

	private const String INT = "int";

	private const String BOOL = "boolean";

	/// <summary>
	/// These five keys name the entries of each state map that stepOverStaticCode pushes on and
	/// pops from the step state.
	/// </summary>
	private const String BLOCK_OBJECT = "blockObject";

	private const String REGISTER = "register";

	private const String CALL_CONTEXT = "callContext";

	private const String EXPRESSIONS = "expressions";

	private const String EXPRESSIONS_INDEX = "expressionsIndex";

	/// <summary>
	/// Builds the argument array for a reflective call, one entry per native parameter type, so
	/// scriptParameterObjects needs at least as many entries as there are types. Nulls and values
	/// already of the right class pass through unchanged. Other values are converted only when the
	/// target is one of the primitives boolean, float, double, int or long. Any other mismatch
	/// throws with a 1-based position: a mismatch at the second parameter reports "position: 2".
	/// </summary>
	public static Object[] createParameterObject(String methodName, Object[] scriptParameterObjects, java.lang.Class[] nativeParameterTypes)
	{
		object[] result = new Object[nativeParameterTypes.Length];
		for (int i = 0; i < nativeParameterTypes.Length; i++)
		{
			java.lang.Class pT = nativeParameterTypes[i];
			Object pO = scriptParameterObjects[i];
			// Class.isInstance always returns false for primitive Class objects, so a non-null
			// argument for a primitive parameter always reaches one of the conversion branches
			// below.
			if (pO == null || pT.isInstance(pO))
			{
				result[i] = pO;
			}
			else if ((object)pT == (object)java.lang.Boolean.TYPE)
			{
				result[i] = EcsObjectConversion.convertScriptObjectToBooleanObject(pO, methodName + ": Cannot convert to Boolean at parameter position: " + (i + 1));
			}
			else if ((object)pT == (object)java.lang.Float.TYPE)
			{
				result[i] = EcsObjectConversion.convertScriptObjectToFloatObject(pO, methodName + ": Cannot convert to Float at parameter position: " + (i + 1));
			}
			else if ((object)pT == (object)java.lang.Double.TYPE)
			{
				result[i] = EcsObjectConversion.convertScriptObjectToDoubleObject(pO, methodName + ": Cannot convert to Double at parameter position: " + (i + 1));
			}
			else if ((object)pT == (object)java.lang.Integer.TYPE)
			{
				result[i] = EcsObjectConversion.convertScriptObjectToIntegerObject(pO, methodName + ": Cannot convert to Integer at parameter position: " + (i + 1));
			}
			else if ((object)pT == (object)java.lang.Long.TYPE)
			{
				result[i] = EcsObjectConversion.convertScriptObjectToLongObject(pO, methodName + ": Cannot convert to Long at parameter position: " + (i + 1));
			} 
			else
			{
				throw new java.lang.RuntimeException(methodName + ": Parameters do not match at position: " + (i + 1));
			}
		}
		return result;
	}

	// IECSInterpreter methods
	public virtual void setObjectFactory(IEcsNativeClassFactory objectFactory)
	{
		// The constructor calls this before registering classes, because the duplicate check there
		// needs the native factory.
		m_nativeClassFactory = objectFactory;
	}

	public virtual void clearContext()
	{
		// The new main block has no parent, so every variable declared by earlier static code is
		// dropped.
		m_context = new EcsContext("mainblock", null);
	}

	// private additional methods
	private EcsInterpreter2(IEcsNativeClassFactory objectFactory, dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareContext scriptContext)
	{
		// The native factory must be set before the class loop, which rejects script classes whose
		// names a native class already uses.
		setObjectFactory(objectFactory);
		m_scriptContext = scriptContext;
		m_scriptClassFactory = new ScriptClassFactory();
		dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass[] classes = scriptContext.getClassDeclarations();
		// The first pass only registers classes, so in the second pass a superclass can be found
		// even when it is declared after its subclass.
		foreach(dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass expClass in classes)
		{
			String className = expClass.getName();
			//check for duplicated class
			if (m_scriptClassFactory.exists(className))
			{
				throw new java.lang.RuntimeException("Class already exists: " + className);
			}
			else if (m_nativeClassFactory.getNativeClass(className) != null)
			{
				throw new java.lang.RuntimeException("Native class already exists: " + className);
			}
			EcsClass sC = new EcsClass(expClass);
			m_scriptClassFactory.put(sC);
		}
		//synchronize inheritance
		foreach(dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareClass expClass in classes)
		{
			// The second pass links superclasses, trying script classes first and native classes
			// second; an extends name found in neither throws.
			String className = expClass.getName();
			String superclassName = expClass.getExtendsClassName();
			if (superclassName != null)
			{
				EcsClass scriptClass = (EcsClass)m_scriptClassFactory.getScriptClass(className);
				IEcsClass scriptSuperClass = m_scriptClassFactory.getScriptClass(superclassName);
				if (scriptClass != null)
				{
					if (scriptSuperClass != null)
					{
						scriptClass.setSuperclass(scriptSuperClass);
					}
					else
					{
						java.lang.Class type = m_nativeClassFactory.getNativeClass(superclassName);
						if (type != null)
						{
							scriptClass.setSuperclass(type);
						}
						else
						{
							throw new java.lang.RuntimeException("Superclass " + superclassName + " for " + className + " not found");
						}
					}
				}
			}
		}
		//load and check static methods
		m_staticMethodMap = new Dictionary<String, dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod>();
		// Static methods are copied into the name map; a repeated name throws before any code
		// runs.
		dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod[] parsedMethods = scriptContext.getStaticMethodDeclarations();
		foreach(dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod method in parsedMethods)
		{
			String name = method.getName();
			if (m_staticMethodMap.ContainsKey(name))
			{
				throw new java.lang.RuntimeException("static method already exists: " + name);
			}
			m_staticMethodMap.Add(name, method);
		}
		//create mainblock
		clearContext();
	}

	/// <summary>
	/// Dispatches one expression; a null expression, such as an absent for-initializer or
	/// else-branch, does nothing. The register belongs to the caller and carries values between
	/// steps of an operation sequence. requestType is passed down so that operator sequences
	/// evaluated as conditions can short-circuit.
	/// </summary>
	private void runExpression(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpression exp, EcsRequestType requestType, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		if (exp == null)
		{
			return;
		}
		if (exp.getType() == IEcsExpression.Type.BLOCK)
		{
			dramevel.ip.bi.scriptengine.parser.IEcsExpBlock blockExp = (dramevel.ip.bi.scriptengine.parser.IEcsExpBlock)exp;
			dramevel.ip.bi.scriptengine.parser.IEcsExpression[] exps = blockExp.getBlockExpressions();
			// A block gets a child scope whose parent is the current context, so variables
			// declared inside it are not visible after the block ends.
			EcsContext innerContext = new EcsContext("innerblock", context);
			runExpressions(innerContext, exps, callContext);
		}
		else if (exp.getType() == IEcsExpression.Type.IF)
		{
			//need value of register
			register.initializeWithValue(context);
			// Starting from the context lets a bare name in the condition resolve as a variable of
			// the current scope.
			doOperationCondition(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpIf) exp, callContext, register);
		}
		else if (exp.getType() == IEcsExpression.Type.DECLARE_VARIABLE)
		{
			//need value of register
			register.initializeWithValue(context);
			doOperationVarDeclaration(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable) exp, callContext, register);
		}
		else if (exp.getType() == IEcsExpression.Type.OPERATIONS)
		{
			// The register starts at the context, and each operation reads the register and
			// replaces it. For a sequence that gets a, gets member b, then calls c, the register
			// holds the context, then a, then a.b, and the call receives a.b as its target.
			dramevel.ip.bi.scriptengine.parser.IEcsExpOperations operationsSequence = (dramevel.ip.bi.scriptengine.parser.IEcsExpOperations)exp;
			//use register as found
			register.initializeWithValue(context);
			dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expList = operationsSequence.getExpressionSequence();
			foreach(IEcsExpression op in expList)
			{
				if (op.getType() == IEcsExpression.Type.GET_MEMBER)
				{
					doOperationGetMember(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpGetMember)op, requestType, register);
				}
				else if (op.getType().isTypeOf(IEcsExpression.Type.CONSTANT))
				{
					doOperationGetConstant((dramevel.ip.bi.scriptengine.parser.IEcsExpGetConstant)op, register);
				}
				else if (op.getType() == IEcsExpression.Type.NEW)
				{
					doOperationNew(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpNew)op, callContext, register);
				}
				else if (op.getType().isTypeOf(IEcsExpression.Type.OPERATOR))
				{
					//see how an operator is defined: it's unary (single) if it has only one operand!
					dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperator operatorOperation = (dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperator)op;
					// In condition mode the left operand is already in the register, so a TRUE
					// before OR or a FALSE before AND ends the sequence. The test is by identity
					// with the shared TRUE and FALSE instances, and the break skips every
					// remaining operation of the sequence.
					dramevel.ip.bi.scriptengine.parser.EcsOperatorType operator_Renamed = operatorOperation.getOperator();
					//shortcut && /\ ||
					if (requestType == EcsRequestType.RQ_CONDITION)
					{
						Object possResult = register.getValue();
						if (operator_Renamed == dramevel.ip.bi.scriptengine.parser.EcsOperatorType.BOOLEAN_OR)
						{
							if (possResult == EcsAtomicValue.TRUE)
							{
								break;
							}
						}
						else if (operator_Renamed == dramevel.ip.bi.scriptengine.parser.EcsOperatorType.BOOLEAN_AND)
						{
							if (possResult == EcsAtomicValue.FALSE)
							{
								break;
							}
						}
					}
					// Unary operators act on the register value directly; infix operators also
					// evaluate their right-hand expression.
					if (operatorOperation is IEcsExpCallOperatorSingle)
					{
						dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorSingle op_single = (dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorSingle) op;
						register.runOperator(op_single);
					}
					else
					{
						dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorInfix op_infix = (dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorInfix) op;
						doOperationCallOperator(context, op_infix, requestType, callContext, register);
					}
				}
				else if (op.getType() == IEcsExpression.Type.CALL_METHOD)
				{
					doOperationCallMethod(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod)op, callContext, register);
				}
				else if (op.getType() == IEcsExpression.Type.ACCESS_ARRAY)
				{
					doOperationAccessArray(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpAccessArray)op, callContext, register);
				}
				else
				{
					throw new java.lang.RuntimeException("Unsupported operation type: " + op.ToString());
				}
			}
		}
		else if (exp.getType() == IEcsExpression.Type.WHILE)
		{
			// Loops receive no register; each loop method creates its own.
			doOperationWhile(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpWhile)exp, callContext);
		}
		else if (exp.getType() == IEcsExpression.Type.FOR)
		{
			doOperationFor(context, (dramevel.ip.bi.scriptengine.parser.IEcsExpFor)exp, callContext);
		}
		else if (exp.getType() == IEcsExpression.Type.RETURN)
		{
			// A return value is evaluated in the caller's register and stored in the call context.
			// The immediate-return flag is set even for a bare return; runExpressions,
			// runExpressionsKeepValues and both loop methods stop when they see it.
			dramevel.ip.bi.scriptengine.parser.IEcsExpReturn operation = (dramevel.ip.bi.scriptengine.parser.IEcsExpReturn) exp;
			dramevel.ip.bi.scriptengine.parser.IEcsExpression expression = operation.getReturnExpression();
			if (expression != null)
			{
				//use register as found
				runExpression(context, expression, EcsRequestType.RQ_UNDEFINED, callContext, register);
				callContext.setReturnValue(register.getValue());
			}
			callContext.setImmediateReturn();
		}
		else
		{
			throw new java.lang.RuntimeException("Unsupported expression type: " + exp.ToString());
		}
	}

	/// <summary>
	/// Runs a statement list with one register, reset to the context before each statement. The
	/// loop condition is checked before every statement, so a return reached inside a nested block
	/// ends every enclosing list that shares the same call context.
	/// </summary>
	private void runExpressions(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions, EcsCallContext callContext)
	{
		EcsTemporaryRegister register = new EcsTemporaryRegister();
		for (int i = 0; i < expressions.Length && !callContext.isImmediateReturn(); i++)
		{
			register.initializeWithValue(context);
			runExpression(context, expressions[i], EcsRequestType.RQ_UNDEFINED, callContext, register);
		}
	}

	/// <summary>
	/// The condition is evaluated in condition mode so that its AND and OR operators can
	/// short-circuit. A null result throws, and any other value must convert to Boolean. Both
	/// branches run in the current context; a branch that is a block still gets its own inner scope
	/// through runExpression.
	/// </summary>
	private void doOperationCondition(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpIf condition, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionExp = condition.getConditionsOperator();
		runExpression(context, conditionExp, EcsRequestType.RQ_CONDITION, callContext, register);
		Object possResult = register.getValue();
		if (possResult == null)
		{
			throw new java.lang.RuntimeException("Condition is not valid");
		}
		java.lang.Boolean result = EcsObjectConversion.convertScriptObjectToBooleanObject(possResult, "Cannot convert to Boolean");
		//reinit register to check further conditions if not satisfied in this position
		register.initializeWithValue(context);
		if (result.booleanValue())
		{
			dramevel.ip.bi.scriptengine.parser.IEcsExpression exps = condition.getTrueConditionsExpression();
			runExpression(context, exps, EcsRequestType.RQ_UNDEFINED, callContext, register);
		}
		else if (condition.getFalseConditionsExpression() != null) //support else! may be dangling or assigned to innermost IF
		{
			dramevel.ip.bi.scriptengine.parser.IEcsExpression exps = condition.getFalseConditionsExpression();
			runExpression(context, exps, EcsRequestType.RQ_UNDEFINED, callContext, register);
		}
	}

	/// <summary>
	/// The variable is registered before its initializer runs, so the initializer already sees the
	/// name. The result is then stored into the variable that the context returns for that name.
	/// </summary>
	private void doOperationVarDeclaration(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable variable, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		EcsVariable var_Renamed = new EcsVariable(variable, m_nativeClassFactory, m_scriptClassFactory);
		context.setMemberVariable(var_Renamed);
		dramevel.ip.bi.scriptengine.parser.IEcsExpression init = variable.getInitialization();
		if (init != null)
		{
			runExpression(context, init, EcsRequestType.RQ_UNDEFINED, callContext, register);
			context.getMemberVariable(var_Renamed.getName()).setValue(register.getValue());
		}
	}

	/// <summary>
	/// How a name is resolved depends on what the register holds. A script object yields the value
	/// of its member variable. A context leaves the register holding that context and the name. A
	/// Java array only supports "length". Any other object is read through reflection.
	/// </summary>
	private void doOperationGetMember(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpGetMember exp, EcsRequestType requestType, EcsTemporaryRegister register)
	{
		//get class
		if (requestType == EcsRequestType.RQ_CLASS)
		{
			java.lang.Class clazz = m_nativeClassFactory.getNativeClass(exp.getName());
			register.initializeWithValue(clazz);
		}
		else
		{
			Object currValue = register.getValue();
			if (currValue is IEcsObject)
			{
				IEcsObject target = (IEcsObject) currValue;
				IEcsVariable scriptMember = target.getMemberVariable(exp.getName());
				register.initializeWithValue(scriptMember.getValue());
			}
			else if (currValue is IEcsContext)
			{
				IEcsContext target = (IEcsContext) currValue;
				register.initializeWithContextMember(target, exp.getName());
			}
			else if (currValue is object[])
			{
				object[] arrayValue = (object[]) currValue;
				if (exp.getName() == "length")
				{
					// Example: for a three-element array, "length" puts an int value of 3 into the
					// register.
					register.initializeWithValue(EcsAtomicValue.createInt(arrayValue.Length));
				}
				else
				{
					throw new java.lang.RuntimeException("Array Access not supported");
				}
			}
			else
			{
				//native java...
				java.lang.reflect.Field field;
				try
				{
					// getDeclaredField searches only the runtime class itself, not its
					// superclasses, so an inherited field ends in the "does not exist" error.
					field = java.lang.Object.instancehelper_getClass(currValue).getDeclaredField(exp.getName());
				}
				catch (java.lang.SecurityException)
				{
					throw new java.lang.RuntimeException("Member '" + exp.getName() + "' cannot be accessed");
				}
				catch (java.lang.NoSuchFieldException)
				{
					throw new java.lang.RuntimeException("Member '" + exp.getName() + "' does not exist");
				}
				object result;
				try
				{
					// A field that is not accessible from here makes field.get throw
					// IllegalAccessException, which is reported as "cannot be accessed".
					result = field.get(currValue);
				}
				catch (java.lang.IllegalArgumentException)
				{
					throw new java.lang.RuntimeException("Member '" + exp.getName() + "' cannot be accessed");
				}
				catch (java.lang.IllegalAccessException)
				{
					throw new java.lang.RuntimeException("Member '" + exp.getName() + "' cannot be accessed");
				}
				register.initializeWithValue(result);
			}
		}
	}

	/// <summary>
	/// Literal text comes from the expression's name and is turned into a value by the matching
	/// EcsAtomicValue factory; strings are copied into the register.
	/// </summary>
	private void doOperationGetConstant(dramevel.ip.bi.scriptengine.parser.IEcsExpGetConstant exp, EcsTemporaryRegister register)
	{
		//literals are all final
		if (exp.getType() == IEcsExpression.Type.INTEGER)
		{
			register.initializeWithValue(EcsAtomicValue.createInt(exp.getName()));
		}
		else if (exp.getType() == IEcsExpression.Type.LONG)
		{
			register.initializeWithValue(EcsAtomicValue.createLong(exp.getName()));
		}
		else if (exp.getType() == IEcsExpression.Type.FLOAT)
		{
			register.initializeWithValue(EcsAtomicValue.createFloat(exp.getName()));
		}
		else if (exp.getType() == IEcsExpression.Type.DOUBLE)
		{
			register.initializeWithValue(EcsAtomicValue.createDouble(exp.getName()));
		}
		else if (exp.getType() == IEcsExpression.Type.STRING)
		{
			register.initializeWithValue(String.Copy(exp.getName()));
		}
		else if (exp.getType() == IEcsExpression.Type.TRUE)
		{
			register.initializeWithValue(EcsAtomicValue.TRUE);
		}
		else if (exp.getType() == IEcsExpression.Type.FALSE)
		{
			register.initializeWithValue(EcsAtomicValue.FALSE);
		}
		else
		{
			throw new java.lang.RuntimeException("Unknown constant: " + exp.getType().ToString());
		}
	}

	/// <summary>
	/// Arguments are evaluated before the allocation. For an array each argument is one dimension:
	/// two arguments of 2 and 3 give dimensions {2, 3}, and a non-integer throws. Otherwise a
	/// script class of that name is preferred to a native class.
	/// </summary>
	private void doOperationNew(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpNew exp, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		Object[] parameterObjects = runExpressionsKeepValues(context, exp.getParameters(), callContext);
		if (exp.isArrayAllocation())
		{
			int[] dimensions = new int[parameterObjects.Length];
			for (int i = 0; i < parameterObjects.Length; i++)
			{
				Object o = parameterObjects[i];
				dimensions[i] = EcsObjectConversion.convertScriptObjectToInteger(o, "Use only integer for array-initialization");
			}
			EcsArray array = new EcsArray(dimensions, false);
			register.initializeWithValue(array);
		}
		else
		{
			String name = exp.getName();
			IEcsClass scriptClass = m_scriptClassFactory.getScriptClass(name);
			if (scriptClass != null)
			{
				IEcsObject instance = createScriptObject(scriptClass, parameterObjects);
				register.initializeWithValue(instance);
			}
			else
			{
				java.lang.Class clazz = m_nativeClassFactory.getNativeClass(name);
				object instance = m_nativeClassFactory.createInstance(clazz, parameterObjects);
				register.initializeWithValue(instance);
			}
		}
	}

	/// <summary>
	/// Applies an infix operator to the value in the register. INSTANCE_OF always yields TRUE and
	/// never evaluates its right side. All other operators first evaluate the right operand into a
	/// separate register, so the left value held in the main register stays untouched.
	/// </summary>
	private void doOperationCallOperator(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorInfix exp, EcsRequestType requestType, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		dramevel.ip.bi.scriptengine.parser.EcsOperatorType operator_Renamed = exp.getOperator();
		if (operator_Renamed == dramevel.ip.bi.scriptengine.parser.EcsOperatorType.INSTANCE_OF)
		{
			register.initializeWithValue(EcsAtomicValue.TRUE);
		}
		else
		{
			dramevel.ip.bi.scriptengine.parser.IEcsExpression expRight = exp.getParameter();
			EcsTemporaryRegister registerRight = new EcsTemporaryRegister(); //be careful
			runExpression(context, expRight, EcsRequestType.RQ_UNDEFINED, callContext, registerRight);
			Object valueRight = registerRight.getValue();
			//extra for assign!
			if (operator_Renamed == dramevel.ip.bi.scriptengine.parser.EcsOperatorType.ASSIGN)
			{
				// Assignment hands the right value to the register, which performs the store
				// itself.
				register.assign(valueRight);
			}
			else
			{
				Object valueLeft = register.getValue();
				Object newValue;
				//old objects must not be changed otherwise deep-copy of initializer causes conflicts
				//forward computation to value-objects! EcsAtomicValue or EcsVariable combined with an atomic!
				if (valueLeft is EcsVariable)
				{
					IEcsVariable varLeft = (IEcsVariable) valueLeft;
					if (expRight != null) //2 operants
					{
						newValue = varLeft.runOperator(operator_Renamed, valueRight); //may be EcsVariable or the contained EcsAtomicValue
					}
					else //must be extended with a custom, singe param function...
					{
						varLeft.runOperator(operator_Renamed);
						newValue = varLeft;
					}
				}
				else if (valueLeft is IEcsAtomicValue) //AtomicValue
				{
					IEcsAtomicValue valAtomicLeft = (IEcsAtomicValue) valueLeft;
					if (expRight != null) //2 operants
					{
						newValue = valAtomicLeft.runOperator(operator_Renamed, valueRight);
					}
					else //must be extended with a custom, singe param function...
					{
						throw new java.lang.UnsupportedOperationException(exp.getOperator().ToString());
					}
				}
				else //direct values | normal Objects
				{
					// Plain objects on the left are combined with the right value through
					// EcsOperations; a unary use of an operator here throws.
					if (expRight != null)
					{
						newValue = EcsOperations.runOperator(valueLeft, operator_Renamed, valueRight);
					}
					else
					{
						throw new java.lang.UnsupportedOperationException(exp.getOperator().ToString());
					}
				}
				register.initializeWithValue(newValue);
			}
		}
	}

	/// <summary>
	/// Arguments are evaluated first, and then the register value becomes the call target. A
	/// context means a bare call. Inside a script object's method it becomes a call on that object;
	/// otherwise it becomes a static script method. Anything that is neither a script object nor a
	/// context is called through reflection.
	/// </summary>
	private void doOperationCallMethod(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpCallMethod op, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		Object[] parameterObjects = runExpressionsKeepValues(context, op.getParameters(), callContext);
		String name = op.getName();
		Object value = register.getValue();
		Object result;
		if (value is IEcsObject)
		{
			result = runScriptMethod((IEcsObject) value, name, parameterObjects);
		}
		else if (value is IEcsContext) //call static method
		{
			IEcsContext innerContext = (IEcsContext) value;
			IEcsObject thisObject = innerContext.getThisObject(); //context of callers status
			if (thisObject != null)
			{
				result = runScriptMethod(thisObject, name, parameterObjects);
			}
			else
			{
				result = runStaticScriptMethod(name, parameterObjects);
			}
		}
		else
		{
			result = runNativeMethod(value, name, parameterObjects);
		}
		register.initializeWithValue(result);
	}

	/// <summary>
	/// The index is evaluated in its own register, so the array value in the main register
	/// survives. It must convert to a non-negative integer. Script arrays bind the register to the
	/// element, while Java arrays are bounds-checked and read directly.
	/// </summary>
	private void doOperationAccessArray(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpAccessArray exp, EcsCallContext callContext, EcsTemporaryRegister register)
	{
		EcsTemporaryRegister parameterRegister = new EcsTemporaryRegister();
		runExpression(context, exp.getParameter(), EcsRequestType.RQ_UNDEFINED, callContext, parameterRegister);
		Object parameterValue = parameterRegister.getValue();
		int index = EcsObjectConversion.convertScriptObjectToInteger(parameterValue, "Index is not Integer");
		if (index < 0)
		{
			throw new java.lang.RuntimeException("Index is < 0: " + index);
		}
		Object arrayResult = register.getValue();
		if (arrayResult is IEcsArray)
		{
			IEcsArray arrayVariable = (IEcsArray) arrayResult;
			register.initializeWithArrayMember(arrayVariable, index);
		}
		else if (arrayResult is IEcsVariable)
		{
			throw new java.lang.RuntimeException("Array Access is not supported for class-generated objects");
		}
		else if (arrayResult is object[])
		{
			object[] array = (object[]) arrayResult;
			// Example: an array of length 3 with index 3 fails here, because 3 <= 3.
			if (array.Length <= index)
			{
				throw new java.lang.RuntimeException("Index is out of range: " + array.Length + " <= " + index);
			}
			object resultObject = array[index];
			register.initializeWithValue(resultObject);
		}
		else
		{
			throw new java.lang.RuntimeException("Object is not an array");
		}
	}

	/// <summary>
	/// Runs static code one top-level statement per call; pass null first, then the returned state,
	/// until null comes back. Each statement runs to completion, including any method calls it
	/// makes. With three statements the first call runs index 0 and pushes the state with index 1.
	/// The third call runs index 2 and pushes nothing, so null is returned.
	/// </summary>
	public virtual IEcsStepState stepOverStaticCode(IEcsStepState stepState)
	{
		IEcsStepState result = stepState;
		if (result == null)
		{
			dramevel.ip.bi.scriptengine.parser.IEcsExpression[] exps = m_scriptContext.getStaticCode();
			//run...
			if (exps == null)
			{
				return null;
			}
			EcsCallContext callContext = new EcsCallContext(false);
			result = new EcsStepState();
			//1st run, create whole stack including first one...
			java.util.HashMap innerState = new java.util.HashMap();
			result.push(innerState);
			EcsTemporaryRegister register = new EcsTemporaryRegister();
			innerState.put(EXPRESSIONS_INDEX, new java.lang.Integer(0));
			innerState.put(EXPRESSIONS, exps);
			innerState.put(CALL_CONTEXT, callContext);
			innerState.put(REGISTER, register);
			// Statements run directly in the main context, so their variables remain visible after
			// stepping ends.
			innerState.put(BLOCK_OBJECT, m_context);
		}
		//use same code for initial and all other steps...
		java.util.HashMap loadState = result.pop();
		int index = ((java.lang.Integer)loadState.get(EXPRESSIONS_INDEX)).intValue();
		dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions = (dramevel.ip.bi.scriptengine.parser.IEcsExpression[]) loadState.get(EXPRESSIONS);
		EcsCallContext callContext2 = (EcsCallContext) loadState.get(CALL_CONTEXT);
		EcsTemporaryRegister register2 = (EcsTemporaryRegister) loadState.get(REGISTER);
		IEcsContext context2 = (IEcsContext) loadState.get(BLOCK_OBJECT);
		//compute a single statement (expression) assuming that nested ones will be computed in own callbacks because single statement may contain method calls...
		if (index < expressions.Length)
		{
			//create fresh register? no must be the same one because it may have been used in one level above at (first time index = 0)
			register2.initializeWithValue(context2);
			dramevel.ip.bi.scriptengine.parser.IEcsExpression exp = expressions[index++]; //increment for next)
			//runs only one step of operation here...no recursion into other operation methods...
			runExpression(context2, exp, EcsRequestType.RQ_UNDEFINED, callContext2, register2);
			//keep it always if not completed
			if (callContext2.isImmediateReturn() == false && index < expressions.Length)
			{
				//stores current, incremented index + the stuff on the registry...
				loadState.put(EXPRESSIONS_INDEX, new java.lang.Integer(index));
				result.push(loadState); //important
			}
		}
		if (result.empty())
		{
			return null;
		}
		return result;
	}

	/// <summary>
	/// Runs all static code in the main context without resetting it first, so calling it twice
	/// sees variables left by the first run.
	/// </summary>
	public virtual void runStaticCode()
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression[] exps = m_scriptContext.getStaticCode();
		if (exps != null)
		{
			EcsCallContext callContext = new EcsCallContext(false);
			runExpressions(m_context, exps, callContext);
		}
	}

	/// <summary>
	/// Only the name is checked; the parameter objects do not take part in the lookup.
	/// </summary>
	public virtual bool existsStaticMethod(String methodName, Object[] parameterObjects)
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod method;
		m_staticMethodMap.TryGetValue(methodName, out method);
		if (method != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The condition and body run in the caller's context and share one register. Looping stops on
	/// a false condition or an immediate return, and a non-boolean condition throws.
	/// </summary>
	private void doOperationWhile(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpWhile exp, EcsCallContext callContext)
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionExp = exp.getConditionsOperator();
		EcsTemporaryRegister register = new EcsTemporaryRegister();
		while (!callContext.isImmediateReturn())
		{
			runExpression(context, conditionExp, EcsRequestType.RQ_CONDITION, callContext, register); //callContext required to save immediateReturn
			Object conditionResult = register.getValue();
			bool decision = EcsObjectConversion.convertScriptObjectToBoolean(conditionResult, "Cannot convert to boolean");
			if (decision == false)
			{
				break;
			}
			dramevel.ip.bi.scriptengine.parser.IEcsExpression loop = exp.getLoopExpression();
			runExpression(context, loop, EcsRequestType.RQ_UNDEFINED, callContext, register);
		}
	}

	/// <summary>
	/// A "forBlock" scope holds the variables declared by the initializer, so they disappear when
	/// the loop ends. The register is reset before the condition, the body and the turnaround step,
	/// so no value carries over between them.
	/// </summary>
	private void doOperationFor(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpFor exp, EcsCallContext callContext)
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression init = exp.getInitExpression();
		dramevel.ip.bi.scriptengine.parser.IEcsExpression conditionExp = exp.getConditionsOperator();
		dramevel.ip.bi.scriptengine.parser.IEcsExpression turnaround = exp.getTurnaroundExpression();
		//variables
		EcsContext newContext = new EcsContext("forBlock", context);
		EcsTemporaryRegister register = new EcsTemporaryRegister();
		//init
		runExpression(newContext, init, EcsRequestType.RQ_UNDEFINED, callContext, register);
		while (!callContext.isImmediateReturn())
		{
			register.reset();
			runExpression(newContext, conditionExp, EcsRequestType.RQ_CONDITION, callContext, register);
			Object conditionResult = register.getValue();
			bool decision = EcsObjectConversion.convertScriptObjectToBoolean(conditionResult, "Cannot convert to boolean");
			if (decision == false)
			{
				break;
			}
			dramevel.ip.bi.scriptengine.parser.IEcsExpression loop = exp.getLoopExpression();
			register.reset();
			runExpression(newContext, loop, EcsRequestType.RQ_UNDEFINED, callContext, register);
			register.reset();
			runExpression(newContext, turnaround, EcsRequestType.RQ_UNDEFINED, callContext, register);
		}
	}

	/// <summary>
	/// Evaluates each expression and collects its result in order. The register is not reset here;
	/// runExpression's branches initialize it themselves. If a return occurs the loop stops, so the
	/// array can be shorter than the expression list.
	/// </summary>
	private Object[] runExpressionsKeepValues(IEcsContext context, dramevel.ip.bi.scriptengine.parser.IEcsExpression[] expressions, EcsCallContext callContext)
	{
		EcsTemporaryRegister register = new EcsTemporaryRegister();
		List<Object> values = new List<Object>();
		for (int i = 0; i < expressions.Length && !callContext.isImmediateReturn(); i++)
		{
			runExpression(context, expressions[i], EcsRequestType.RQ_UNDEFINED, callContext, register);
			values.Add(register.getValue());
		}
		return values.ToArray();
	}

	/// <summary>
	/// The method is looked up on the object's script class by name and arguments. Script methods
	/// run in a "localblock" scope whose parent is the main context and whose this-object is
	/// scriptObject. Native methods are invoked on the object's native superobject.
	/// </summary>
	public virtual Object runScriptMethod(IEcsObject scriptObject, String methodName, Object[] parameterObjects)
	{
		IEcsMethod method = scriptObject.getScriptClass().getDeclaredMethod(methodName, parameterObjects);
		if (method == null)
		{
			throw new java.lang.RuntimeException("Method cannot be found: " + methodName);
		}
		if (method.getType() == IEcsMethod.Type.SCRIPT)
		{
			EcsContext context = new EcsContext("localblock", m_context, scriptObject);
			dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[] parameters = method.getScriptMethod().getParameters();
			// Arguments are written by position into new variables declared in the context from
			// the method's parameters, converted to script form first. More arguments than
			// declared parameters would index past the parameter array.
			for (int i = 0; i < parameterObjects.Length; i++)
			{
				Object v = parameterObjects[i];
				dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable param = parameters[i];
				String paramName = param.getName();
				object convertedV = EcsObjectConversion.convertNativeToScript(v);
				EcsVariable paramVar = new EcsVariable(param, m_nativeClassFactory, m_scriptClassFactory);
				paramVar.setValue(convertedV);
				context.setMemberVariable(paramVar);
			}
			// A fresh call context per invocation means a return inside the method ends only this
			// call, and its stored value becomes the result.
			EcsCallContext callContext = new EcsCallContext(true);
			runExpressions(context, method.getScriptMethod().getBlockExpressions(), callContext);
			return callContext.getReturnValue();
		}
		else
		{
			return runNativeMethod(scriptObject.getNativeSuperobject(), method.getNativeMethod(), parameterObjects);
		}
	}

	/// <summary>
	/// The method is found by name alone. It runs in a scope with no this-object whose parent is
	/// the main context, so static code variables are visible to it.
	/// </summary>
	public virtual Object runStaticScriptMethod(String methodName, Object[] parameterObjects)
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod method;
		m_staticMethodMap.TryGetValue(methodName, out method);
		if (method == null)
		{
			throw new java.lang.RuntimeException("Method cannot be found: " + methodName);
		}
		EcsContext context = new EcsContext("mainBlock", m_context, null);
		dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable[] parameters = method.getParameters();
		for (int i = 0; i < parameterObjects.Length; i++)
		{
			// As for script instance methods, parameter variables are created here from their
			// declarations, but the raw arguments are stored without conversion.
			EcsVariable xVar = new EcsVariable(parameters[i], m_nativeClassFactory, m_scriptClassFactory);
			xVar.setValue(parameterObjects[i]);
			context.setMemberVariable(xVar);
		}
		EcsCallContext callContext = new EcsCallContext(true);
		runExpressions(context, method.getBlockExpressions(), callContext);
		return callContext.getReturnValue();
	}

	/// <summary>
	/// Finds a public method of the runtime class by name and argument count. The first one whose
	/// parameters all match is invoked, and if none match an error is thrown. Modifier bit 1 is the
	/// public flag.
	/// </summary>
	private Object runNativeMethod(Object value, String methodName, Object[] parameterObjects)
	{
		// our workaround
		//get all methods
		String name = methodName;
		java.lang.reflect.Method[] methods = java.lang.Object.instancehelper_getClass(value).getMethods();
		java.lang.reflect.Method actMethod = null;
		//find by name and signature
		foreach(java.lang.reflect.Method method in methods)
		{
			if ((method.getModifiers() & 1) == 0)
			{
				continue;
			}
			if (String.Equals(name, method.getName()) && method.getParameterTypes().Length == parameterObjects.Length)
			{
				//must have same number of parameters
				bool doesMatch = true;
				for (int j = 0; j < method.getParameterTypes().Length; j++)
				{
					java.lang.Class par = method.getParameterTypes()[j];
					Object sPar = parameterObjects[j];
					bool hasClassMatch = false;
					//AtomicValue may host ScriptTypeName...
					String scriptName = null;
					// Script numbers and booleans are matched by the primitive type name they
					// stand for. A variable holding a native or script class object leaves
					// scriptName null, so it can only match through the variable object's own
					// interfaces or superclasses.
					if ((sPar is IEcsAtomicValue) || (sPar is IEcsVariable))
					{
						EcsAtomicType scriptEnum = null;
						if (sPar is IEcsAtomicValue)
						{
							IEcsAtomicValue atomicValue = (IEcsAtomicValue) sPar;
							scriptEnum = atomicValue.getType();
						}
						else if (sPar is IEcsVariable)
						{
							IEcsVariable varPar = (IEcsVariable) sPar;
							IEcsVariable.Type sParType = varPar.getType();
							if (sParType.Equals(IEcsVariable.Type.ATOMIC))
							{
								scriptEnum = varPar.getAtomicType();
							}
							else if (!sParType.Equals(IEcsVariable.Type.NATIVE_CLASS) && !sParType.Equals(IEcsVariable.Type.SCRIPT_CLASS))
							{
								throw new java.lang.RuntimeException("AMI 001");
							}
						}
						if (scriptEnum != null)
						{
							if (scriptEnum.Equals(EcsAtomicType.BOOLEAN))
							{
								scriptName = BOOL;
							}
							else if (scriptEnum.Equals(EcsAtomicType.INT))
							{
								scriptName = INT;
							}
							else if (scriptEnum.Equals(EcsAtomicType.LONG))
							{
								scriptName = LONG;
							}
							else if (scriptEnum.Equals(EcsAtomicType.DOUBLE))
							{
								scriptName = DOUBLE;
							}
							else if (scriptEnum.Equals(EcsAtomicType.FLOAT))
							{
								scriptName = FLOAT;
							}
						}
					}
					else
					{
						scriptName = java.lang.Object.instancehelper_getClass(sPar).getName();
					}
					if (String.Equals(scriptName, par.getName()))
					{
						hasClassMatch = true;
					}
					else
					{
						//strictly declared types...
						if (String.Equals(DOUBLE, par.getName()))
						{
							if (String.Equals(FLOAT, scriptName))
							{
								hasClassMatch = true;
							}
						}
						else if (String.Equals(LONG, par.getName()))
						{
							if (String.Equals(INT, scriptName))
							{
								hasClassMatch = true;
							}
						}
						if (hasClassMatch == false)
						{
							//check parameter classes
							java.lang.Class[] nativeInterfaces = java.lang.Object.instancehelper_getClass(sPar).getInterfaces();
							foreach(java.lang.Class pI in nativeInterfaces)
							{
								if (String.Equals(pI.getName(), par.getName()))
								{
									hasClassMatch = true;
									break;
								}
							}
							if (hasClassMatch == false)
							{
								java.lang.Class parentClass = java.lang.Object.instancehelper_getClass(sPar).getSuperclass();
								while (parentClass != null)
								{
									if (String.Equals(parentClass.getName(), par.getName()))
									{
										hasClassMatch = true;
										break;
									}
									parentClass = parentClass.getSuperclass();
								}
							}
						}
					}
					if (hasClassMatch == false)
					{
						doesMatch = false;
						break;
					}
				}
				if (doesMatch)
				{
					actMethod = method;
					break;
				}
			}
		}
		if (actMethod == null)
		{
			//use the class of the object for reporting simplicity
			throw new java.lang.RuntimeException("Cannot find native java method '" + name + "' for script method '" + methodName + "'");
		}
		return runNativeMethod(value, actMethod, parameterObjects);
	}

	/// <summary>
	/// Converts the arguments to the method's declared types, invokes it, and converts the result
	/// to script form. For InvocationTargetException the message of the thrown cause is rethrown,
	/// when there is one.
	/// </summary>
	private Object runNativeMethod(Object value, java.lang.reflect.Method method, Object[] parameterObjects)
	{
		java.lang.Class[] parameterTypes = method.getParameterTypes();
		Object[] nativeParameters = createParameterObject(method.getName(), parameterObjects, parameterTypes);
		Object returnValue;
		try
		{
			returnValue = method.invoke(value, nativeParameters);
		}
		catch (java.lang.IllegalArgumentException e)
		{
			throw new java.lang.RuntimeException(e.ToString());
		}
		catch (java.lang.IllegalAccessException e)
		{
			throw new java.lang.RuntimeException(e.ToString());
		}
		catch (java.lang.reflect.InvocationTargetException e)
		{
			Exception cause = e.getCause();
			if (cause != null)
			{
				throw new java.lang.RuntimeException(cause.ToString());
			}
			throw new java.lang.RuntimeException(e.ToString());
		}
		return EcsObjectConversion.convertNativeToScript(returnValue);
	}

	/// <summary>
	/// Starts the superclass walk with the created object's own class as its class.
	/// </summary>
	public virtual IEcsObject createScriptObject(IEcsClass scriptClass, object[] parameterObjects)
	{
		return createScriptObject(scriptClass, scriptClass, parameterObjects);
	}

	/// <summary>
	/// Follows script superclasses until a class with a native superclass is found. That native
	/// class is instantiated with the constructor arguments and wrapped, while the object keeps the
	/// originally requested class. If the chain has no native ancestor, the object has no native
	/// superobject.
	/// </summary>
	private IEcsObject createScriptObject(IEcsClass @origin, IEcsClass scriptClass, object[] parameterObjects)
	{
		if (scriptClass.getSuperclassType() == IEcsClass.SuperclassType.NATIVE)
		{
			java.lang.Class nativeClass = scriptClass.getNativeSuperclass();
			Object nativeObject = m_nativeClassFactory.createInstance(nativeClass, parameterObjects);
			IEcsObject finalObject = new EcsObject(@origin, nativeObject);
			return finalObject;
		}
		else if (scriptClass.getSuperclassType() == IEcsClass.SuperclassType.SCRIPT)
		{
			return createScriptObject(@origin, scriptClass.getScriptSuperclass(), parameterObjects);
		}
		return new EcsObject(@origin, null);
	}

	/// <summary>
	/// The only way to obtain an interpreter; construction throws on duplicate classes, unknown
	/// superclasses or duplicate static method names.
	/// </summary>
	public static IEcsInterpreter create(IEcsNativeClassFactory objectFactory, dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareContext scriptContext)
	{
		return new EcsInterpreter2(objectFactory, scriptContext);
	}

	/// <summary>
	/// Returns the current main context, which holds variables declared by static code until
	/// clearContext replaces it.
	/// </summary>
	public virtual IEcsContext getContext()
	{
		return m_context;
	}

	/// <summary>
	/// Returns the factory last set through setObjectFactory, which the constructor also uses.
	/// </summary>
	public virtual IEcsNativeClassFactory getObjectFactory()
	{
		return m_nativeClassFactory;
	}
}

}
