/*
 * Fixed set of MIME types, each with a type string from the base class and a lower-cased file
 * suffix. A static map connects suffixes to instances so that getBySufffix can find a type from a
 * file suffix. Every constructor call, including each createSepcific call, registers the new
 * instance in that shared map. The map is initialized before the instances are created, so
 * registration during static construction works.
 */
namespace dramevel.ip.bi.km.@base
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;

	
	public class Mimetype : dramevel.ip.bi.km.@base.EnumerationWithName
	{
		
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/km/base/Mimetype;>;")]
		private static global::java.util.Map mapBySuffix = new global::java.util.HashMap();
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype text;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype html;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype css;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype gif;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype jpeg;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype excel;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype unknown;
		
		internal static global::dramevel.ip.bi.km.@base.Mimetype specific;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string suffix;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 106, 113, 109 })]
		private Mimetype(int ordinal, string type, string suffix) : 
				base(ordinal, type)
		{
			this.suffix = global::java.lang.String.instancehelper_toLowerCase(suffix, global::java.util.Locale.ENGLISH);
			// Registers the suffix argument as given, while the field above holds the lower-cased
			// copy. Each predefined suffix is already lower case, so both forms agree for them.
			Mimetype.mapBySuffix.put(suffix, this);
		}
		
		public static global::dramevel.ip.bi.km.@base.Mimetype TEXT { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.text; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype HTML { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.html; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype CSS { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.css; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype GIF { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.gif; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype JPEG { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.jpeg; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype EXCEL { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.excel; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype UNKNOWN { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.unknown; } }
		
		public static global::dramevel.ip.bi.km.@base.Mimetype SPECIFIC { [global::IKVM.Attributes.HideFromJava] get { return global::dramevel.ip.bi.km.@base.Mimetype.specific; } }
		
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 138, 149, 149, 149, 149, 149, 149, 149 })]
		static Mimetype()
		{
			text = new global::dramevel.ip.bi.km.@base.Mimetype(1, "text/plain", "txt");
			html = new global::dramevel.ip.bi.km.@base.Mimetype(2, "text/html", "html");
			css = new global::dramevel.ip.bi.km.@base.Mimetype(3, "text/css", "css");
			gif = new global::dramevel.ip.bi.km.@base.Mimetype(4, "image/gif", "gif");
			jpeg = new global::dramevel.ip.bi.km.@base.Mimetype(5, "image/jpeg", "jpeg");
			excel = new global::dramevel.ip.bi.km.@base.Mimetype(6, "application/vnd.ms-excel", "xls");
			unknown = new global::dramevel.ip.bi.km.@base.Mimetype(7, "application/unknown", "");
			specific = new global::dramevel.ip.bi.km.@base.Mimetype(8, "application/other", "");
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(50)]
		public static global::dramevel.ip.bi.km.@base.Mimetype getBySufffix(string suffix) 
		{
			// The input is lower-cased with the English locale before the lookup. Example: "GIF"
			// becomes "gif" and returns the gif instance. A suffix with no entry returns null.
			return (dramevel.ip.bi.km.@base.Mimetype)global::dramevel.ip.bi.km.@base.Mimetype.mapBySuffix.get(global::java.lang.String.instancehelper_toLowerCase(suffix, global::java.util.Locale.ENGLISH));
		}
		
		public virtual string getSuffix() 
		{
			return this.suffix;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(61)]
		public static global::dramevel.ip.bi.km.@base.Mimetype createSepcific(string type) 
		{
			// Every call creates a new instance with ordinal 8, so two results are never the same
			// reference. Each call also puts the new instance in mapBySuffix under its suffix,
			// replacing the previous entry for that suffix.
			return new dramevel.ip.bi.km.@base.Mimetype(8, type, "");
		}
	}
}
