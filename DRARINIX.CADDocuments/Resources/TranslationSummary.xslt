<?xml version="1.0" encoding="utf-8"?>
<!-- The translation log of one file of a batch (CADFileProcess.GenerateCADProcessHTMLLog): the files, the options
     read, the times, and per component the entities available and written, its message and its errors. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/TranslationSummary">
    <html>
      <head><title>Translation Summary</title></head>
      <body bgcolor="gainsboro">
        <p align="center"><b><font face="Verdana" size="4">Translation Summary</font></b></p>
        <table border="1" cellspacing="0" cellpadding="5" bgcolor="white">
          <tr><td>Application</td><td><xsl:value-of select="ApplicationName"/></td></tr>
          <tr><td>Build date</td><td><xsl:value-of select="BuildDate"/></td></tr>
          <tr><td>Processed</td><td><xsl:value-of select="ProcessedTime"/></td></tr>
          <tr><td>Input file</td><td><xsl:value-of select="InputFile"/></td></tr>
          <tr><td>Output file</td><td><xsl:value-of select="OutputFile"/></td></tr>
          <tr><td>Import time</td><td><xsl:value-of select="Time/Import"/></td></tr>
          <tr><td>Export time</td><td><xsl:value-of select="Time/Export"/></td></tr>
        </table>
        <h4><font face="Verdana">Translation options</font></h4>
        <table border="1" cellspacing="0" cellpadding="5" bgcolor="white">
          <xsl:for-each select="TranslationOption/*">
            <tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="."/></td></tr>
          </xsl:for-each>
        </table>
        <xsl:for-each select="ComponentInfo">
          <h4><font face="Verdana"><xsl:value-of select="ComponentName"/></font></h4>
          <p><xsl:value-of select="InformationMessage"/></p>
          <table border="1" cellspacing="0" cellpadding="5" bgcolor="white">
            <tr bgcolor="lightblue"><th>Entity</th><th>Available</th><th>Successful</th></tr>
            <xsl:for-each select="EntityTable//*[Available]">
              <tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="Available"/></td><td><xsl:value-of select="Successful"/></td></tr>
            </xsl:for-each>
          </table>
          <xsl:if test="ErrorMessagesTable/ErrorInfo">
            <table border="1" cellspacing="0" cellpadding="5" bgcolor="white">
              <tr bgcolor="lightblue"><th>ID</th><th>Error</th></tr>
              <xsl:for-each select="ErrorMessagesTable/ErrorInfo">
                <tr><td><xsl:value-of select="EntId"/></td><td><font color="#FF0000"><xsl:value-of select="Error"/></font></td></tr>
              </xsl:for-each>
            </table>
          </xsl:if>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
