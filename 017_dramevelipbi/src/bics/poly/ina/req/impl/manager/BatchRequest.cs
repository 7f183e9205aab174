/*
 * Represents a batch request built from a list of inner requests. It reports the BATCH type, turns
 * the held requests into JSON through the shared InaBatchRequest instance, and returns its purpose
 * text. The request list and the purpose builder are stored as given and read only when newJson or
 * getPurpose is called, so their content at that moment is what counts.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.manager {
	
	
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	
	using Modifiers = IKVM.Attributes.Modifiers;
	
	using Object = java.lang.Object;
	
	using RuntimeException = java.lang.RuntimeException;
	
	using StringBuilder = java.lang.StringBuilder;
	
	using EnclosingMethodAttribute = IKVM.Attributes.EnclosingMethodAttribute;
	
	using InnerClassAttribute = IKVM.Attributes.InnerClassAttribute;
	
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	
	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	
	using InaBatchRequest = dramevel.ip.bi.bics.poly.ina.req.impl.factory.batch.InaBatchRequest;
	
	using IInaRequest = dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest;
	
	using InaRequestType = dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType;
	
	[IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.manager.InaRequestFactory", "newBatchRequest", "(Ljava.util.List;)Ldramevel.ip.bi.bics.poly.ina.req.api.IInaRequest;")]
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest"})]
	[IKVM.Attributes.InnerClass(null, 0)]
	[IKVM.Attributes.SourceFileAttribute("InaRequestFactory.java")]
	[IKVM.Attributes.ModifiersAttribute(Modifiers.Super)]
	sealed internal class BatchRequest : java.lang.Object, IInaRequest {
		
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Final | Modifiers.Synthetic)]
		internal InaRequestFactory factory;
		
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private java.util.List requests;
		
		// Kept as the builder itself rather than its text, so getPurpose reflects anything
		// appended to it after construction.
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private java.lang.StringBuilder purpose;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(96)]
		internal BatchRequest(InaRequestFactory factory, java.util.List requests, java.lang.StringBuilder purpose) {
			this.factory = factory;
			// The list is stored by reference, not copied, so later changes to it reach the batch.
			this.requests = requests;
			this.purpose = purpose;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(100)]
		public IJsonObject newJson() {
			// Builds a fresh JSON object on each call from the current content of the request
			// list.
			return InaBatchRequest.INSTANCE.newJson(requests);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(105)]
		public InaRequestType getType() {
			// The type is fixed, whatever requests the batch holds.
			return InaRequestType.BATCH;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(110)]
		public string getPurpose() {
			return purpose.ToString();
		}
	}
}
