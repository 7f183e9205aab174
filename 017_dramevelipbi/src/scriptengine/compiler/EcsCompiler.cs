/*
 * Parses the source code and then builds a class file with the given name, superclass
 * java/lang/Object and one fixed interface. The parse result is discarded, so the bytes returned
 * contain nothing taken from the source.
 */
using java.lang;
using dramevel.ip.bi.scriptengine.assembler.jvm.classdef;
using dramevel.ip.bi.scriptengine.parser.impl;

namespace dramevel.ip.bi.scriptengine.compiler
{
	public class EcsCompiler : Object {
		public EcsCompiler() {
			// nothing to initialize
		}

		public virtual byte[] compile(string sourceCode, string className) {
			EcmaScriptParser.parseFlat(sourceCode);

			JvmBxClassDefinition classdef = new JvmBxClassDefinition();
			classdef.getConstantContainer(); // create container
			classdef.setAccessFlags(33);
			classdef.setName(className);
			classdef.addInterface("com/sap/ip/bi/scriptengine/test/assembler/IScriptClass");
			classdef.setSuperClassName("java/lang/Object");

			byte[] bytecode = classdef.getBytecode();
			return bytecode;
		}
	}
}
