using System;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    /**
     * <p>
     * Description: This will globally manage incoming tabledesign styles. We might constrain ourselves in terms
     * of functionality in here, because some thing that we might need might already be built into
     * tabledesign/, e.g. the looup functionality might already exist deeper in.
     * <p>
     * Notice that this interface provide a way to specify and create fonts. This is NOT ITableDesignMatrix
     * related, since it would be a problem, if we could generate 2 fonts or whatever for 1 matrix. So ScopedTableDesignStyleManager
     * or even static TableDesignStyleManager would be better places to define this matter.
     */
    public interface ITableDesignStyleManager {

       /// <summary>
       /// The definition applies to every style that the manager gives out.
       /// </summary>
       ITdCellStyleDefinition getStyleDefinition();


       /// <summary>
       /// The two colors and the flag go into a builder for the style named by the string.
       /// </summary>
       ITdCellStyle.ITdCellStyleBuilder getStyleBuilder(String s, java.awt.Color c1, java.awt.Color c2, bool b);


       ITdCellStyle.ITdCellStyleBuilder getStyleBuilder(ITdStyleIdentifiable itsi, java.awt.Color c1, java.awt.Color c2, bool b);
       ITdCellStyle getStyle(String s);
       ITdCellStyle getStyle(ITdStyleIdentifiable itsi);
       java.util.Collection /*<? extends ITdCellStyle>*/ getStyles();
       /// <summary>
       /// Returns the style that was removed.
       /// </summary>
       ITdCellStyle removeStyle(ITdStyleIdentifiable itsi);
       /// <summary>
       /// Check this before relying on getStyle with the same name.
       /// </summary>
       bool hasStyle(String s);
       void setStyleDefinition(ITdCellStyleDefinition itcsd);
       ITdCellStyle getDesignStudioStyle(String s);



    }
}
