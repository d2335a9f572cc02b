<?xml version="1.0" encoding="utf-8"?>
<!-- The batch translation report (Batch.GenerateHTMLReport): one row per translated file, with its result and a
     link to its translation log. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/BatchTranslationSummary">
    <html>
      <head><title>Batch Translation Report</title></head>
      <body bgcolor="gainsboro">
        <table width="1000">
          <tr>
            <td><p align="center"><b><font face="Verdana" size="4">Batch Translation Report</font></b></p></td>
            <td><p align="right"><font face="Verdana" size="2"><xsl:value-of select="Time"/></font></p></td>
          </tr>
        </table>
        <p><font face="Segoe UI Light" size="3">
          <xsl:value-of select="concat(count(TranslationItems/ItemInfo[TranslationStatus='Success']), ' file(s) of ',
                                       count(TranslationItems/ItemInfo), ' file(s) successfully translated.')"/>
        </font></p>
        <table width="1000" border="1" cellspacing="0" cellpadding="5">
          <tr bgcolor="lightblue">
            <th>SNo.</th><th>Input File</th><th>Output File</th><th>Result</th><th>Log File</th>
          </tr>
          <xsl:for-each select="TranslationItems/ItemInfo">
            <tr bgcolor="white">
              <td><xsl:value-of select="position()"/></td>
              <td><xsl:value-of select="InputFile"/></td>
              <td><xsl:value-of select="OutputFile"/></td>
              <td>
                <font color="#003322">
                  <xsl:if test="TranslationStatus != 'Success'"><xsl:attribute name="color">#FF0000</xsl:attribute></xsl:if>
                  <xsl:value-of select="TranslationStatus"/>
                </font>
              </td>
              <td><a href="{OutputLogFile}" target="_blank">View</a></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
